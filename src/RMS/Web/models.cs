/*
 * Defines the data shapes that the controllers deserialize from backend API JSON with Newtonsoft,
 * plus small lookup types and enums. Several models nest one another: users and visitors carry
 * residence and unit objects, and buildings carry residences. The enums carry Google.Protobuf
 * OriginalName attributes, and each has a zero member that stands for no value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Google.Protobuf.Reflection;
using RMS.Utility.Models;
namespace RMS.Web
{
	public class Resource
	{
		public Guid Id { get; set; }
		public string Title { get; set; }
		public string Description { get; set; }
	}

	/// <summary>
	/// Read by VisitorController from building/get/all. Id and BuildingName fill the building
	/// dropdown, and Residence is flattened into the unit dropdown. Counts such as floors are
	/// strings, while LimitOfFloorsPerResidence is an int.
	/// </summary>
	public class BuildingViewModel
	{
		[Key]
		public Guid Id { get; set; }
		public string BuildingName { get; set; }
		public string StreetName { get; set; }
		public string BuildingAddress { get; set; }
		public string Nacionality { get; set; }
		public string Phone1 { get; set; }
		public string? Phone2 { get; set; }
		public string Email { get; set; }
		public string BuildingNumberOfFloors { get; set; }
		public string NumberOfResidence { get; set; }
		public string HasPool { get; set; }
		public int LimitOfFloorsPerResidence { get; set; }
		public Status BuildingStatus { get; set; }
		public Guid AdminId { get; set; }
		public Guid? documentId { get; set; }
		public Image? image { get; set; }
		public IEnumerable<Residence>? Residence { get; set; }
	}
	/// <summary>
	/// Returned by user/get/List and as adminUser from user/get/id. Phone numbers arrive with a
	/// 4-character code prefix that UserController.Add splits off. An installationsId equal to
	/// Guid.Empty counts as no installation.
	/// </summary>
	public class UserViewModel
	{
		[Key]
		public Guid Id { get; set; }
		public string Fname { get; set; }
		public string Lname { get; set; }
		public DateTime BirthDate { get; set; }
		public string Gender { get; set; }
		public string Nacionality { get; set; }
		public string phoneNumber1 { get; set; }
		public string phoneNumber2 { get; set; }
		public string email { get; set; }
		public string Address { get; set; }
		public Status UserStatus { get; set; }
		public Building? Building { get; set; }
		public Guid BuildingId { get; set; }
		public Residence? UserResidence { get; set; }
		public Guid ResidenceId { get; set; }
		public Guid installationsId { get; set; }
		public List<UserDocument> documents { get; set; }
		public List<Observation> observations { get; set; }
	}

	/// <summary>
	/// The read shape of a technician. TechnicianController turns TechStatus into the row status
	/// with ToString, so 1 shows as "Active".
	/// </summary>
	public class TechnicianViewModel
	{
		[Key]
		public Guid Id { get; set; }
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
		public ConstructionCompany? construction { get; set; }
		public Status TechStatus { get; set; }
		public List<TechnicianDocument> documents { get; set; }
	}

	/// <summary>
	/// BuildingId is a Guid here. VisitorController matches Id and BuildingId against its unit and
	/// building filters.
	/// </summary>
	public class UnitViewModel
	{
		public Guid Id { get; set; }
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
		public Status UnitStatus { get; set; }

	}

	/// <summary>
	/// status uses AdminpaymentStatusModel, whose default 0 is the Nill member.
	/// </summary>
	public class AdminpaymentViewModel
	{
		public Guid id { get; set; }
		public DateTime downloadProofPayment { get; set; }
		public Guid documentId { get; set; }
		public AdminpaymentStatusModel status { get; set; }
	}

	/// <summary>
	/// Amount is a decimal, and type takes a BillModel value.
	/// </summary>
	public class BillViewModel
	{
		public Guid id { get; set; }
		public decimal Amount { get; set; }
		public string Description { get; set; }
		public BillModel type { get; set; }
	}

	/// <summary>
	/// UserController.Add creates two of these and uses only Type.
	/// </summary>
	public class DocType
	{

		public int Id { get; set; }
		public string Type { get; set; }

	}

	public class Documents
	{
		public Guid Id { get; set; }

	}

	public class Observation
	{
		public Guid Id { get; set; }
		public Guid VisitorId { get; set; }
		/// <summary>
		/// The property has the same type as its class, so JSON may nest observations to any depth.
		/// </summary>
		public Observation ObservationDTO { get; set; }
		public string ObservationDetails { get; set; }
		public DateTime created_at { get; set; }


	}

	/// <summary>
	/// Created_at drives the date filter in VisitorController, and VisitorResidanceDTO supplies the
	/// unit id and its BuildingId.
	/// </summary>
	public class Visitor
	{
		public Guid Id { get; set; }
		public String Fname { get; set; }
		public String Lname { get; set; }
		public String PhoneNumber { get; set; }
		public String DocumentId { get; set; }
		public DateTime Created_at { get; set; }
		public DateTime End_at { get; set; }
		public Guid ResidenceIdNavigation { get; set; }
		public UserViewModel UserdDTO { get; set; }
		public UnitViewModel VisitorResidanceDTO { get; set; }
		public String Videos { get; set; }
		public virtual ICollection<VisitorImage> Images { get; set; }
		public virtual ICollection<Observation> Observations { get; set; }
	}

	public class VisitorImage
	{

		public Guid VisitorId { get; set; }
		public String PictureName { get; set; }
	}

	public class Image
	{
		public Guid Id { get; set; }
		public string Data { get; set; }
	}


	public class Message
	{
		public Guid Id { get; set; }
		public DateTime gettingMessageDate { get; set; }
		public bool IsReceivedMessage { get; set; }
		public string MessageDetails { get; set; }
		public Guid DirectMessageId { get; set; }
	}


	/// <summary>
	/// The userVindicator part of the user/get/id reply. UserController.Add drops the first 4
	/// characters of both phone numbers.
	/// </summary>
	public class UserVindicater
	{
		public Guid Id { get; set; }
		public string personAuthorizedId { get; set; }
		public string personAuthorizedFname { get; set; }
		public string personAuthorizedLname { get; set; }
		public string personAuthorizedDni { get; set; }
		public string personAuthorizedType { get; set; }

		public string phoneNumber1 { get; set; }
		public string phoneNumber2 { get; set; }


	}

	/// <summary>
	/// OriginalName holds each member's protobuf name. Only Arnull differs from it ("ARNull"), and
	/// only in letter case.
	/// </summary>
	public enum AccountRoleModel
	{
		[OriginalName("ARNull")] Arnull = 0,
		[OriginalName("SuperAdministrador")] SuperAdministrador = 1,
		[OriginalName("Administrador")] Administrador = 2,
		[OriginalName("Guardia")] Guardia = 3,
		[OriginalName("Tecnico")] Tecnico = 4,
		[OriginalName("Usuario")] Usuario = 5,
	}
	/// <summary>
	/// Payment states, where 0 means none.
	/// </summary>
	public enum AdminpaymentStatusModel
	{
		[OriginalName("NillAdminpaymentStatusModel")] NillAdminpaymentStatusModel = 0,
		[OriginalName("PagoRequerido")] PagoRequerido = 1,
		[OriginalName("PagoVerificado")] PagoVerificado = 2,
		[OriginalName("PagoRechazado")] PagoRechazado = 3,
	}
	public enum AnnouncementTypeModel
	{
		[OriginalName("AnnouncementNill")] AnnouncementNill = 0,
		[OriginalName("Anuncio")] Anuncio = 1,
		[OriginalName("Noticia")] Noticia = 2,
	}
	/// <summary>
	/// Bill types, where 0 is the empty value.
	/// </summary>
	public enum BillModel
	{
		[OriginalName("BillNill")] BillNill = 0,
		[OriginalName("Mantenimiento")] Mantenimiento = 1,
		[OriginalName("Renovacion")] Renovacion = 2,
		[OriginalName("TarifaDepositoInstalaciones")] TarifaDepositoInstalaciones = 3,
		[OriginalName("TarifaUsoInstalaciones")] TarifaUsoInstalaciones = 4,
		[OriginalName("Otros")] Otros = 5,
		[OriginalName("Ingreso")] Ingreso = 6,
		[OriginalName("Salida")] Salida = 7,
	}
}
