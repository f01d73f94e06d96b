/*
 * Generic Entity Framework Core data access over ApplicationDbContext: entities are looked up by
 * primary key with FindAsync, and every save or delete is committed at once with SaveChangesAsync.
 */
using Microsoft.EntityFrameworkCore;

namespace RMS.Utility.Interface
{
    public interface IRepository<T> where T : class
    {
        Task<List<T>> GetAllAsync();
        Task<T> GetAsync(object id);
        Task SaveAsync(T entity, bool isNew);
        Task<bool> DeleteAsync(object id);
    }

    public class Repository<T> : IRepository<T> where T : class
    {
        readonly ApplicationDbContext db;

        public Repository(ApplicationDbContext db) => this.db = db;

        /// <summary>
        /// Entities from this list are not tracked, so edits to them reach the database only when
        /// passed back to SaveAsync with isNew false.
        /// </summary>
        public Task<List<T>> GetAllAsync() => db.Set<T>().AsNoTracking().ToListAsync();

        public async Task<T> GetAsync(object id) => await db.Set<T>().FindAsync(id);

        public async Task SaveAsync(T entity, bool isNew)
        {
            if (isNew) db.Add(entity); else db.Update(entity);
            await db.SaveChangesAsync();
        }

        public async Task<bool> DeleteAsync(object id)
        {
            var entity = await db.Set<T>().FindAsync(id);
            // An unknown key returns false and the database is not written.
            if (entity == null) return false;
            db.Remove(entity);
            await db.SaveChangesAsync();
            return true;
        }
    }
}
