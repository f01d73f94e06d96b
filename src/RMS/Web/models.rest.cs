namespace RMS.Web
{
	/// <summary>A unit of a building as the REST API sends it inside a building.</summary>
	public class Residence
	{
		public Guid Id { get; set; }
		public string UnitNumber { get; set; }
		public Guid BuildingId { get; set; }
	}

	public class Building
	{
		public Guid Id { get; set; }
		public string BuildingName { get; set; }
	}

	public class UserDocument
	{
		public Guid Id { get; set; }
		public string FileName { get; set; }
	}

	public class TechnicianDocument
	{
		public Guid Id { get; set; }
		public string FileName { get; set; }
		public string ContentType { get; set; }
	}

	public class ConstructionCompany
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
	}

	/// <summary>One request row of the technician's request list.</summary>
	public class UsersList
	{
		public string Sender { get; set; }
		public string Subject { get; set; }
		public string Status { get; set; }
		public DateTime RequestDate { get; set; }
		public bool Delete { get; set; }
		public bool NotifTech { get; set; }
	}
}
