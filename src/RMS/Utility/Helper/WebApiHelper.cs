using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using RMS.Utility.Constants;

namespace RMS.Utility.Helper
{
    /// <summary>Calls the REST API at UserConstants.UserApiUrl with the signed-in user's token.</summary>
    public static class WebApiHelper
    {
        static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// Each {name} in url is filled from the property of body with that name. Without a body
        /// the call is a GET; with one it is a POST of the body as JSON.
        /// </summary>
        public static async Task<HttpResponseMessage> PrepApiCall(string url, HttpRequest request, object body = null)
        {
            if (body != null)
            {
                var values = body.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(body), StringComparer.OrdinalIgnoreCase);
                url = Regex.Replace(url, @"\{(\w+)\}", m => values.TryGetValue(m.Groups[1].Value, out var v)
                    ? Uri.EscapeDataString(v is DateTime d ? d.ToString("yyyy-MM-dd") : v?.ToString() ?? "") : m.Value);
            }
            var message = new HttpRequestMessage(body == null ? HttpMethod.Get : HttpMethod.Post, UserConstants.UserApiUrl.TrimEnd('/') + "/" + url);
            if (body != null)
                message.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            var token = request?.HttpContext.Session.GetString("JsonToken");
            if (!string.IsNullOrEmpty(token))
                message.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            return await client.SendAsync(message);
        }

        /// <summary>Turns a document the API sent ({fileName, contentType, content}) into a data URL a page can show.</summary>
        public static Task<object> GetFileResult(dynamic res)
        {
            string contentType = res.contentType;
            string content = res.content;
            return Task.FromResult<object>(new { fileName = (string)res.fileName, contentType, url = $"data:{contentType};base64,{content}" });
        }
    }
}
