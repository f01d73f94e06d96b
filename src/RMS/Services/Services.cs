/*
 * Defines the record services the controllers use and implements them with one generic
 * CrudService, which maps between an entity and its view model by matching property names. Saving
 * reads the view model's Id through reflection. An empty or unknown Id inserts a row with a fresh
 * Guid and the current time, while a known Id overwrites the stored row but keeps its CreatedOn.
 * Subclasses override Fill to set fields the name-based copy can't, and DocumentService adds
 * storing and reading one uploaded document per record.
 */
using Microsoft.EntityFrameworkCore;
using RMS.Entity.Entities;
using RMS.Utility;
using RMS.Utility.CommonUtilities;
using RMS.Utility.Interface;
using RMS.Utility.Models;
using RMS.Utility.Models.Inquiry;

namespace RMS.Services.IServices
{
    /// <summary>List, find, add or edit (an empty Id adds), and delete records of one kind.</summary>
    public interface ICrudService<TVM>
    {
        Task<List<TVM>> GetAllAsync();
        Task<TVM> GetAsync(Guid id);
        Task SaveAsync(TVM vm);
        Task<bool> DeleteAsync(Guid id);
    }

    public interface IFacilityService : ICrudService<FacilityVM> { }
    public interface ISlotService : ICrudService<SlotVM> { }
    public interface IServiceProviderService : ICrudService<SerProviderVM> { }
    public interface IInquiryService : ICrudService<InquiryVM> { }

    public interface IResidenceService : ICrudService<ResidenceVM>
    {
        Task<DocumentVM> GetDocumentAsync(Guid id);
    }

    public interface IManagementService : ICrudService<ManagementVM>
    {
        Task<DocumentVM> GetDocumentAsync(Guid id);
        Task<List<Tables>> GetTablesAsync();
    }
}

namespace RMS.Services
{
    using RMS.Services.IServices;

    public class CrudService<TEntity, TVM> : ICrudService<TVM> where TEntity : class, new() where TVM : class, new()
    {
        protected readonly IRepository<TEntity> repository;

        public CrudService(IRepository<TEntity> repository) => this.repository = repository;

        /// <summary>
        /// The sort reads CreatedOn by reflection, so TVM must have a DateTime CreatedOn property
        /// or the sort throws. The list comes out newest first and is sorted in memory after every
        /// row is loaded.
        /// </summary>
        public async Task<List<TVM>> GetAllAsync() => (await repository.GetAllAsync()).Select(e => Mapper.Map<TVM>(e))
            .OrderByDescending(v => (DateTime)typeof(TVM).GetProperty("CreatedOn").GetValue(v)).ToList();

        public async Task<TVM> GetAsync(Guid id)
        {
            var entity = await repository.GetAsync(id);
            return entity == null ? null : Mapper.Map<TVM>(entity);
        }

        public virtual async Task SaveAsync(TVM vm)
        {
            var id = (Guid)typeof(TVM).GetProperty("Id").GetValue(vm);
            // An empty Id skips the lookup. A non-empty Id with no stored row is also treated as
            // new, and that row then gets a fresh Guid rather than the one sent.
            var entity = id == Guid.Empty ? null : await repository.GetAsync(id);
            var isNew = entity == null;
            var created = isNew ? DateTime.Now : (DateTime)typeof(TEntity).GetProperty("CreatedOn").GetValue(entity);
            // Map copies onto the loaded entity, so the view model's Id and CreatedOn land on it
            // too. The next two steps overwrite those values, which is why they come after the
            // copy.
            entity = Mapper.Map(vm, entity ?? new TEntity());
            if (isNew) typeof(TEntity).GetProperty("Id").SetValue(entity, Guid.NewGuid());
            typeof(TEntity).GetProperty("CreatedOn").SetValue(entity, created);
            // Fill runs last, so its values win over anything the copy set.
            await Fill(vm, entity);
            await repository.SaveAsync(entity, isNew);
        }

        /// <summary>Sets what the plain copy can't, such as uploaded files.</summary>
        protected virtual Task Fill(TVM vm, TEntity entity) => Task.CompletedTask;

        public Task<bool> DeleteAsync(Guid id) => repository.DeleteAsync(id);
    }

    /// <summary>A service whose records keep one uploaded document, taken from the view model's DocumentFile.</summary>
    public class DocumentService<TEntity, TVM> : CrudService<TEntity, TVM> where TEntity : class, IDocumentEntity, new() where TVM : class, IDocumentUpload, new()
    {
        public DocumentService(IRepository<TEntity> repository) : base(repository) { }

        protected override Task Fill(TVM vm, TEntity entity) => Mapper.ReadDocumentAsync(vm.DocumentFile, entity);

        public async Task<DocumentVM> GetDocumentAsync(Guid id) => Mapper.ToDocument(await repository.GetAsync(id));
    }

    public class FacilityService : CrudService<Facility, FacilityVM>, IFacilityService
    {
        public FacilityService(IRepository<Facility> repository) : base(repository) { }
    }

    public class SlotService : CrudService<Slot, SlotVM>, ISlotService
    {
        public SlotService(IRepository<Slot> repository) : base(repository) { }

        protected override Task Fill(SlotVM vm, Slot entity)
        {
            // Value throws when either id is null, so a slot cannot be saved without both.
            entity.FacilityId = vm.FacilityId.Value;
            entity.ServiceProviderId = vm.ServiceProviderId.Value;
            return Task.CompletedTask;
        }
    }

    public class ServiceProviderService : CrudService<Provider, SerProviderVM>, IServiceProviderService
    {
        public ServiceProviderService(IRepository<Provider> repository) : base(repository) { }

        protected override Task Fill(SerProviderVM vm, Provider entity)
        {
            // Only entries that carry an uploaded file are counted; for example, three entries
            // with two files give 2.
            entity.ImageCount = vm.ProviderImage.Count(i => i.ImageFile != null);
            return Task.CompletedTask;
        }
    }

    public class InquiryService : CrudService<Inquiry, InquiryVM>, IInquiryService
    {
        public InquiryService(IRepository<Inquiry> repository) : base(repository) { }
    }

    public class ResidenceService : DocumentService<Residence, ResidenceVM>, IResidenceService
    {
        public ResidenceService(IRepository<Residence> repository) : base(repository) { }
    }

    public class ManagementService : DocumentService<Management, ManagementVM>, IManagementService
    {
        readonly ApplicationDbContext db;

        public ManagementService(IRepository<Management> repository, ApplicationDbContext db) : base(repository) => this.db = db;

        /// <summary>
        /// Reads the seeded tables straight from the context ordered by Number, and projects them
        /// in the query so only Id, Number and Seats are fetched.
        /// </summary>
        public Task<List<Tables>> GetTablesAsync() => db.Tables.OrderBy(t => t.Number)
            .Select(t => new Tables { Id = t.Id, Number = t.Number, Seats = t.Seats }).ToListAsync();
    }
}
