/*
 * Enums and view models for sign-in, password reset, account activation, mail templates,
 * buildings, units, accounts and announcements. PaymentStatus and Bill have fixed numbers because
 * GrpcMappings sends them as ints and CommonList builds the status filter from their int values,
 * so renumbering changes what the backend and the filter receive. The list containers
 * BuildingListVM, UnitListVm, AccountsListVM and AnnouncementListVM start with empty lists, never
 * null.
 */
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace RMS.Utility.Models
{
    public enum PaymentStatus
    {
        Pending = 0,
        Paid = 1,
        Rejected = 2
    }

    public enum Bill
    {
        Announcement = 0,
        Rent = 1
    }

    /// <summary>Kinds used when a mail is sent (StatusType) and the template it uses (EmailTemplateType).</summary>
    public static class Enum
    {
        /// <summary>
        /// Both enums list the same names in the same order, so a StatusType and its matching
        /// EmailTemplateType share an int value (ResetPassword 0, ActivateAccount 1).
        /// </summary>
        public enum StatusType { ResetPassword, ActivateAccount }
        public enum EmailTemplateType { ResetPassword, ActivateAccount }
    }

    public class UserVM
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Only UserName and Password are required; model validation fails when either is missing
        /// and shows the message text as given.
        /// </summary>
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string UserName { get; set; }
        [Required(ErrorMessage = "Este campo es requerido.")]
        public string Password { get; set; }
        public bool RememberMe { get; set; }
        public string Email { get; set; }
        public string Fname { get; set; }
        public string Lname { get; set; }
        public string phoneNumber1 { get; set; }
        public string phoneNumber2 { get; set; }
        public string Address { get; set; }
        public Guid BuildingId { get; set; }
    }

    public class ForgotPasswordVM
    {
        public string UserName { get; set; }
        public string Email { get; set; }
    }

    public class ResetPasswordVM
    {
        public string Token { get; set; }
        public bool IsAdmin { get; set; }
        public string Password { get; set; }
    }

    public class ActivateAccountVM
    {
        public string Email { get; set; }
        public string Key { get; set; }
    }

    public class ActivateAdminVM
    {
        public string Email { get; set; }
        public bool IsAdmin { get; set; }
    }

    public class TemplateEmailVM
    {
        public string Recipient { get; set; }
        /// <summary>
        /// This is a string, not the Enum.StatusType value, and it goes as text in the JSON that
        /// EmailHelper posts.
        /// </summary>
        public string StatusType { get; set; }
        public string TemplateIdOrPath { get; set; }
        /// <summary>
        /// Newtonsoft writes this as a JSON object of name and value pairs, and a null dictionary
        /// is sent as null.
        /// </summary>
        public Dictionary<string, string> ListString { get; set; }
    }

    public class ErrorVM
    {
        public string msg { get; set; }
        public string Status { get; set; }
    }

    public class LocationList
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class BuildingVM
    {
        public Guid bId { get; set; }
        public string bName { get; set; }
        public string bCode { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public string LocationId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }

    public class BuildingListVM
    {
        public List<BuildingVM> Buildings { get; set; } = new List<BuildingVM>();
    }

    public class UnitListVm
    {
        public List<UnitVM> UnitList { get; set; } = new List<UnitVM>();
    }

    public class AccountsVM
    {
        public Guid? Api { get; set; }
        public string BuildingCode { get; set; }
        public string BuildingName { get; set; }
        /// <summary>
        /// Sent as an int: Announcement is 0 and Rent is 1.
        /// </summary>
        public Bill PaymentFor { get; set; }
        public Guid Building { get; set; }
        public double PaidAmount { get; set; }
        public Guid AcctId { get; set; }
        /// <summary>
        /// Nullable; GrpcMappings sends a null value as "".
        /// </summary>
        public DateTime? PaymentOn { get; set; }
        public string UniqueNo { get; set; }
        public string UnitName { get; set; }
        public Guid Unit { get; set; }
        public Guid PaidBy { get; set; }
        public string PaidByName { get; set; }
        public PaymentStatus PaymentStatus { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpadtedBy { get; set; }
        public string LocationId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Not initialized, unlike the list containers, so it stays null until a controller fills
        /// it.
        /// </summary>
        public BuildingListVM Buildings { get; set; }
        public UnitListVm Units { get; set; }
    }

    public class AccountsListVM
    {
        public List<AccountsVM> Accounts { get; set; } = new List<AccountsVM>();
    }

    public class AnnouncementVM
    {
        public Guid aId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Guid? Api { get; set; }
        public string AName { get; set; }
        public string BuildingName { get; set; }
        public Guid Building { get; set; }
        /// <summary>
        /// Not nullable, so an unset DueDate is DateTime.MinValue, which GrpcMappings sends as "".
        /// </summary>
        public DateTime DueDate { get; set; }
        public PaymentStatus PaymentStatus { get; set; }
        public string PaidByName { get; set; }
        public Guid PaidBy { get; set; }
        public string UnitName { get; set; }
        public Guid Unit { get; set; }
        public Guid? CreatedBy { get; set; }
        public Guid? UpdatedBy { get; set; }
        public string LocationId { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// When this is not null, GrpcMappings reads it into bytes and also sends its file name and
        /// content type.
        /// </summary>
        public IFormFile Document { get; set; }
        public BuildingListVM Buildings { get; set; }
        public UnitListVm Units { get; set; }
        public List<LocationList> LocationList { get; set; }
        public string LocationAadd { get; set; }
    }

    public class AnnouncementListVM
    {
        public List<AnnouncementVM> Announcement { get; set; } = new List<AnnouncementVM>();
        /// <summary>
        /// Both are initialized, so Buildings.Buildings and Units.UnitList on a new model give
        /// empty lists instead of a null error.
        /// </summary>
        public BuildingListVM Buildings { get; set; } = new BuildingListVM();
        public UnitListVm Units { get; set; } = new UnitListVm();
    }
}
