using Microsoft.AspNetCore.Http;
using RMS.Entity.Entities;
using RMS.Utility.Models;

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

        /// <summary>Keeps an uploaded file, when one was sent, as the record's document.</summary>
        public static async Task ReadDocumentAsync(IFormFile file, IDocumentEntity entity)
        {
            if (file == null) return;
            entity.Document = await ReadAsync(file);
            entity.DocumentName = file.FileName;
            entity.DocumentType = file.ContentType;
        }

        /// <summary>The record's document, or null when it has none.</summary>
        public static DocumentVM ToDocument(IDocumentEntity entity) =>
            entity?.Document == null ? null : new DocumentVM { Data = entity.Document, ContentType = entity.DocumentType, FileName = entity.DocumentName };
    }
}
