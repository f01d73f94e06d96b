using Microsoft.AspNetCore.Http;

namespace RMS.Utility.CommonUtilities
{
    public static class Mapper
    {
        /// <summary>Copies the properties that source and target share by name and type into a new T.</summary>
        public static T Map<T>(object source, T target = null) where T : class, new()
        {
            target ??= new T();
            foreach (var to in typeof(T).GetProperties().Where(p => p.CanWrite))
            {
                var from = source.GetType().GetProperty(to.Name);
                if (from != null && to.PropertyType.IsAssignableFrom(from.PropertyType))
                    to.SetValue(target, from.GetValue(source));
            }
            return target;
        }

        public static async Task<byte[]> ReadAsync(IFormFile file)
        {
            if (file == null) return null;
            using var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            return ms.ToArray();
        }
    }
}
