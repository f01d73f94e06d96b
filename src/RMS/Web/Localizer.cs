using Newtonsoft.Json;

namespace RMS.Web
{
    /// <summary>Page texts by key, from Resources/translations.json; a key with no text shows as itself.</summary>
    public static class Localizer
    {
        static readonly Dictionary<string, string> texts = JsonConvert.DeserializeObject<Dictionary<string, string>>(
            File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "translations.json")));

        public static string GetTranslation(string key) => texts.TryGetValue(key, out var text) ? text : key;
    }
}
