/*
 * Drives the app's admin pages over HTTP to check create, edit, list, filter and delete flows for
 * facilities, residences, reservations, slots, service providers and inquiries. Each test signs in
 * through the shared fixture, posts form fields or files, then reads the list page back to find
 * the new record's id from its delete link. That id feeds later edit, lookup and delete requests.
 * Some tests repeat a request after deletion to check the not-found reply.
 */
using Xunit;

namespace RMS.Tests
{
    /// <summary>Facilities, residences, management, slots, service providers and inquiries, served by the app's own services.</summary>
    [Collection("app")]
    public class ServiceGroupTests
    {
        /// <summary>
        /// The collection attribute makes xUnit hand every test in the class one shared fixture, so
        /// records made by one test can still appear in another test's list pages.
        /// </summary>
        readonly AppFixture app;
        public ServiceGroupTests(AppFixture app) => this.app = app;

        [Fact]
        public async Task Facility_is_added_edited_and_deleted_once()
        {
            var admin = await app.Admin();
            Assert.EndsWith("/Facility/List", (await admin.Post("/Facility/Add", ("Name", "Pool"), ("Description", "Outdoor"), ("Capacity", "20"))).Location());
            // The id is read from the list markup, with the delete link's query key as the marker,
            // so edit and delete requests target the record just posted.
            var id = (await admin.Page("/Facility/List")).IdAfter("DeleteFacility?fId=");
            Assert.Contains("Outdoor", await admin.Page("/Facility/Add?fId=" + id));
            // Posting again with an Id field edits the existing facility instead of adding a new
            // one, which the list then shows as the new description.
            await admin.Post("/Facility/Add", ("Id", id), ("Name", "Pool"), ("Description", "Heated"), ("Capacity", "20"));
            Assert.Contains("Heated", await admin.Page("/Facility/List"));
            Assert.Contains("Successfully", (await admin.GetAsync("/Facility/DeleteFacility?fId=" + id)).Location());
            // Repeating the delete must redirect with the not-found message, so a facility is
            // deleted only once.
            Assert.Contains("Facility not found", (await admin.GetAsync("/Facility/DeleteFacility?fId=" + id)).Location());
        }

        [Fact]
        public async Task Residence_is_added_filtered_parked_coded_and_deleted()
        {
            var admin = await app.Admin();
            // The residence is posted as a file upload, and that document text is expected back
            // unchanged from GetDocumentById.
            await admin.PostFile("/Residence/Add", "DocumentFile", "deed of Sol", ("ResidenceName", "Sol"), ("ResidenceAddress", "Av 1"), ("City", "Quito"), ("Area", "Norte"),
                ("Code", "SOL1"), ("Floor", "3"), ("ParkingSlot", "P7"));
            var list = await admin.Page("/Residence/List?city=Quito");
            Assert.Contains("Sol", list);
            Assert.Contains("name=\"Condition.floor\"", list);
            // Checks that the add form has a water checkbox whose label paragraph follows the
            // input tag, allowing whitespace between them.
            Assert.Matches("name=\"building_water\"[^>]*>\\s*<p>Water</p>", await admin.Page("/Residence/Add"));
            // Filtering by another city must hide the Quito residence, shown by its address being
            // absent.
            Assert.DoesNotContain("Av 1", await admin.Page("/Residence/List?city=Cuenca"));
            Assert.Contains("P7 Sol", await admin.Page("/Residence/ParkingList"));
            var id = list.IdAfter("Add?resId=");
            Assert.Contains("data:image/jpeg;base64,", await admin.Page("/Residence/GetQrcodeById?id=" + id));
            Assert.Equal("deed of Sol", await admin.Page("/Residence/GetDocumentById?id=" + id));
            Assert.Contains("Successfully", (await admin.GetAsync("/Residence/DeleteResidence?resId=" + id)).Location());
            // Once the residence is deleted, the QR lookup for its id returns a Not Found page and
            // no image.
            Assert.Contains("Not Found", await admin.Page("/Residence/GetQrcodeById?id=" + id));
        }

        [Fact]
        public async Task Management_reservation_is_added_at_a_table_and_deleted()
        {
            var admin = await app.Admin();
            Assert.Contains("Table", await admin.Page("/Management/Add"));
            await admin.Post("/Management/Add", ("ClientName", "Bob"), ("DateTimeReservation", "2026-12-31T20:00"), ("PartySize", "4"), ("TablesId", "2"));
            var id = (await admin.Page("/Management/List")).IdAfter("DeleteManagement?mId=");
            Assert.Contains("Bob", await admin.Page("/Management/Add?mId=" + id));
            // A reservation posted without a document is expected to get a JSON reply with success
            // false.
            Assert.Contains("\"success\":false", await admin.Page("/Management/GetDocumentById?id=" + id));
            await admin.GetAsync("/Management/DeleteManagement?mId=" + id);
            Assert.DoesNotContain("Bob", await admin.Page("/Management/List"));
        }

        [Fact]
        public async Task Slot_needs_a_facility_then_a_provider_and_is_deleted()
        {
            var admin = await app.Admin();
            await admin.Post("/Facility/Add", ("Name", "Gym"), ("Capacity", "5"));
            var facility = (await admin.Page("/Facility/List")).IdAfter("DeleteFacility?fId=");
            await admin.PostFile("/ServiceProvider/Add", "ProviderImage[0].ImageFile", "logo", ("Name", "FitCo"));
            var provider = (await admin.Page("/ServiceProvider/List")).IdAfter("DeleteServiceProvider?sId=");
            (string, string)[] times = { ("StartTime", "2026-12-30T10:00"), ("EndTime", "2026-12-30T11:00") };
            // Posting only the times must fail validation on FacilityId, with that exact message
            // text in the form.
            var none = await (await admin.Post("/Slot/Add", times)).Content.ReadAsStringAsync();
            Assert.Contains("data-valmsg-for=\"FacilityId\" data-valmsg-replace=\"true\">This is Rquired Field", none);
            // With a facility added but no provider, validation moves on to ServiceProviderId.
            var noProvider = await (await admin.Post("/Slot/Add", times.Append(("FacilityId", facility)).ToArray())).Content.ReadAsStringAsync();
            Assert.Contains("data-valmsg-for=\"ServiceProviderId\" data-valmsg-replace=\"true\">This is Rquired Field", noProvider);
            // Only when both ids are present does the slot save and redirect to the list.
            Assert.EndsWith("/Slot/List", (await admin.Post("/Slot/Add", times.Append(("FacilityId", facility)).Append(("ServiceProviderId", provider)).ToArray())).Location());
            var slot = (await admin.Page("/Slot/List")).IdAfter("DeleteSlot?sId=");
            Assert.Contains("Successfully", (await admin.GetAsync("/Slot/DeleteSlot?sId=" + slot)).Location());
            Assert.Contains("Slot not found", (await admin.GetAsync("/Slot/DeleteSlot?sId=" + slot)).Location());
        }

        [Fact]
        public async Task Service_provider_is_added_and_deleted()
        {
            var admin = await app.Admin();
            Assert.Contains("name=\"ProviderImage[0].ImageFile\"", await admin.Page("/ServiceProvider/Add"));
            await admin.PostFile("/ServiceProvider/Add", "ProviderImage[0].ImageFile", "logo", ("Name", "CleanCo"));
            var list = await admin.Page("/ServiceProvider/List");
            Assert.Contains("CleanCo", list);
            // Cutting the list at the CleanCo entry makes the id search skip providers listed
            // before it, such as one left by the slot test through the shared fixture.
            var id = list.Substring(list.IndexOf("CleanCo")).IdAfter("DeleteServiceProvider?sId=");
            await admin.GetAsync("/ServiceProvider/DeleteServiceProvider?sId=" + id);
            Assert.DoesNotContain("CleanCo", await admin.Page("/ServiceProvider/List"));
        }

        [Fact]
        public async Task Inquiry_is_added_edited_and_deleted()
        {
            var admin = await app.Admin();
            await admin.Post("/Inquiry/Add", ("Name", "Ana"), ("Email", "ana@rms.local"), ("Subject", "Parking"), ("Message", "Is there space?"));
            var id = (await admin.Page("/Inquiry/List")).IdAfter("DeleteInquiry?cId=");
            await admin.Post("/Inquiry/Add", ("Id", id), ("Name", "Ana"), ("Email", "ana@rms.local"), ("Subject", "Parking spot"), ("Message", "Is there space?"));
            Assert.Contains("Parking spot", await admin.Page("/Inquiry/Add?cId=" + id));
            await admin.GetAsync("/Inquiry/DeleteInquiry?cId=" + id);
            // The check for "Parking" also covers the edited subject "Parking spot", so neither
            // version of the inquiry may remain.
            Assert.DoesNotContain("Parking", await admin.Page("/Inquiry/List"));
        }
    }
}
