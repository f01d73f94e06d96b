// Stand-in for the RMS backend server (not in the repo): the gRPC services, over the in-memory Store.
using Google.Protobuf;
using Grpc.Core;
using RMS.Web.Protos;

namespace RMS.Backend
{
    static class Text
    {
        public static Guid Id(string s) => Guid.TryParse(s, out var g) ? g : Guid.Empty;
        public static string Date(DateTime d) => d.ToString("yyyy-MM-ddTHH:mm:ss");
        public static ResultRes Result(string message, string status = "Success") => new ResultRes { Message = message, Status = status };
    }

    public class AuthenticationGrpc : AuthenticationService.AuthenticationServiceBase
    {
        readonly Store store;
        public AuthenticationGrpc(Store store) => this.store = store;

        public override Task<AuthenticationRes> Authenticate(AuthenticationReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var user = store.Users.FirstOrDefault(u => u.UserName == request.UserName && u.Password == request.Password);
                if (user == null) return Task.FromResult(new AuthenticationRes { UserRes = new UserRes { Status = 0 } });
                user.Token ??= Guid.NewGuid().ToString("N");
                user.RefreshToken ??= Guid.NewGuid().ToString("N");
                return Task.FromResult(new AuthenticationRes
                {
                    UserRes = new UserRes
                    {
                        Status = user.Status, UserId = user.Id.ToString(), UserName = user.UserName, Name = $"{user.Fname} {user.Lname}",
                        MobileNo = user.phoneNumber1 ?? "", IsSuperAdmin = user.IsSuperAdmin, Email = user.Email ?? "", PrfUrl = "",
                        UserType = user.IsSuperAdmin ? 1 : 2, Token = user.Token, RefreshToken = user.RefreshToken
                    }
                });
            }
        }

        public override Task<ResultRes> RefreshToken(AuthenticationReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var user = store.Users.FirstOrDefault(u => u.UserName == request.UserName && u.Password == request.Password && u.RefreshToken == request.RefreshToken && u.RefreshToken != null);
                if (user == null) return Task.FromResult(Text.Result("*Session expired, please sign in again", "Error"));
                return Task.FromResult(new ResultRes { Message = user.Token, Status = "" });
            }
        }

        public override Task<ForgotPasswordRes> ForgotPassword(ForgotPasswordReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var user = store.Users.FirstOrDefault(u => u.UserName == request.UserName && u.Email == request.Email);
                return Task.FromResult(new ForgotPasswordRes { Email = user?.Email ?? "" });
            }
        }

        public override Task<ResetPasswordRes> ResetPassword(ResetPasswordReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var user = store.Users.FirstOrDefault(u => u.UserName == request.UserName && u.Email == request.Email);
                if (user == null) return Task.FromResult(new ResetPasswordRes { JsonToken = "No Record Found" });
                var token = Guid.NewGuid().ToString("N");
                store.ResetTokens[token] = new ResetToken { UserId = user.Id, Expires = DateTime.Now.AddHours(1) };
                return Task.FromResult(new ResetPasswordRes { JsonToken = token });
            }
        }

        public override Task<ResetPasswordRes> VerifyResetPassword(ResetPasswordReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var res = new ResetPasswordRes();
                if (!store.ResetTokens.TryGetValue(request.Token, out var reset) || reset.Expires < DateTime.Now) res.JsonToken = "Expired";
                else if (reset.Used) res.JsonToken = "Already";
                else
                {
                    reset.Used = true;
                    store.ResetAllowed.Add(reset.UserId);
                    var user = store.Users.FirstOrDefault(u => u.Id == reset.UserId);
                    res.JsonToken = "Success"; res.UserName = user?.UserName ?? ""; res.Email = user?.Email ?? "";
                }
                return Task.FromResult(res);
            }
        }
    }

    public class UserGrpc : UserGrpcService.UserGrpcServiceBase
    {
        readonly Store store;
        public UserGrpc(Store store) => this.store = store;

        ResultRes Update(UserReq request, bool resident)
        {
            lock (store.Lock)
            {
                var user = store.Users.FirstOrDefault(u => (request.UserName == "" || u.UserName == request.UserName) && u.Email == request.Email
                    && u.IsAdmin != resident && store.ResetAllowed.Contains(u.Id));
                if (user == null) return Text.Result("User not found or reset not verified", "Error");
                store.ResetAllowed.Remove(user.Id);
                // An activation link sends no password: it activates the account.
                if (request.Password == "") { user.Status = 1; return Text.Result("Account activated"); }
                user.Password = request.Password;
                return Text.Result("Password changed");
            }
        }

        public override Task<ResultRes> UpdatePassword(UserReq request, ServerCallContext context) => Task.FromResult(Update(request, false));
        public override Task<ResultRes> UpdatePasstoResident(UserReq request, ServerCallContext context) => Task.FromResult(Update(request, true));
    }

    public class BuildingGrpc : BuildingGrpcService.BuildingGrpcServiceBase
    {
        readonly Store store;
        public BuildingGrpc(Store store) => this.store = store;

        static BuildingRes ToRes(BuildingRecord b) => new BuildingRes
        {
            BId = b.Id.ToString(), BName = b.Name, BCode = b.Code ?? "", CreatedOn = Text.Date(b.CreatedOn), UpadtedOn = b.UpdatedOn == null ? "" : Text.Date(b.UpdatedOn.Value)
        };

        public override Task<DDListRes> GetBuildingList(DDListReq request, ServerCallContext context)
        {
            lock (store.Lock) { var res = new DDListRes(); res.Response.AddRange(store.Buildings.OrderBy(b => b.Name).Select(ToRes)); return Task.FromResult(res); }
        }

        public override Task<BuildingListRes> GetBuildings(BuildingReq request, ServerCallContext context)
        {
            lock (store.Lock) { var res = new BuildingListRes(); res.Buildings.AddRange(store.Buildings.OrderBy(b => b.Name).Select(ToRes)); return Task.FromResult(res); }
        }

        public override Task<BuildingGetRes> Get(BuildingReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var b = store.Buildings.FirstOrDefault(b => b.Id == Text.Id(request.BId));
                if (b == null) throw new RpcException(new Status(StatusCode.NotFound, "Building not found"));
                return Task.FromResult(new BuildingGetRes { Response = ToRes(b) });
            }
        }

        public override Task<ResultRes> AddorEdit(BuildingReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                if (string.IsNullOrWhiteSpace(request.BName) || string.IsNullOrWhiteSpace(request.BCode))
                    return Task.FromResult(Text.Result("Building name and code are required", "Error"));
                var b = store.Buildings.FirstOrDefault(b => b.Id == Text.Id(request.BId));
                if (store.Buildings.Any(o => o != b && o.Code == request.BCode))
                    return Task.FromResult(Text.Result("Building code already used", "Error"));
                if (b == null) store.Buildings.Add(b = new BuildingRecord()); else b.UpdatedOn = DateTime.Now;
                b.Name = request.BName; b.Code = request.BCode;
                return Task.FromResult(Text.Result("Building saved"));
            }
        }

        public override Task<ResultRes> Delete(BuildingReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var removed = store.Buildings.RemoveAll(b => b.Id == Text.Id(request.BId));
                if (removed > 0) store.Units.RemoveAll(u => u.BuildingId == Text.Id(request.BId));
                return Task.FromResult(removed > 0 ? Text.Result("Building deleted") : Text.Result("Building not found", "Error"));
            }
        }
    }

    public class UnitGrpc : UnitGrpcService.UnitGrpcServiceBase
    {
        readonly Store store;
        public UnitGrpc(Store store) => this.store = store;

        public override Task<DDUnitListRes> GetUnitsByBuilding(DDUnitListReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var res = new DDUnitListRes();
                res.Response.AddRange(store.Units.Where(u => request.BId == "" || u.BuildingId == Text.Id(request.BId))
                    .OrderBy(u => u.UnitNumber).Select(u => new UnitDDRes { UId = u.Id.ToString(), UName = u.UnitNumber }));
                return Task.FromResult(res);
            }
        }
    }

    public class AccountsGrpc : AccountsGrpcService.AccountsGrpcServiceBase
    {
        readonly Store store;
        public AccountsGrpc(Store store) => this.store = store;

        public override Task<ResultRes> AddorEdit(AccountsReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                if (!store.Buildings.Any(b => b.Id == Text.Id(request.Building)) || !store.Units.Any(u => u.Id == Text.Id(request.Unit)))
                    return Task.FromResult(Text.Result("Choose a building and a unit", "Error"));
                var a = store.Accounts.FirstOrDefault(a => a.Id == Text.Id(request.AcctId));
                if (a == null) store.Accounts.Add(a = new AccountRecord());
                a.Building = Text.Id(request.Building); a.Unit = Text.Id(request.Unit); a.PaidAmount = request.PaidAmount;
                a.PaymentFor = request.PaymentFor; a.PaymentStatus = request.PaymentStatus; a.UniqueNo = request.UniqueNo;
                a.PaymentOn = DateTime.TryParse(request.PaymentOn, out var on) ? on : DateTime.Now;
                a.PaidBy = Text.Id(request.PaidBy); a.LocationId = request.LocationId; a.UpdatedOn = DateTime.Now;
                return Task.FromResult(Text.Result("Account saved"));
            }
        }

        public override Task<ResultRes> Update(AccountsReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var a = store.Accounts.FirstOrDefault(a => a.Id == Text.Id(request.AcctId));
                if (a == null) return Task.FromResult(Text.Result("Account not found", "Error"));
                a.PaymentStatus = request.PaymentStatus; a.UpdatedOn = DateTime.Now;
                return Task.FromResult(Text.Result("Status updated"));
            }
        }

        public override Task<AccountsListRes> GetAccountsList(AccountsReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var res = new AccountsListRes();
                res.Response.AddRange(store.Accounts.OrderByDescending(a => a.CreatedOn).Select(a => new AccountsRes
                {
                    AcctId = a.Id.ToString(), Building = a.Building.ToString(), BuildingName = store.BuildingName(a.Building),
                    BuildingCode = store.Buildings.FirstOrDefault(b => b.Id == a.Building)?.Code ?? "", Unit = a.Unit.ToString(),
                    UnitName = store.UnitName(a.Unit), PaidAmount = a.PaidAmount, PaymentFor = a.PaymentFor, PaymentStatus = a.PaymentStatus,
                    PaymentOn = Text.Date(a.PaymentOn), UniqueNo = a.UniqueNo ?? "", PaidBy = a.PaidBy.ToString(), PaidByName = store.UserName(a.PaidBy),
                    LocationId = a.LocationId ?? "", CreatedOn = Text.Date(a.CreatedOn), UpadtedOn = Text.Date(a.UpdatedOn),
                    SoldUnit = store.Units.Any(u => u.Id == a.Unit && u.UnitStatus == 2)
                }));
                return Task.FromResult(res);
            }
        }

        public override Task<ResultRes> Delete(AccountsReq request, ServerCallContext context)
        {
            lock (store.Lock)
                return Task.FromResult(store.Accounts.RemoveAll(a => a.Id == Text.Id(request.AcctId)) > 0 ? Text.Result("Account deleted") : Text.Result("Account not found", "Error"));
        }
    }

    public class AnnouncementGrpc : AnnouncementGrpcService.AnnouncementGrpcServiceBase
    {
        readonly Store store;
        public AnnouncementGrpc(Store store) => this.store = store;

        public override Task<ResultRes> AddorEdit(AnnouncementReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                if (string.IsNullOrWhiteSpace(request.Title)) return Task.FromResult(Text.Result("Title is required", "Error"));
                var a = store.Announcements.FirstOrDefault(a => a.Id == Text.Id(request.AId));
                if (a == null) store.Announcements.Add(a = new AnnouncementRecord());
                a.Title = request.Title; a.Description = request.Description; a.Name = request.AName;
                a.Building = Text.Id(request.Building); a.Unit = Text.Id(request.Unit); a.LocationId = request.LocationId;
                a.DueDate = DateTime.TryParse(request.DueDate, out var due) ? due : DateTime.Today;
                a.PaymentStatus = request.PaymentStatus; a.UpdatedOn = DateTime.Now;
                if (!request.Document.IsEmpty) { a.Document = request.Document.ToByteArray(); a.FileName = request.FileName; a.Type = request.Type; }
                return Task.FromResult(Text.Result("Announcement saved"));
            }
        }

        public override Task<AnnouncementListRes> GetAnnouncementList(AnnouncementReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var res = new AnnouncementListRes();
                res.Response.AddRange(store.Announcements.OrderByDescending(a => a.CreatedOn).Select(a => new AnnouncementRes
                {
                    AId = a.Id.ToString(), Api = a.Document != null ? a.Id.ToString() : "", Title = a.Title, Description = a.Description ?? "", AName = a.Name ?? "",
                    Building = a.Building.ToString(), BuildingName = store.BuildingName(a.Building), Unit = a.Unit.ToString(),
                    UnitName = store.UnitName(a.Unit), DueDate = Text.Date(a.DueDate), PaymentStatus = a.PaymentStatus,
                    PaidBy = Guid.Empty.ToString(), LocationId = a.LocationId ?? "", CreatedOn = Text.Date(a.CreatedOn), UpadtedOn = Text.Date(a.UpdatedOn)
                }));
                return Task.FromResult(res);
            }
        }

        public override Task<DownloadRes> Download(AnnouncementReq request, ServerCallContext context)
        {
            lock (store.Lock)
            {
                var a = store.Announcements.FirstOrDefault(a => a.Id == Text.Id(request.AId) && a.Document != null);
                if (a == null) throw new RpcException(new Status(StatusCode.NotFound, "No document"));
                return Task.FromResult(new DownloadRes { Response = ByteString.CopyFrom(a.Document), Type = a.Type, FileName = a.FileName });
            }
        }

        public override Task<ResultRes> Delete(AnnouncementReq request, ServerCallContext context)
        {
            lock (store.Lock)
                return Task.FromResult(store.Announcements.RemoveAll(a => a.Id == Text.Id(request.AId)) > 0 ? Text.Result("Announcement deleted") : Text.Result("Announcement not found", "Error"));
        }
    }
}
