/*
 * Exercises bookings, document banners, committee members, checkpoints, the dashboard count and
 * complaints through HTTP on the shared fixture. Store writes entities straight into the app's
 * database, so list filters can be tested against rows with known dates and statuses. Each test
 * then filters, changes and deletes its own records, and checks the redirect messages and status
 * codes for missing records.
 */
using System.Text.RegularExpressions;
using Microsoft.Extensions.DependencyInjection;
using RMS.Entity.Entities;
using RMS.Utility;
using Xunit;
using static RMS.Tests.AppFixture;

namespace RMS.Tests
{
    /// <summary>Bookings, banners, committee, checkpoints, dashboard and complaints, served by the app's own MediatR handlers.</summary>
    [Collection("app")]
    public class MediatRGroupTests
    {
        readonly AppFixture app;
        public MediatRGroupTests(AppFixture app) => this.app = app;

        /// <summary>
        /// Resolves the app's ApplicationDbContext in its own DI scope, so the row is saved to the
        /// same Sqlite file the controllers read. The scope and context are disposed after the
        /// save.
        /// </summary>
        void Store(object entity)
        {
            using var scope = app.Services.CreateScope();
            var db = scope.ServiceProvider.GetRequiredService<ApplicationDbContext>();
            db.Add(entity);
            db.SaveChanges();
        }

        [Fact]
        public async Task Facility_booking_is_filtered_its_status_changed_and_deleted()
        {
            var admin = await app.Admin();
            var facility = Guid.NewGuid();
            // Status 2 is listed under "Pendiente" and not under "Activo", and the March date
            // falls inside the first filter window only.
            var booking = new FacilityBooking { Id = Guid.NewGuid(), FacilityId = facility, UserId = Guid.NewGuid(), BookingDate = new DateTime(2026, 3, 10), Status = 2, CreatedOn = DateTime.Now };
            Store(booking);
            var filter = $"/FacilityBooking/List?byFilter=true&FromDate=2026-03-01&ToDate=2026-03-31&FacilityId={facility}&ListStatus=";
            Assert.Contains(booking.Id.ToString(), await admin.Page(filter + "Pendiente"));
            Assert.DoesNotContain(booking.Id.ToString(), await admin.Page(filter + "Activo"));
            // An April window leaves out the March 10 booking even with the same status.
            Assert.DoesNotContain(booking.Id.ToString(), await admin.Page($"/FacilityBooking/List?byFilter=true&FromDate=2026-04-01&ToDate=2026-04-30&ListStatus=Pendiente"));
            Assert.Contains("Status updated", (await admin.GetAsync($"/FacilityBooking/StatusUpdateFacilityBooking?fbId={booking.Id}&status=Active")).Location());
            Assert.Contains(booking.Id.ToString(), await admin.Page(filter + "Activo"));
            Assert.Contains("Booking deleted", (await admin.GetAsync("/FacilityBooking/DeleteFacilityBooking?fbId=" + booking.Id)).Location());
            // Deleting the same booking again redirects with a 404 status in the query string.
            Assert.Contains("Status=404", (await admin.GetAsync("/FacilityBooking/DeleteFacilityBooking?fbId=" + booking.Id)).Location());
            // A status update on the deleted booking redirects with status 500.
            Assert.Contains("Status=500", (await admin.GetAsync($"/FacilityBooking/StatusUpdateFacilityBooking?fbId={booking.Id}&status=Active")).Location());
        }

        [Fact]
        public async Task Doc_banner_is_uploaded_served_and_deleted()
        {
            var admin = await app.Admin();
            // A post with no file part redirects with type=empty; one with a file redirects with
            // type=succ.
            Assert.Contains("type=empty", (await admin.Post("/DocBanner/Add", ("Name", "No file"))).Location());
            Assert.Contains("type=succ", (await admin.PostFile("/DocBanner/Add", "file", "house rules", ("Name", "Rules"))).Location());
            var id = (await admin.Page("/DocBanner/List")).IdAfter("DeleteDocBanner?dbId=");
            // The document route takes the id as a path segment and returns the stored text as the
            // body.
            Assert.Equal("house rules", await admin.Page("/DocBanner/GetDocumentById/" + id));
            Assert.Contains("Banner deleted", (await admin.GetAsync("/DocBanner/DeleteDocBanner?dbId=" + id)).Location());
            Assert.Contains("Banner not found", (await admin.GetAsync("/DocBanner/GetDocumentById/" + id)).Location());
            // Deleting with no id redirects with status 400.
            Assert.Contains("Status=400", (await admin.GetAsync("/DocBanner/DeleteDocBanner")).Location());
        }

        [Fact]
        public async Task Committee_member_is_added_edited_and_deleted_and_counted_on_the_dashboard()
        {
            var admin = await app.Admin();
            // Parses the committee count shown on the dashboard. The test compares against the
            // count before adding, so members left by other tests do not matter.
            int Count(string page) => int.Parse(Regex.Match(page, @"Commitees: (\d+)").Groups[1].Value);
            var before = Count(await admin.Page("/Dashboard/Index"));
            await admin.Post("/Commitee/Add", ("MemberName", "Rosa"), ("Designation", "Chair"), ("PhoneNumber", "0991"));
            // "/" shows the same dashboard count as "/Dashboard/Index".
            Assert.Equal(before + 1, Count(await admin.Page("/")));
            var id = (await admin.Page("/Commitee/List")).IdAfter("DeleteCommitee?cId=");
            Assert.Contains("Rosa", await admin.Page("/Commitee/Add?cId=" + id));
            // Posting with an Id edits that member instead of adding a new one.
            await admin.Post("/Commitee/Add", ("Id", id), ("MemberName", "Rosa"), ("Designation", "Treasurer"), ("PhoneNumber", "0991"));
            Assert.Contains("Treasurer", await admin.Page("/Commitee/List"));
            Assert.Contains("deleted", (await admin.GetAsync("/Commitee/DeleteCommitee?cId=" + id)).Location());
            Assert.DoesNotContain("Rosa", await admin.Page("/Commitee/List"));
            // Deleting with no id just returns to the list.
            Assert.Contains("/Commitee/List", (await admin.GetAsync("/Commitee/DeleteCommitee")).Location());
        }

        [Fact]
        public async Task Checkpoint_is_added_with_a_qr_code_its_log_filtered_and_deleted()
        {
            var admin = await app.Admin();
            Assert.Contains("Checkpoint saved", (await admin.Post("/Checkpoint/Add", ("checkpointCode", "GT1"), ("checkpointName", "Gate"), ("BuildingCode", "TORA"), ("Type", "1"), ("Facing", "2"))).Location());
            var list = await admin.Page("/Checkpoint/List");
            // Type 1 and Facing 2 are rendered as adjacent cells in that order.
            Assert.Contains("<td>1</td><td>2</td>", list);
            var id = Guid.Parse(list.IdAfter("DeleteCheckpoint?cId="));
            var qr = await admin.GetAsync("/Checkpoint/GetQrcodeById?id=" + id);
            Assert.Equal("image/png", qr.Content.Headers.ContentType?.MediaType);
            var guard = Guid.NewGuid();
            // A check log is written directly for this checkpoint, since no page records one. The
            // May date sets up the window test below.
            Store(new CheckLog { Id = Guid.NewGuid(), CheckpointId = id, GuardUserId = guard, CheckedOn = new DateTime(2026, 5, 5) });
            Assert.Contains(guard.ToString(), await admin.Page($"/Checkpoint/CheckList?byFilter=true&FromDate=2026-05-01&ToDate=2026-05-31&CheckpointId={id}"));
            Assert.DoesNotContain(guard.ToString(), await admin.Page($"/Checkpoint/CheckList?byFilter=true&FromDate=2026-06-01&ToDate=2026-06-30&CheckpointId={id}"));
            Assert.Contains("Checkpoint deleted", (await admin.GetAsync("/Checkpoint/DeleteCheckpoint?cId=" + id)).Location());
            // After deletion the QR code route redirects with status 404.
            Assert.Contains("Status=404", (await admin.GetAsync("/Checkpoint/GetQrcodeById?id=" + id)).Location());
        }

        [Fact]
        public async Task Complaint_is_filed_with_a_document_filtered_and_deleted()
        {
            var admin = await app.Admin();
            // The complaint's unit field is named UnitName here, while the list filter below uses
            // Unit.
            var saved = await admin.PostFile("/Complaint/Add", "DocumentFile", "leaking pipe", ("Building", Building), ("UnitName", Unit), ("Title", "Leak"), ("Description", "Kitchen"));
            Assert.Contains("Complaint saved", saved.Location());
            var list = await admin.Page("/Complaint/List");
            var id = list.IdAfter("DeleteComplaint?cId=");
            Assert.Equal("leaking pipe", await admin.Page("/Complaint/GetDocumentById?id=" + id));
            // The AJAX endpoint lists the units of the posted building, so the seeded unit id
            // appears in its response.
            Assert.Contains(Unit, await (await admin.Post("/Complaint/AjaxMethod", ("buildingId", Building))).Content.ReadAsStringAsync());
            // A blank building id returns a "Building Not Selected" message instead of a list.
            Assert.Contains("Building Not Selected", await (await admin.Post("/Complaint/AjaxMethod", ("buildingId", " "))).Content.ReadAsStringAsync());
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            // The complaint was created just now, so a window of today's date includes it.
            var filter = $"/Complaint/List?byFilter=true&FromDate={today}&ToDate={today}&Building={Building}&Unit=";
            Assert.Contains(id, await admin.Page(filter + Unit));
            // A random unit id filters the complaint out.
            Assert.DoesNotContain(id, await admin.Page(filter + Guid.NewGuid()));
            Assert.Contains("Complaint deleted", (await admin.GetAsync("/Complaint/DeleteComplaint?cId=" + id)).Location());
            Assert.DoesNotContain(id, await admin.Page("/Complaint/List"));
        }
    }
}
