// Stand-in for the RMS backend server (not in the repo): the records it keeps, in memory.
using Newtonsoft.Json;

namespace RMS.Backend
{
    public class User
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string UserName { get; set; }
        /// <summary>Base64 of the password, as the web app sends it.</summary>
        public string Password { get; set; }
        public string Email { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string phoneNumber1 { get; set; }
        public string phoneNumber2 { get; set; }
        public string Address { get; set; }
        public Guid BuildingId { get; set; }
        public bool IsSuperAdmin { get; set; }
        public bool IsAdmin { get; set; } = true;
        public int Status { get; set; } = 1;
        public Guid CreatedBy { get; set; }
        public string Token { get; set; }
        public string RefreshToken { get; set; }
    }

    public class BuildingRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Name { get; set; }
        public string Code { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        /// <summary>Null until the building is first edited; sent as an empty date.</summary>
        public DateTime? UpdatedOn { get; set; }
    }

    public class UnitRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string UnitNumber { get; set; }
        public string SquareFeet { get; set; }
        public string PrivateElevator { get; set; }
        public string NumberOfFloorsPerUnit { get; set; }
        public string NumberOfRooms { get; set; }
        public string NumberOfKitchen { get; set; }
        public string NumberOfToilets { get; set; }
        public string NumberOfPowerPlugUsage { get; set; }
        public string LightCondictions { get; set; }
        public Guid BuildingId { get; set; }
        public int UnitStatus { get; set; }
        public Guid AdminId { get; set; }
    }

    public class AccountRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid Building { get; set; }
        public Guid Unit { get; set; }
        public double PaidAmount { get; set; }
        public int PaymentFor { get; set; }
        public int PaymentStatus { get; set; }
        public DateTime PaymentOn { get; set; }
        public string UniqueNo { get; set; }
        public Guid PaidBy { get; set; }
        public string LocationId { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public DateTime UpdatedOn { get; set; } = DateTime.Now;
    }

    public class AnnouncementRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Title { get; set; }
        public string Description { get; set; }
        public string Name { get; set; }
        public Guid Building { get; set; }
        public Guid Unit { get; set; }
        public DateTime DueDate { get; set; }
        public string LocationId { get; set; }
        public int PaymentStatus { get; set; }
        public byte[] Document { get; set; }
        public string FileName { get; set; }
        public string Type { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public DateTime UpdatedOn { get; set; } = DateTime.Now;
    }

    public class TechnicianRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Fname { get; set; }
        public string Lname { get; set; }
        public DateTime BirthDate { get; set; }
        public string Gender { get; set; }
        public string Nacionality { get; set; }
        public string phoneNumber1 { get; set; }
        public string phoneNumber2 { get; set; }
        public string email { get; set; }
        public string Address { get; set; }
        public Guid ConstructionCompanyId { get; set; }
        public int TechStatus { get; set; }
        public DateTime CreatedOn { get; set; } = DateTime.Now;
        public List<TechnicianDocumentRecord> documents { get; set; } = new();
    }

    public class TechnicianDocumentRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public byte[] Content { get; set; }
        /// <summary>Read from the seed and kept, but never sent back in a technician's JSON.</summary>
        public bool ShouldSerializeContent() => false;
    }

    public class VisitorRecord
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string PhoneNumber { get; set; }
        public Guid UserId { get; set; }
        public Guid UnitId { get; set; }
        public DateTime Created_at { get; set; } = DateTime.Now;
    }

    public class ResetToken
    {
        public Guid UserId { get; set; }
        public DateTime Expires { get; set; }
        public bool Used { get; set; }
    }

    /// <summary>All records, behind one lock. Seeded from seed.json (the first administrator).</summary>
    public class Store
    {
        public readonly object Lock = new();
        public List<User> Users { get; } = new();
        public List<BuildingRecord> Buildings { get; } = new();
        public List<UnitRecord> Units { get; } = new();
        public List<AccountRecord> Accounts { get; } = new();
        public List<AnnouncementRecord> Announcements { get; } = new();
        public List<TechnicianRecord> Technicians { get; } = new();
        public List<VisitorRecord> Visitors { get; } = new();
        public Dictionary<string, ResetToken> ResetTokens { get; } = new();
        /// <summary>Users whose reset link was verified and who may now set a new password.</summary>
        public HashSet<Guid> ResetAllowed { get; } = new();
        public string MailFolder { get; set; }

        public static Store Load(string seedFile, string mailFolder)
        {
            var store = new Store { MailFolder = mailFolder };
            var seed = JsonConvert.DeserializeObject<Store>(File.ReadAllText(seedFile));
            foreach (var user in seed.Users)
            {
                user.Password = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(user.Password));
                store.Users.Add(user);
            }
            store.Buildings.AddRange(seed.Buildings);
            store.Units.AddRange(seed.Units);
            store.Visitors.AddRange(seed.Visitors);
            store.Technicians.AddRange(seed.Technicians);
            return store;
        }

        public string BuildingName(Guid id) => Buildings.FirstOrDefault(b => b.Id == id)?.Name ?? "";
        public string UnitName(Guid id) => Units.FirstOrDefault(u => u.Id == id)?.UnitNumber ?? "";
        public string UserName(Guid id) { var u = Users.FirstOrDefault(u => u.Id == id); return u == null ? "" : $"{u.Fname} {u.Lname}"; }

        /// <summary>Writes a mail as a text file in the mail folder.</summary>
        public string WriteMail(string to, string subject, string body)
        {
            Directory.CreateDirectory(MailFolder);
            var file = Path.Combine(MailFolder, $"{DateTime.Now:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.txt");
            File.WriteAllText(file, $"To: {to}\nSubject: {subject}\n\n{body}\n");
            return file;
        }
    }
}
