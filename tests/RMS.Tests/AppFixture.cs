/*
 * Runs the web app in memory against a backend started as a separate `dotnet` process, with both
 * using ports, a Sqlite file and a mail folder chosen for this fixture. xUnit calls
 * InitializeAsync before any test in the "app" collection: it launches the backend and waits until
 * its API port accepts connections. The host is built on first use of a client or of Services, and
 * ConfigureWebHost then points the app's gRPC, REST and database settings at those values. The
 * Http extensions give tests form posts, page reads and redirect inspection, since clients do not
 * follow redirects.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace RMS.Tests
{
    /// <summary>The web app over a fresh Sqlite file, talking to the backend stand-in started as its own process.</summary>
    public class AppFixture : WebApplicationFactory<Program>, IAsyncLifetime
    {
        /// <summary>The building and unit the backend stand-in is seeded with.</summary>
        public const string Building = "22222222-2222-2222-2222-222222222222", Unit = "33333333-3333-3333-3333-333333333333";
        /// <summary>
        /// One new temporary folder per fixture holds the Sqlite database and the backend's mail
        /// folder, so runs start from empty files.
        /// </summary>
        readonly string dir = Directory.CreateTempSubdirectory("rms-tests").FullName;
        /// <summary>
        /// Both ports are picked when the fixture is constructed, so the backend's arguments and
        /// ConfigureWebHost see the same values.
        /// </summary>
        readonly int grpcPort = FreePort(), apiPort = FreePort();
        Process backend;

        /// <summary>
        /// Passed to the backend as --MailFolder; tests read sent mail by listing and reading the
        /// files in this folder.
        /// </summary>
        public string MailFolder => Path.Combine(dir, "mail");

        static int FreePort()
        {
            // Port 0 makes the OS pick an unused loopback port, which is read back and then
            // released so another process can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public async Task InitializeAsync()
        {
            // Walks up from the test binaries until the folder holding RMS.sln is found, which is
            // the solution root.
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "RMS.sln"))) root = Path.GetDirectoryName(root);
            // The build configuration is the parent of the output folder. For example,
            // ".../bin/Debug/net10.0/" trimmed becomes ".../bin/Debug/net10.0", whose parent name
            // is "Debug".
            var config = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
            // Expects the backend to be built with the same configuration as the tests, under the
            // solution's stubs folder.
            var dll = Path.Combine(root, "stubs", "RMS.Backend", "bin", config, "net10.0", "RMS.Backend.dll");
            backend = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --GrpcPort={grpcPort} --ApiPort={apiPort} --MailFolder=\"{MailFolder}\"")
            { RedirectStandardOutput = true, RedirectStandardError = true });
            // Standard output is drained asynchronously with an empty handler, so the backend's
            // writes are read off the redirected stream.
            backend.OutputDataReceived += (_, _) => { };
            backend.BeginOutputReadLine();
            // Polls the API port every 200 ms. The exception filter lets attempts 0 to 99 retry,
            // so the 101st failed connect throws and fails initialization after about 20 seconds
            // of waiting. Only the API port is probed, not the gRPC port.
            for (var i = 0; ; i++)
            {
                try { using var tcp = new TcpClient(); await tcp.ConnectAsync(IPAddress.Loopback, apiPort); break; }
                catch (SocketException) when (i < 100) { await Task.Delay(200); }
            }
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // These settings override the app's configuration, so its gRPC and REST clients reach
            // the backend process and its data goes to this fixture's Sqlite file.
            builder.UseSetting("Grpc:Address", $"http://localhost:{grpcPort}");
            builder.UseSetting("Api:BaseUrl", $"http://localhost:{apiPort}/api");
            builder.UseSetting("ConnectionStrings:DefaultConnection", $"Data Source={Path.Combine(dir, "rms.db")}");
        }

        /// <summary>A client that keeps cookies and does not follow redirects.</summary>
        public HttpClient Browser() => CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });

        /// <summary>A browser signed in as the seeded administrator.</summary>
        public async Task<HttpClient> Admin()
        {
            var client = Browser();
            // The redirect to "/" is the sign-in success signal. Any other answer fails the
            // calling test here, before it uses the client.
            var res = await client.Post("/Authentication/SignIn", ("UserName", "admin"), ("Password", "admin123"));
            Assert.Equal("/", res.Headers.Location?.OriginalString);
            return client;
        }

        async Task IAsyncLifetime.DisposeAsync()
        {
            // The null check covers a failed start. Passing true kills the whole process tree, and
            // it happens before the in-memory host is disposed.
            backend?.Kill(true);
            await base.DisposeAsync();
        }
    }

    /// <summary>
    /// Every class marked [Collection("app")] shares one AppFixture instance and runs one at a
    /// time. Database rows, backend data and mail files therefore persist across all their tests.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    public static class Http
    {
        /// <summary>
        /// Tuples become form fields in order and duplicate keys are kept, which lets a test post
        /// one field several times.
        /// </summary>
        public static Task<HttpResponseMessage> Post(this HttpClient client, string url, params (string Key, string Value)[] form) =>
            client.PostAsync(url, new FormUrlEncodedContent(form.Select(f => new KeyValuePair<string, string>(f.Key, f.Value))));

        /// <summary>
        /// Builds a multipart form with the given text fields plus one text/plain file part named
        /// note.txt, holding the UTF-8 bytes of text under the field fileField.
        /// </summary>
        public static Task<HttpResponseMessage> PostFile(this HttpClient client, string url, string fileField, string text, params (string Key, string Value)[] form)
        {
            var content = new MultipartFormDataContent();
            foreach (var (key, value) in form) content.Add(new StringContent(value), key);
            var file = new ByteArrayContent(System.Text.Encoding.UTF8.GetBytes(text));
            file.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("text/plain");
            content.Add(file, fileField, "note.txt");
            return client.PostAsync(url, content);
        }

        /// <summary>The page's body, after checking that it answered 200.</summary>
        public static async Task<string> Page(this HttpClient client, string url)
        {
            // Because redirects are not followed, a page that redirects, for example to sign-in,
            // fails this 200 check.
            var res = await client.GetAsync(url);
            Assert.Equal(HttpStatusCode.OK, res.StatusCode);
            return await res.Content.ReadAsStringAsync();
        }

        /// <summary>Submits the page's form that posts to the given address, with the page's antiforgery token.</summary>
        public static Task<HttpResponseMessage> Submit(this HttpClient client, string page, string action)
        {
            // The action is escaped so characters such as '?' match literally. The lazy match
            // takes the first antiforgery input after that form's opening tag, and since '.' does
            // not cross newlines, both must sit on one line of the page.
            var form = System.Text.RegularExpressions.Regex.Match(page, "action=\"" + System.Text.RegularExpressions.Regex.Escape(action)
                + "\">.*?name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"");
            Assert.True(form.Success, "no form for " + action);
            // Only the token is posted. The action address already carries the record id in its
            // query string.
            return client.Post(action, ("__RequestVerificationToken", form.Groups[1].Value));
        }

        /// <summary>
        /// Unescaping lets tests search for plain text such as "Wrong user name or password" in
        /// redirect query strings. A missing header gives "", so Contains checks fail instead of
        /// throwing.
        /// </summary>
        public static string Location(this HttpResponseMessage res) => Uri.UnescapeDataString(res.Headers.Location?.OriginalString ?? "");

        /// <summary>The first id that follows the given text in a page, e.g. "DeleteSlot?sId=".</summary>
        public static string IdAfter(this string page, string marker) =>
            System.Text.RegularExpressions.Regex.Match(page, System.Text.RegularExpressions.Regex.Escape(marker) + "([0-9a-fA-F-]{36})").Groups[1].Value;
    }
}
