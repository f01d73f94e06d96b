/*
 * Request records that the handlers answer, each naming its result type through IRequest<T>.
 * MediatR routes a Send of one of them to the handler class that implements the matching
 * IRequestHandler. Records compare by value and are immutable, so a query's filters are fixed once
 * it is built.
 */
using MediatR;
using RMS.Utility.Models.Commitee;

namespace RMS.Utility.Models
{
    /// <summary>
    /// Pass default(DateTime), Guid.Empty or 0 for any filter that should not apply; ToDate
    /// includes that whole day.
    /// </summary>
    public record GetFacilityBookingsQuery(DateTime FromDate, DateTime ToDate, Guid UserId, Guid FacilityId, int Status) : IRequest<List<FacilityBookingVM>>;
    public record UpdateFacilityBookingStatusCommand(Guid Id, int Status) : IRequest<bool>;
    public record DeleteFacilityBookingCommand(Guid Id) : IRequest<bool>;

    public record SaveDocBannerCommand(DocBannerVM DocBanner) : IRequest<Guid>;
    /// <summary>
    /// Parameterless queries carry no data and only select the handler, which returns every row.
    /// </summary>
    public record GetDocBannersQuery : IRequest<List<DocBannerVM>>;
    public record GetDocBannerQuery(Guid Id) : IRequest<DocBannerVM>;
    public record GetDocBannerFileQuery(Guid Id) : IRequest<DocumentVM>;
    public record DeleteDocBannerCommand(Guid Id) : IRequest<bool>;

    public record SaveCheckpointCommand(CheckpointVM Checkpoint) : IRequest<Guid>;
    public record GetCheckpointsQuery : IRequest<List<CheckpointVM>>;
    public record GetCheckpointQuery(Guid Id) : IRequest<CheckpointVM>;
    public record GetCheckLogsQuery(DateTime FromDate, DateTime ToDate, Guid GuardUserId, Guid CheckpointId) : IRequest<List<CheckLogVM>>;
    public record DeleteCheckpointCommand(Guid Id) : IRequest<bool>;
}

namespace RMS.Utility.Models.ResidentManagement
{
    public record SaveComplaintCommand(ComplaintVM Complaint) : IRequest<Guid>;
    /// <summary>
    /// Unit is compared exactly, and a null or empty Unit turns that filter off, as Status 0 does
    /// for status.
    /// </summary>
    public record GetComplaintsQuery(DateTime FromDate, DateTime ToDate, Guid Building, string Unit, int Status) : IRequest<List<ComplaintVM>>;
    public record GetComplaintUnitsQuery(Guid Building) : IRequest<List<string>>;
    public record GetComplaintDocumentQuery(Guid Id) : IRequest<DocumentVM>;
    public record DeleteComplaintCommand(Guid Id) : IRequest<bool>;
}

namespace RMS.Utility.Models.Commitee
{
    public record SaveCommiteeCommand(CommiteeVM Commitee) : IRequest<Guid>;
    public record GetCommiteesQuery : IRequest<List<CommiteeVM>>;
    public record GetCommiteeQuery(Guid Id) : IRequest<CommiteeVM>;
    public record DeleteCommiteeCommand(Guid Id) : IRequest<bool>;
}

namespace RMS.Utility.Models.Dashboard
{
    public record GetDashboardQuery : IRequest<DashboardVM>;
}
