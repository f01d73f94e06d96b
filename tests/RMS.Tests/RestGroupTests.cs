/*
 * Covers visitors, technicians, units and users through HTTP on the shared fixture, using records
 * the backend is seeded with and records the tests create. Each test reads ids from the app's own
 * pages and checks list filters by date, status, building and unit. For visitors and users, a
 * plain GET to the delete address leaves the record, and only the list page's token-bearing form
 * removes it.
 */
using Xunit;
using static RMS.Tests.AppFixture;

namespace RMS.Tests
{
    /// <summary>Visitors, technicians, units and users, which reach the backend's REST API.</summary>
    [Collection("app")]
    public class RestGroupTests
    {
        readonly AppFixture app;
        public RestGroupTests(AppFixture app) => this.app = app;

        [Fact]
        public async Task Visitors_are_filtered_by_date_and_unit_and_deleted()
        {
            var admin = await app.Admin();
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            // The seeded visitor is dated today, so a one-day window of today finds it.
            var filter = $"/Visitor/List?byFilter=true&FromDate={today}&ToDate={today}&Building={Building}&Unit=";
            Assert.Contains("Ana Vera", await admin.Page(filter + Unit));
            Assert.DoesNotContain("Ana Vera", await admin.Page(filter + Guid.NewGuid()));
            // Leaving out the unit, and below also the building, still includes the visitor, so
            // both filters are optional.
            Assert.Contains("Ana Vera", await admin.Page($"/Visitor/List?byFilter=true&FromDate={today}&ToDate={today}&Building={Building}"));
            Assert.Contains("Ana Vera", await admin.Page($"/Visitor/List?byFilter=true&FromDate={today}&ToDate={today}"));
            // The AJAX response is JSON whose unit objects carry a unitNumber property.
            Assert.Contains("\"unitNumber\"", await (await admin.Post("/Visitor/AjaxMethod", ("buildingId", Building))).Content.ReadAsStringAsync());
            var list = await admin.Page("/Visitor/List");
            var id = list.IdAfter("DeleteVisitor?vId=");
            // A GET to the delete address leaves the visitor listed.
            await admin.GetAsync("/Visitor/DeleteVisitor?vId=" + id);
            Assert.Contains("Ana Vera", await admin.Page("/Visitor/List"));
            // The form post from the earlier page, carrying its antiforgery token, removes the
            // visitor.
            await admin.Submit(list, "/Visitor/DeleteVisitor?vId=" + id);
            Assert.DoesNotContain("Ana Vera", await admin.Page("/Visitor/List"));
        }

        [Fact]
        public async Task Technician_is_added_filtered_and_deleted_and_its_documents_served()
        {
            var admin = await app.Admin();
            var saved = await admin.Post("/Technician/Add", ("Fname", "Tom"), ("Lname", "Fix"), ("BirthDate", "1990-01-01"), ("Gender", "1"),
                ("Nacionality", "EC"), ("phoneNumber1", "0999"), ("email", "tom@rms.local"), ("Address", "Main"), ("TechStatus", "1"));
            Assert.Contains("Technician added", saved.Location());
            Assert.Contains("Tom Fix", await admin.Page("/Technician/List"));
            await admin.Post("/Technician/Add", ("Fname", "Tom"), ("Lname", "Fix"), ("BirthDate", "1991-01-01"), ("Gender", "1"),
                ("Nacionality", "EC"), ("phoneNumber1", "0998"), ("email", "tom2@rms.local"), ("Address", "Side"), ("TechStatus", "1"));
            // A second add with the same first and last name still leaves a single row with that
            // name.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(await admin.Page("/Technician/List"), "<td>Tom Fix</td>"));
            var today = DateTime.Today.ToString("yyyy-MM-dd");
            // TechStatus 1 counts as "Active" in the filter, and the technician was created today.
            Assert.Contains("Tom Fix", await admin.Page($"/Technician/List?byFilter=true&FromDate={today}&ToDate={today}&TechStatus=Active"));
            Assert.DoesNotContain("Tom Fix", await admin.Page($"/Technician/List?byFilter=true&FromDate={today}&ToDate={today}&TechStatus=Inactive"));
            // A post missing most fields redirects with the Spanish required-field message in the
            // query string.
            Assert.Contains("Este campo es requerido", (await admin.Post("/Technician/Add", ("Fname", "X"))).Location());

            // A technician and one of its documents that the backend is seeded with.
            const string seeded = "44444444-4444-4444-4444-444444444444", document = "55555555-5555-5555-5555-555555555555";
            Assert.Contains("licence.txt", await admin.Page("/Technician/Add?tId=" + seeded));
            Assert.StartsWith("Electrician licence", await admin.Page("/Technician/GetDocumentById?id=" + document));
            // ViewDocument returns JSON metadata, including the content type, rather than the file
            // itself.
            Assert.Contains("\"contentType\":\"text/plain\"", await admin.Page("/Technician/ViewDocument?id=" + document));
            // Technician documents and technicians are deleted by a plain GET, unlike visitors and
            // users.
            await admin.GetAsync($"/Technician/DeleteTechnicianDocument?tdId={document}&tId={seeded}");
            Assert.DoesNotContain("licence.txt", await admin.Page("/Technician/Add?tId=" + seeded));
            await admin.GetAsync("/Technician/DeleteTechnician?tId=" + seeded);
            Assert.DoesNotContain("Luis Mora", await admin.Page("/Technician/List"));
        }

        [Fact]
        public async Task Units_are_added_edited_documented_and_deleted()
        {
            var admin = await app.Admin();
            await admin.Post("/Building/Add", ("bName", "Torre Unidades"), ("bCode", "TUNI"));
            var buildings = await admin.Page("/Building/List");
            // The page is cut at the new building's code so the first "bId=" after it belongs to
            // that building.
            var building = buildings.Substring(buildings.IndexOf("TUNI")).IdAfter("bId=");
            // Three Units fields are posted and the blank one is skipped, giving the "2 units
            // added" message. The redirect carries the building id as rId.
            var added = await admin.Post("/Unit/View", ("BuildingId", building), ("ResidenceId", building), ("Units", "501"), ("Units", "502"), ("Units", ""));
            Assert.Contains("2 units added", added.Location());
            Assert.Contains("rId=" + building, added.Location());
            // Without a building the add redirects with the "Selecciona un edificio" message.
            Assert.Contains("Selecciona un edificio", (await admin.Post("/Unit/View", ("Units", "9"))).Location());
            var units = await admin.Page("/Unit/View?rId=" + building);
            // Takes the first unit's delete link on the building page.
            var unit = units.IdAfter("DeleteUnit?uId=");
            var edited = await admin.Post("/Unit/Edit", ("Id", unit), ("BuildingId", building), ("UnitNumber", "501B"), ("SquareFeet", "80"), ("UnitStatus", "1"));
            Assert.Contains("rId=" + building, edited.Location());
            Assert.Contains("501B", await admin.Page("/Unit/List"));
            // ViewUnit takes the unit's id in a parameter named bId.
            Assert.Contains("501B", await admin.Page("/Unit/ViewUnit?bId=" + unit));
            // The building view lists a document named after the building code.
            Assert.Contains("TUNI.txt", await admin.Page("/Unit/ViewBuilding?rId=" + building));
            await admin.GetAsync($"/Unit/DeleteUnit?uId={unit}&bId={building}");
            Assert.DoesNotContain("501B", await admin.Page("/Unit/View?rId=" + building));
            // DeleteAllUnit removes the building's remaining units, here 502.
            await admin.Post("/Unit/DeleteAllUnit", ("bId", building), ("rId", building));
            Assert.DoesNotContain("502", await admin.Page("/Unit/View?rId=" + building));
        }

        [Fact]
        public async Task User_is_added_edited_listed_and_deleted()
        {
            var admin = await app.Admin();
            // Page asserts a 200, so this checks that a signed-in admin can call the token refresh
            // route.
            await admin.Page("/Authentication/RefreshToken");
            var saved = await admin.Post("/User/Add", ("UserName", "jdoe"), ("Password", "secret1"), ("Email", "jdoe@rms.local"), ("Fname", "John"),
                ("Lname", "Doe"), ("phoneNumber1", "+593991112222"), ("phoneNumber2", "+593993334444"), ("Address", "Street 1"));
            Assert.Contains("User added", saved.Location());
            var id = (await admin.Page("/User/List")).IdAfter("DeleteUser?id=");
            Assert.Contains("jdoe@rms.local", await admin.Page("/User/Add?uId=" + id));
            // Posting with an Id updates the user; the changed first name shows in the list.
            await admin.Post("/User/Add", ("Id", id), ("UserName", "jdoe"), ("Password", "secret1"), ("Email", "jdoe@rms.local"), ("Fname", "Johnny"),
                ("Lname", "Doe"), ("phoneNumber1", "+593991112222"), ("phoneNumber2", "+593993334444"), ("Address", "Street 1"));
            Assert.Contains("Johnny Doe", await admin.Page("/User/List"));
            // The page is kept so its antiforgery token can be submitted after the GET attempt
            // below.
            var list = await admin.Page("/User/List");
            await admin.GetAsync("/User/DeleteUser?id=" + id);
            // The GET delete leaves the user in place.
            Assert.Contains("Johnny", await admin.Page("/User/List"));
            await admin.Submit(list, "/User/DeleteUser?id=" + id);
            // Only the token-bearing form post removes the user.
            Assert.DoesNotContain("Johnny", await admin.Page("/User/List"));
        }
    }
}
