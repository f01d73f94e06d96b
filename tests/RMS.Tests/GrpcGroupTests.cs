/*
 * Drives sign-in, sign-out, password reset, account activation, accounts, buildings and
 * announcements through HTTP on the shared fixture. Mail-based flows read the backend's mail files
 * to find tokens and keys. Record ids are taken from the app's own list pages. Deletes are tried
 * first as a GET and then as a form post with the page's antiforgery token.
 */
using Xunit;
using static RMS.Tests.AppFixture;

namespace RMS.Tests
{
    /// <summary>Sign-in, accounts, buildings and announcements, which reach the backend over gRPC.</summary>
    [Collection("app")]
    public class GrpcGroupTests
    {
        readonly AppFixture app;
        public GrpcGroupTests(AppFixture app) => this.app = app;

        [Fact]
        public async Task Admin_signs_in_to_the_dashboard_and_out_again()
        {
            var admin = await app.Admin();
            Assert.Contains("Welcome Super Admin", await admin.Page("/"));
            // A separate browser signs in with RememberMe, so the session cookie header can be
            // inspected without touching the admin client.
            var remembered = await app.Browser().Post("/Authentication/SignIn", ("UserName", "admin"), ("Password", "admin123"), ("RememberMe", "true"));
            // Single requires exactly one jwtToken cookie in the response, and its attributes must
            // include the HttpOnly and Secure flags, in lower case.
            var jwt = remembered.Headers.GetValues("Set-Cookie").Single(c => c.StartsWith("jwtToken="));
            Assert.Contains("httponly", jwt);
            Assert.Contains("secure", jwt);
            await admin.GetAsync("/Authentication/Logout");
            // After logout the same client is sent to sign-in when it asks for the dashboard, so
            // the session cookie no longer authenticates.
            Assert.Contains("/Authentication/SignIn", (await admin.GetAsync("/")).Location());
        }

        [Fact]
        public async Task Sign_in_refuses_a_wrong_password_and_an_empty_form_and_returns_to_the_page_asked_for()
        {
            var browser = app.Browser();
            var wrong = await browser.Post("/Authentication/SignIn", ("UserName", "admin"), ("Password", "nope"));
            // A wrong password redirects with the error in the query string rather than rendering
            // the page.
            Assert.Contains("Wrong user name or password", wrong.Location());
            var empty = await browser.Post("/Authentication/SignIn", ("UserName", ""), ("Password", ""));
            // An empty form is not redirected; the sign-in page is rendered again with the
            // validation message in the body.
            Assert.Contains("Este campo es requerido.", await empty.Content.ReadAsStringAsync());
            var signIn = (await browser.GetAsync("/Facility/List")).Location();
            // Location() unescapes the ReturnUrl, so the slash in "/Facility/List" matches
            // literally.
            Assert.Contains("/Authentication/SignIn?ReturnUrl=/Facility/List", signIn);
            await browser.Page(signIn);
            // The posted form has no ReturnUrl field, so this checks that the address asked for
            // survives from the GET of the sign-in page in this browser.
            Assert.Equal("/Facility/List", (await browser.Post("/Authentication/SignIn", ("UserName", "admin"), ("Password", "admin123"))).Location());
        }

        [Fact]
        public async Task Forgot_password_mails_a_link_that_resets_the_password_once()
        {
            var browser = app.Browser();
            var sent = await browser.Post("/Authentication/ForgotPassword", ("UserName", "admin"), ("Email", "admin@rms.local"));
            Assert.Contains("Please Check your Email", sent.Location());
            // Reads every mail file in file-name order and takes the last one addressed to the
            // given email that carries a token, then captures the word characters after "token=".
            string Token(string email) => System.Text.RegularExpressions.Regex.Match(Directory.GetFiles(app.MailFolder).Order().Select(File.ReadAllText)
                .Last(m => m.Contains("To: " + email) && m.Contains("token=")), "token=(\\w+)").Groups[1].Value;
            var token = Token("admin@rms.local");
            Assert.Contains(token, await browser.Page("/Authentication/ResetPassword?token=" + token));
            (string, string)[] form = { ("Token", token), ("IsAdmin", "true"), ("UserName", "admin"), ("Email", "admin@rms.local"), ("Password", "admin123") };
            // The same form is posted twice. The first post succeeds and the second does not, so a
            // reset token works only once.
            Assert.Contains("Password Successfully Reset", (await browser.Post("/Authentication/ResetPassword", form)).Location());
            Assert.DoesNotContain("Successfully", (await browser.Post("/Authentication/ResetPassword", form)).Location());
            // The reset above kept the same password, and this confirms the administrator can
            // still sign in.
            await app.Admin();

            // A non-administrator reset of the administrator's own token changes nothing, and says so.
            await browser.Post("/Authentication/ForgotPassword", ("UserName", "admin"), ("Email", "admin@rms.local"));
            // Takes the token from the newest mail for this address, since the earlier token is
            // already spent.
            form = new[] { ("Token", Token("admin@rms.local")), ("IsAdmin", "false"), ("UserName", "admin"), ("Email", "admin@rms.local"), ("Password", "other1") };
            Assert.Contains("Not Reset", (await browser.Post("/Authentication/ResetPassword", form)).Location());

            // The token's own account gets the new password, whatever account the form names.
            await (await app.Admin()).Post("/User/Add", ("UserName", "carl"), ("Password", "carl123"), ("Email", "carl@rms.local"), ("Fname", "Carl"),
                ("Lname", "Ruiz"), ("phoneNumber1", "+593990000003"), ("phoneNumber2", "+593990000004"), ("Address", "Street 3"));
            await browser.Post("/Authentication/ForgotPassword", ("UserName", "carl"), ("Email", "carl@rms.local"));
            form = new[] { ("Token", Token("carl@rms.local")), ("IsAdmin", "false"), ("UserName", "admin"), ("Email", "admin@rms.local"), ("Password", "carl456") };
            Assert.Contains("Successfully", (await browser.Post("/Authentication/ResetPassword", form)).Location());
            // The new password is accepted for the token's account, whose sign-in then reaches the
            // inactive-account redirect, because the user was added but never activated.
            Assert.Contains("InActiive", (await browser.Post("/Authentication/SignIn", ("UserName", "carl"), ("Password", "carl456"))).Location());
            // The form named the administrator, yet the administrator's password is unchanged.
            await app.Admin();
        }

        [Fact]
        public async Task New_user_is_inactive_until_the_mailed_link_activates_the_account()
        {
            var admin = await app.Admin();
            await admin.Post("/User/Add", ("UserName", "newbie"), ("Password", "start123"), ("Email", "newbie@rms.local"), ("Fname", "New"),
                ("Lname", "Bie"), ("phoneNumber1", "+593990000001"), ("phoneNumber2", "+593990000002"), ("Address", "Street 2"));
            var browser = app.Browser();
            (string, string)[] signIn = { ("UserName", "newbie"), ("Password", "start123") };
            // A freshly added user is refused at sign-in with the inactive message until
            // activation.
            Assert.Contains("InActiive", (await browser.Post("/Authentication/SignIn", signIn)).Location());
            // Single assumes exactly one mail mentions this address across the shared mail folder.
            var mail = Directory.GetFiles(app.MailFolder).Select(File.ReadAllText).Single(m => m.Contains("newbie@rms.local"));
            // Group 1 captures the activation key. The whole match is a relative link usable with
            // the same client.
            var link = System.Text.RegularExpressions.Regex.Match(mail, "/Authentication/ActivateAccount\\?Email=\\S+&Key=(\\w+)");
            Assert.Contains(link.Groups[1].Value, await browser.Page(link.Value));
            // A wrong key produces no redirect, unlike the success path below.
            Assert.Null((await browser.Post("/Authentication/ActivateAccount", ("Email", "newbie@rms.local"), ("Key", "wrong"))).Headers.Location);
            var activated = await browser.Post("/Authentication/ActivateAccount", ("Email", "newbie@rms.local"), ("Key", link.Groups[1].Value));
            Assert.Contains("Successfully", activated.Location());
            // Once activated, the same credentials sign in and land on the dashboard.
            Assert.Equal("/", (await browser.Post("/Authentication/SignIn", signIn)).Location());
        }

        [Fact]
        public async Task Account_is_added_listed_and_its_status_updated()
        {
            var admin = await app.Admin();
            // Building and Unit are the ids the backend is seeded with, so the account refers to
            // existing records.
            var saved = await admin.Post("/Accounts/Add", ("Building", Building), ("Unit", Unit), ("PaidAmount", "120"), ("PaidBy", "Ana"),
                ("PaymentFor", "1"), ("PaymentOn", "2026-12-20"), ("UniqueNo", "REC-77"), ("LocationId", "1"));
            Assert.Contains("Account saved", saved.Location());
            var list = await admin.Page("/Accounts/List");
            // Takes the id from the first delete link on the list.
            var id = list.IdAfter("DeleteAccounts?aId=");
            Assert.Contains("REC-77", list);
            // PaymentStatus 1 must appear under the "Paid" filter and not under "Rejected", and
            // PaymentFor 1 under "Rent", as the next two lines check.
            await admin.Post("/Accounts/Updatestatus", ("AcctId", id), ("Building", Building), ("Unit", Unit), ("PaidAmount", "120"),
                ("PaymentFor", "1"), ("UniqueNo", "REC-77"), ("PaymentStatus", "1"));
            Assert.Contains(id, await admin.Page("/Accounts/List?FromDate=2000-01-01&ToDate=2100-01-01&PaymentFor=Rent&PaymentStatus=Paid"));
            Assert.DoesNotContain(id, await admin.Page("/Accounts/List?FromDate=2000-01-01&ToDate=2100-01-01&PaymentFor=Rent&PaymentStatus=Rejected"));
            // A GET is enough to delete an account here, unlike buildings, which need a
            // token-bearing post.
            await admin.GetAsync("/Accounts/DeleteAccounts?aId=" + id);
            Assert.DoesNotContain(id, await admin.Page("/Accounts/List"));
        }

        [Fact]
        public async Task Building_is_added_listed_and_deleted()
        {
            var admin = await app.Admin();
            Assert.Contains("Building saved", (await admin.Post("/Building/Add", ("bName", "Torre Sur"), ("bCode", "TSUR"))).Location());
            var list = await admin.Page("/Building/List");
            Assert.Contains("TSUR Torre Sur", list);
            // Cutting the page at the new row makes IdAfter return this building's delete link
            // rather than an earlier row's.
            var id = list.Substring(list.IndexOf("TSUR Torre Sur")).IdAfter("DeleteBuilding?bId=");
            await admin.GetAsync("/Building/DeleteBuilding?bId=" + id);
            // A plain GET to the delete address leaves the building in place.
            Assert.Contains("TSUR", await admin.Page("/Building/List"));
            // Posting the form from the earlier list page, with its antiforgery token, is what
            // deletes it.
            Assert.Contains("Building deleted", (await admin.Submit(list, "/Building/DeleteBuilding?bId=" + id)).Location());
            Assert.DoesNotContain("TSUR", await admin.Page("/Building/List"));
        }

        [Fact]
        public async Task Announcement_is_added_with_its_document_and_deleted()
        {
            var admin = await app.Admin();
            var saved = await admin.PostFile("/Announcement/Add", "Document", "water cut notice", ("Building", Building), ("Unit", Unit),
                ("AName", "Water"), ("Title", "Water cut"), ("Description", "Tomorrow"), ("DueDate", "2026-12-31"), ("LocationId", "1"));
            Assert.Contains("Announcement saved", saved.Location());
            // A second announcement with no file is added to check that only announcements with a
            // document get a document link.
            await admin.Post("/Announcement/Add", ("Building", Building), ("Unit", Unit), ("Title", "Gas check"), ("DueDate", "2026-12-31"), ("LocationId", "1"));
            var list = await admin.Page("/Announcement/List");
            Assert.Contains("Gas check", list);
            // Exactly one document link must appear, so no other announcement with a file may
            // exist in the shared data.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(list, "GetDocumentById"));
            // The id in the document link also identifies the announcement, since it is used below
            // to delete it.
            var id = list.IdAfter("GetDocumentById?id=");
            Assert.Contains("water cut notice", await admin.Page("/Announcement/GetDocumentById?id=" + id));
            await admin.GetAsync("/Announcement/DeleteAnnouncement?aId=" + id);
            Assert.Contains("Water cut", await admin.Page("/Announcement/List"));
            Assert.Contains("Announcement deleted", (await admin.Submit(list, "/Announcement/DeleteAnnouncement?aId=" + id)).Location());
            Assert.DoesNotContain("Water cut", await admin.Page("/Announcement/List"));
        }
    }
}
