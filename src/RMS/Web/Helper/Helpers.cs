/*
 * Static helpers for the web app: a gRPC channel built once and shared by every caller, Base64
 * password encoding, a process-wide memory cache, a mail poster to the REST API and fixed lists
 * for dropdowns.
 */
using System.Text;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.Caching.Memory;
using Newtonsoft.Json;
using RMS.Utility.Constants;
using RMS.Utility.Models;

namespace RMS.Web.Helper
{
    public static class ServiceHelper
    {
        static GrpcChannel channel;

        /// <summary>Address of the gRPC backend, read from appsettings.json ("Grpc:Address") at start.</summary>
        public static string Address { get; set; }

        /// <summary>
        /// Built on first use from Address, so Address must be set before that; changing Address
        /// later does not affect the channel already built.
        /// </summary>
        public static GrpcChannel GrpcChannel => channel ??= GrpcChannel.ForAddress(Address);
    }

    public static class PasswordHelper
    {
        /// <summary>
        /// Base64 of the UTF-8 bytes, a reversible encoding; null gives "". Example: "abc" gives
        /// "YWJj".
        /// </summary>
        public static string EncodePasswordBase64(string password)
            => Convert.ToBase64String(Encoding.UTF8.GetBytes(password ?? ""));
    }

    public static class CacheHelper
    {
        public static IMemoryCache Cache { get; set; } = new MemoryCache(new MemoryCacheOptions());

        /// <summary>
        /// True for a key stored with a null value as well.
        /// </summary>
        public static bool Contains(string key) => Cache.TryGetValue(key, out _);

        public static T Get<T>(string key) => Cache.Get<T>(key);

        /// <summary>
        /// No expiry is set, so an entry stays until it is overwritten or the cache is replaced.
        /// </summary>
        public static void Set<T>(string key, T value) => Cache.Set(key, value);
    }

    /// <summary>Hands mails to the backend's mail endpoint.</summary>
    public class EmailHelper
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Email x and key k give "ActivateAccount:x:k".
        /// </summary>
        public static string CacheKeyActvatedAccount(string email, string key) => $"ActivateAccount:{email}:{key}";

        public async Task<bool> PostEmailDataAsync(TemplateEmailVM templateEmailVM)
        {
            var content = new StringContent(JsonConvert.SerializeObject(templateEmailVM), Encoding.UTF8, "application/json");
            // A trailing slash is trimmed so that the path joins with one slash. A failure status
            // code returns false, but a network failure throws.
            var response = await client.PostAsync(UserConstants.UserApiUrl.TrimEnd('/') + "/email/send", content);
            return response.IsSuccessStatusCode;
        }
    }

    public class CommonList
    {
        /// <summary>Where an announcement or account applies.</summary>
        public List<LocationList> locationList() => new List<LocationList>
        {
            new LocationList { Id = 1, Name = "Area" },
            new LocationList { Id = 2, Name = "Building" },
            new LocationList { Id = 3, Name = "Unit" },
        };

        /// <summary>
        /// One item per PaymentStatus value, with the number as Value and the name as Text: 0
        /// Pending, 1 Paid, 2 Rejected.
        /// </summary>
        public List<SelectListItem> FilterstatusList() => System.Enum.GetValues<PaymentStatus>()
            .Select(s => new SelectListItem { Value = ((int)s).ToString(), Text = s.ToString() }).ToList();
    }
}
