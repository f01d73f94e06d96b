/*
 * MediatR handlers that read and write bookings, banners, checkpoints with their visit logs,
 * complaints and committee members directly through the injected ApplicationDbContext, plus a
 * dashboard of row counts. The static Save and Delete on FacilityBookingHandlers are reused by the
 * other classes. Save inserts or updates by Id and takes a fill callback; Delete returns false
 * when no row matches. Filtered queries treat default values as "no filter" and make the end date
 * inclusive by comparing against the next midnight.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using RMS.Entity.Entities;
using RMS.Utility.CommonUtilities;
using RMS.Utility.Models;
using RMS.Utility.Models.Commitee;
using RMS.Utility.Models.Dashboard;
using RMS.Utility.Models.ResidentManagement;

namespace RMS.Utility.Handlers
{
    public class FacilityBookingHandlers :
        IRequestHandler<GetFacilityBookingsQuery, List<FacilityBookingVM>>,
        IRequestHandler<UpdateFacilityBookingStatusCommand, bool>,
        IRequestHandler<DeleteFacilityBookingCommand, bool>
    {
        readonly ApplicationDbContext db;
        public FacilityBookingHandlers(ApplicationDbContext db) => this.db = db;

        /// <summary>Zero values (MinValue dates, empty ids, status 0) leave a filter out.</summary>
        public async Task<List<FacilityBookingVM>> Handle(GetFacilityBookingsQuery q, CancellationToken ct)
        {
            // Each filter is added to the IQueryable only when it is set, so the whole chain runs
            // as one SQL query once ToListAsync executes.
            var rows = db.FacilityBookings.AsQueryable();
            if (q.FromDate != DateTime.MinValue) rows = rows.Where(b => b.BookingDate >= q.FromDate.Date);
            // The upper bound is the midnight after ToDate, so the whole ToDate day is included
            // whatever its time. For example, ToDate at 15:30 on day d keeps bookings up to, but
            // not including, 00:00 on day d+1.
            if (q.ToDate != DateTime.MinValue) rows = rows.Where(b => b.BookingDate < q.ToDate.Date.AddDays(1));
            if (q.UserId != Guid.Empty) rows = rows.Where(b => b.UserId == q.UserId);
            if (q.FacilityId != Guid.Empty) rows = rows.Where(b => b.FacilityId == q.FacilityId);
            if (q.Status != 0) rows = rows.Where(b => b.Status == q.Status);
            // Filtering and ordering happen in the database. Mapping to view models runs in memory
            // afterwards, because Map uses reflection that the provider can't translate.
            return (await rows.OrderByDescending(b => b.BookingDate).ToListAsync(ct)).Select(b => Mapper.Map<FacilityBookingVM>(b)).ToList();
        }

        public async Task<bool> Handle(UpdateFacilityBookingStatusCommand c, CancellationToken ct)
        {
            // FindAsync checks entities already tracked by this context before querying, and the
            // key array must match the entity's Guid key type.
            var booking = await db.FacilityBookings.FindAsync(new object[] { c.Id }, ct);
            if (booking == null) return false;
            booking.Status = c.Status;
            // The tracked entity is changed in place, so SaveChangesAsync writes the Status change
            // without an explicit Update call.
            await db.SaveChangesAsync(ct);
            return true;
        }

        public async Task<bool> Handle(DeleteFacilityBookingCommand c, CancellationToken ct) => await Delete(db, db.FacilityBookings, c.Id, ct);

        /// <summary>
        /// Shared by all handler classes. It returns false without writing when the id is unknown,
        /// and true once the row is removed and saved.
        /// </summary>
        internal static async Task<bool> Delete<T>(ApplicationDbContext db, DbSet<T> set, Guid id, CancellationToken ct) where T : class
        {
            var entity = await set.FindAsync(new object[] { id }, ct);
            if (entity == null) return false;
            set.Remove(entity);
            await db.SaveChangesAsync(ct);
            return true;
        }

        internal static async Task<Guid> Save<T, TVM>(ApplicationDbContext db, DbSet<T> set, TVM vm, Func<TVM, T, Task> fill, CancellationToken ct)
            where T : class, new() where TVM : class
        {
            // Follows the same insert-or-update rule as CrudService.SaveAsync but works on a
            // DbSet. The view model must expose a Guid Id and the entity a DateTime CreatedOn,
            // both read by reflection.
            var id = (Guid)typeof(TVM).GetProperty("Id").GetValue(vm);
            var entity = id == Guid.Empty ? null : await set.FindAsync(new object[] { id }, ct);
            var isNew = entity == null;
            var created = isNew ? DateTime.Now : (DateTime)typeof(T).GetProperty("CreatedOn").GetValue(entity);
            entity = Mapper.Map(vm, entity ?? new T());
            if (isNew)
            {
                // The key is generated here rather than by the database so it can be returned to
                // the caller. Only new entities are added; existing ones are already tracked from
                // FindAsync.
                id = Guid.NewGuid();
                typeof(T).GetProperty("Id").SetValue(entity, id);
                set.Add(entity);
            }
            typeof(T).GetProperty("CreatedOn").SetValue(entity, created);
            // The callback runs before SaveChangesAsync, so anything it sets, such as file bytes,
            // is written in the same save. A null callback means the plain copy is enough.
            if (fill != null) await fill(vm, entity);
            await db.SaveChangesAsync(ct);
            // For an update this is the Id that was sent; for an insert it is the newly generated
            // one.
            return id;
        }
    }

    public class DocBannerHandlers :
        IRequestHandler<SaveDocBannerCommand, Guid>,
        IRequestHandler<GetDocBannersQuery, List<DocBannerVM>>,
        IRequestHandler<GetDocBannerQuery, DocBannerVM>,
        IRequestHandler<GetDocBannerFileQuery, DocumentVM>,
        IRequestHandler<DeleteDocBannerCommand, bool>
    {
        readonly ApplicationDbContext db;
        public DocBannerHandlers(ApplicationDbContext db) => this.db = db;

        public Task<Guid> Handle(SaveDocBannerCommand c, CancellationToken ct) =>
            FacilityBookingHandlers.Save(db, db.DocBanners, c.DocBanner, async (vm, e) =>
            {
                // A file in "file" is used when present. NewDocFile is used only when one of the
                // replace flags is set. With no file, the stored bytes and name stay as they were.
                var file = vm.file ?? (vm.ReplaceDoc || vm.IsReplaceDocRequest ? vm.NewDocFile : null);
                if (file == null) return;
                e.Data = await Mapper.ReadAsync(file);
                // The name is split, so "front.jpg" gives FileName "front" and FileExtension "jpg"
                // with the leading dot dropped.
                e.FileName = Path.GetFileNameWithoutExtension(file.FileName);
                e.FileExtension = Path.GetExtension(file.FileName).TrimStart('.');
            }, ct);

        public async Task<List<DocBannerVM>> Handle(GetDocBannersQuery q, CancellationToken ct) =>
            (await db.DocBanners.OrderByDescending(d => d.CreatedOn).ToListAsync(ct)).Select(d => Mapper.Map<DocBannerVM>(d)).ToList();

        public async Task<DocBannerVM> Handle(GetDocBannerQuery q, CancellationToken ct)
        {
            var banner = await db.DocBanners.FindAsync(new object[] { q.Id }, ct);
            if (banner == null) return null;
            var vm = Mapper.Map<DocBannerVM>(banner);
            // Marks the returned view model as an existing banner rather than a new one.
            vm.IsAdd = false;
            return vm;
        }

        public async Task<DocumentVM> Handle(GetDocBannerFileQuery q, CancellationToken ct)
        {
            var banner = await db.DocBanners.FindAsync(new object[] { q.Id }, ct);
            return banner?.Data == null ? null : new DocumentVM
            {
                Data = banner.Data,
                ContentType = banner.FileExtension?.ToLower() == "png" ? "image/png" : "image/jpeg",
                FileName = banner.FileName + "." + banner.FileExtension
            };
        }

        public Task<bool> Handle(DeleteDocBannerCommand c, CancellationToken ct) => FacilityBookingHandlers.Delete(db, db.DocBanners, c.Id, ct);
    }

    public class CheckpointHandlers :
        IRequestHandler<SaveCheckpointCommand, Guid>,
        IRequestHandler<GetCheckpointsQuery, List<CheckpointVM>>,
        IRequestHandler<GetCheckpointQuery, CheckpointVM>,
        IRequestHandler<GetCheckLogsQuery, List<CheckLogVM>>,
        IRequestHandler<DeleteCheckpointCommand, bool>
    {
        readonly ApplicationDbContext db;
        public CheckpointHandlers(ApplicationDbContext db) => this.db = db;

        public Task<Guid> Handle(SaveCheckpointCommand c, CancellationToken ct) => FacilityBookingHandlers.Save(db, db.Checkpoints, c.Checkpoint, null, ct);

        public async Task<List<CheckpointVM>> Handle(GetCheckpointsQuery q, CancellationToken ct) =>
            (await db.Checkpoints.OrderBy(c => c.CheckpointCode).ToListAsync(ct)).Select(c => Mapper.Map<CheckpointVM>(c)).ToList();

        public async Task<CheckpointVM> Handle(GetCheckpointQuery q, CancellationToken ct)
        {
            var checkpoint = await db.Checkpoints.FindAsync(new object[] { q.Id }, ct);
            return checkpoint == null ? null : Mapper.Map<CheckpointVM>(checkpoint);
        }

        public async Task<List<CheckLogVM>> Handle(GetCheckLogsQuery q, CancellationToken ct)
        {
            var rows = db.CheckLogs.AsQueryable();
            if (q.FromDate != DateTime.MinValue) rows = rows.Where(l => l.CheckedOn >= q.FromDate.Date);
            if (q.ToDate != DateTime.MinValue) rows = rows.Where(l => l.CheckedOn < q.ToDate.Date.AddDays(1));
            if (q.GuardUserId != Guid.Empty) rows = rows.Where(l => l.GuardUserId == q.GuardUserId);
            if (q.CheckpointId != Guid.Empty) rows = rows.Where(l => l.CheckpointId == q.CheckpointId);
            // Every checkpoint name is loaded into one dictionary so each log row gets its name
            // without a join. A log whose checkpoint no longer exists gets a null name.
            var names = await db.Checkpoints.ToDictionaryAsync(c => c.Id, c => c.CheckpointName, ct);
            return (await rows.OrderByDescending(l => l.CheckedOn).ToListAsync(ct)).Select(l => new CheckLogVM
            {
                Id = l.Id, CheckpointId = l.CheckpointId, GuardUserId = l.GuardUserId, CheckedOn = l.CheckedOn,
                CheckpointName = names.GetValueOrDefault(l.CheckpointId)
            }).ToList();
        }

        public Task<bool> Handle(DeleteCheckpointCommand c, CancellationToken ct) => FacilityBookingHandlers.Delete(db, db.Checkpoints, c.Id, ct);
    }

    public class ComplaintHandlers :
        IRequestHandler<SaveComplaintCommand, Guid>,
        IRequestHandler<GetComplaintsQuery, List<ComplaintVM>>,
        IRequestHandler<GetComplaintUnitsQuery, List<string>>,
        IRequestHandler<GetComplaintDocumentQuery, DocumentVM>,
        IRequestHandler<DeleteComplaintCommand, bool>
    {
        readonly ApplicationDbContext db;
        public ComplaintHandlers(ApplicationDbContext db) => this.db = db;

        public Task<Guid> Handle(SaveComplaintCommand c, CancellationToken ct) =>
            FacilityBookingHandlers.Save(db, db.Complaints, c.Complaint, async (vm, e) =>
            {
                // The view model's Status enum is stored as its int value and cast back to the
                // enum in the list query.
                e.Status = (int)vm.Status;
                await Mapper.ReadDocumentAsync(vm.DocumentFile, e);
            }, ct);

        public async Task<List<ComplaintVM>> Handle(GetComplaintsQuery q, CancellationToken ct)
        {
            var rows = db.Complaints.AsQueryable();
            if (q.FromDate != DateTime.MinValue) rows = rows.Where(c => c.CreatedOn >= q.FromDate.Date);
            if (q.ToDate != DateTime.MinValue) rows = rows.Where(c => c.CreatedOn < q.ToDate.Date.AddDays(1));
            if (q.Building != Guid.Empty) rows = rows.Where(c => c.Building == q.Building);
            // Unit must equal UnitName exactly, the same form in which GetComplaintUnitsQuery
            // lists the values.
            if (!string.IsNullOrEmpty(q.Unit)) rows = rows.Where(c => c.UnitName == q.Unit);
            if (q.Status != 0) rows = rows.Where(c => c.Status == q.Status);
            return (await rows.OrderByDescending(c => c.CreatedOn).ToListAsync(ct)).Select(c =>
            {
                var vm = Mapper.Map<ComplaintVM>(c);
                vm.Status = (Status)c.Status;
                return vm;
            }).ToList();
        }

        public Task<List<string>> Handle(GetComplaintUnitsQuery q, CancellationToken ct) =>
            db.Complaints.Where(c => c.Building == q.Building && c.UnitName != null).Select(c => c.UnitName).Distinct().OrderBy(u => u).ToListAsync(ct);

        public async Task<DocumentVM> Handle(GetComplaintDocumentQuery q, CancellationToken ct)
        {
            // A missing complaint and a complaint with no stored document both give null.
            return Mapper.ToDocument(await db.Complaints.FindAsync(new object[] { q.Id }, ct));
        }

        public Task<bool> Handle(DeleteComplaintCommand c, CancellationToken ct) => FacilityBookingHandlers.Delete(db, db.Complaints, c.Id, ct);
    }

    public class CommiteeHandlers :
        IRequestHandler<SaveCommiteeCommand, Guid>,
        IRequestHandler<GetCommiteesQuery, List<CommiteeVM>>,
        IRequestHandler<GetCommiteeQuery, CommiteeVM>,
        IRequestHandler<DeleteCommiteeCommand, bool>
    {
        readonly ApplicationDbContext db;
        public CommiteeHandlers(ApplicationDbContext db) => this.db = db;

        public Task<Guid> Handle(SaveCommiteeCommand c, CancellationToken ct) => FacilityBookingHandlers.Save(db, db.Commitees, c.Commitee, null, ct);

        public async Task<List<CommiteeVM>> Handle(GetCommiteesQuery q, CancellationToken ct) =>
            (await db.Commitees.OrderBy(c => c.MemberName).ToListAsync(ct)).Select(c => Mapper.Map<CommiteeVM>(c)).ToList();

        public async Task<CommiteeVM> Handle(GetCommiteeQuery q, CancellationToken ct)
        {
            var member = await db.Commitees.FindAsync(new object[] { q.Id }, ct);
            return member == null ? null : Mapper.Map<CommiteeVM>(member);
        }

        public Task<bool> Handle(DeleteCommiteeCommand c, CancellationToken ct) => FacilityBookingHandlers.Delete(db, db.Commitees, c.Id, ct);
    }

    public class DashboardHandler : IRequestHandler<GetDashboardQuery, DashboardVM>
    {
        readonly ApplicationDbContext db;
        public DashboardHandler(ApplicationDbContext db) => this.db = db;

        /// <summary>
        /// The counts are awaited one after another, because a DbContext allows only one operation
        /// at a time, so they cannot run in parallel on this context.
        /// </summary>
        public async Task<DashboardVM> Handle(GetDashboardQuery q, CancellationToken ct) => new DashboardVM
        {
            Residences = await db.Residences.CountAsync(ct),
            Facilities = await db.Facilities.CountAsync(ct),
            FacilityBookings = await db.FacilityBookings.CountAsync(ct),
            Complaints = await db.Complaints.CountAsync(ct),
            Checkpoints = await db.Checkpoints.CountAsync(ct),
            Commitees = await db.Commitees.CountAsync(ct),
            Inquiries = await db.Inquiries.CountAsync(ct),
        };
    }
}
