using Newtonsoft.Json;
using RMS.Utility.Constants;

namespace JalneniaWeb.Utils
{
    public static class Miscellaneous
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>Asks the REST API whether the mail belongs to a resident (a user who is not an administrator).</summary>
        public static bool CheckResidentUser(string email)
        {
            var response = client.GetAsync(UserConstants.UserApiUrl.TrimEnd('/') + "/user/resident/" + Uri.EscapeDataString(email ?? "")).Result;
            return response.IsSuccessStatusCode && JsonConvert.DeserializeObject<bool>(response.Content.ReadAsStringAsync().Result);
        }
    }
}
