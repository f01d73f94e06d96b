/*
 * Plain models carried between controllers, pages and services, with no logic beyond default
 * values set by initializers. ResidenceVM and ManagementVM implement IDocumentUpload, so code that
 * handles uploads can read the posted file through DocumentFile without knowing which model it
 * has. ComplaintVM has a property of the same name but does not implement the interface.
 * ResidenceListVM combines a filter, ResidenceCondition, with a PagedResult of ResidenceDTO rows
 * for the residence search page.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc.ModelBinding;

namespace RMS.Utility.Models
{
    public class FacilityVM
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int Capacity { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    /// <summary>A view model that may carry an uploaded document.</summary>
    public interface IDocumentUpload
    {
        /// <summary>
        /// Null when the request carried no file for this field, so callers check it before
        /// reading.
        /// </summary>
        IFormFile DocumentFile { get; }
    }

    public class ResidenceVM : IDocumentUpload
    {
        public Guid Id { get; set; }
        public string ResidenceName { get; set; }
        public string ResidenceAddress { get; set; }
        public string City { get; set; }
        public string Area { get; set; }
        /// <summary>
        /// Nullable so that a blank floor binds as null rather than 0; ResidenceCondition.floor
        /// follows the same rule for the search filter.
        /// </summary>
        public int? Floor { get; set; }
        public string Code { get; set; }
        public string ParkingSlot { get; set; }
        public IFormFile DocumentFile { get; set; }
        public string DocumentName { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class Tables
    {
        public int Id { get; set; }
        public int Number { get; set; }
        public int Seats { get; set; }
    }

    public class ManagementVM : IDocumentUpload
    {
        public Guid Id { get; set; }
        public string ClientName { get; set; }
        public int PartySize { get; set; }
        public DateTime DateTimeReservation { get; set; }
        public int TablesId { get; set; }
        public IFormFile DocumentFile { get; set; }
        public string DocumentName { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class SlotVM
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Both links are nullable, so a slot may name a facility, a service provider, either or
        /// neither; nothing here checks which.
        /// </summary>
        public Guid? FacilityId { get; set; }
        public Guid? ServiceProviderId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class ProviderImageVM
    {
        public IFormFile ImageFile { get; set; }
    }

    public class SerProviderVM
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public int ImageCount { get; set; }
        /// <summary>
        /// Starts as an empty list, never null, so errors can be added and read without a null
        /// check.
        /// </summary>
        public List<ModelError> Errors { get; set; } = new List<ModelError>();
        /// <summary>
        /// Starts with one ProviderImageVM whose ImageFile is null, so a new model reports one
        /// image entry before any file is bound.
        /// </summary>
        public List<ProviderImageVM> ProviderImage { get; set; } = new List<ProviderImageVM> { new ProviderImageVM() };
        public DateTime CreatedOn { get; set; }
    }

    public class DocBannerVM
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        public string FilePath { get; set; }
        public string FileExtension { get; set; }
        public bool IsActive { get; set; }
        public int DocFileStatus { get; set; }
        /// <summary>
        /// True by default, so a new model counts as an add until code sets it to false.
        /// </summary>
        public bool IsAdd { get; set; } = true;
        public bool IsReplaceDocRequest { get; set; }
        public bool ReplaceDoc { get; set; }
        public IFormFile file { get; set; }
        public IFormFile NewDocFile { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class CheckpointVM
    {
        public Guid Id { get; set; }
        public string CheckpointCode { get; set; }
        public string CheckpointName { get; set; }
        public string BuildingCode { get; set; }
        public int Type { get; set; }
        public int Facing { get; set; }
        public string QrCodePath { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class CheckLogVM
    {
        public Guid Id { get; set; }
        public Guid CheckpointId { get; set; }
        public string CheckpointName { get; set; }
        public Guid GuardUserId { get; set; }
        public DateTime CheckedOn { get; set; }
    }

    public class ComplaintVM
    {
        public Guid Id { get; set; }
        public Guid Building { get; set; }
        public string UnitName { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Status Status { get; set; }
        public IFormFile DocumentFile { get; set; }
        public string DocumentName { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class FacilityBookingVM
    {
        public Guid Id { get; set; }
        public Guid FacilityId { get; set; }
        public Guid UserId { get; set; }
        public DateTime BookingDate { get; set; }
        public int Status { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    /// <summary>A stored file handed back to a page.</summary>
    public class DocumentVM
    {
        /// <summary>
        /// The whole file is held in memory as one array, so a large file costs its full size for
        /// each request.
        /// </summary>
        public byte[] Data { get; set; }
        public string ContentType { get; set; }
        public string FileName { get; set; }
    }
}

namespace RMS.Utility.Models.Inquiry
{
    public class InquiryVM
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}

namespace RMS.Utility.Models.Commitee
{
    public class CommiteeVM
    {
        public Guid Id { get; set; }
        public string MemberName { get; set; }
        public string Designation { get; set; }
        public string PhoneNumber { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}

namespace RMS.Utility.Models.Dashboard
{
    public class DashboardVM
    {
        public int Residences { get; set; }
        public int Facilities { get; set; }
        public int FacilityBookings { get; set; }
        public int Complaints { get; set; }
        public int Checkpoints { get; set; }
        public int Commitees { get; set; }
        public int Inquiries { get; set; }
    }
}

namespace RMS.Utility.Models.ViewModel
{
    public class ResidenceCondition
    {
        public string city { get; set; }
        public string area { get; set; }
        public string address { get; set; }
        public int? floor { get; set; }
        /// <summary>
        /// Pages count from 1, which is the default; PaginationViewComponent bolds the link whose
        /// number equals this value, and its links send Condition.pageIndex back.
        /// </summary>
        public int pageIndex { get; set; } = 1;
    }

    /// <summary>Model of the residence search page.</summary>
    public class ResidenceListVM
    {
        public string Id { get; set; } = "residences";
        /// <summary>
        /// Created with the model, so the filter's fields read as null or 1 instead of failing on a
        /// null Condition.
        /// </summary>
        public ResidenceCondition Condition { get; set; } = new ResidenceCondition();
        /// <summary>
        /// Has no initializer, so it is null until a controller assigns a result.
        /// </summary>
        public RMS.Utility.Group.PagedResult<RMS.Utility.DTOs.ResidenceDTO> ResidencesList { get; set; }
    }
}

namespace RMS.Utility.Group
{
    public class Pagination<T>
    {
        /// <summary>
        /// Starts empty, never null; PagedResult creates its Pagination too, so Pagination.Data on
        /// a new PagedResult is an empty list.
        /// </summary>
        public List<T> Data { get; set; } = new List<T>();
    }

    public class PagedResult<T>
    {
        public Pagination<T> Pagination { get; set; } = new Pagination<T>();
        public int TotalCount { get; set; }
    }
}

namespace RMS.Utility.DTOs
{
    public class ResidenceImageDTO
    {
        public string ImagePath { get; set; }
    }

    public class ResidenceDTO
    {
        public Guid Id { get; set; }
        public string ResidenceName { get; set; }
        public string ResidenceAddress { get; set; }
        /// <summary>
        /// A single image, which may be null when none was set.
        /// </summary>
        public ResidenceImageDTO ResidenceImage { get; set; }
    }
}
