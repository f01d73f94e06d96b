using Microsoft.EntityFrameworkCore;
using RMS.Entity.Entities;

namespace RMS.Utility
{
    /// <summary>The app's own Sqlite store, created on start.</summary>
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options) : base(options) { }

        public DbSet<Facility> Facilities { get; set; }
        public DbSet<Residence> Residences { get; set; }
        public DbSet<Management> Managements { get; set; }
        public DbSet<Table> Tables { get; set; }
        public DbSet<Slot> Slots { get; set; }
        public DbSet<Provider> Providers { get; set; }
        public DbSet<Inquiry> Inquiries { get; set; }
        public DbSet<FacilityBooking> FacilityBookings { get; set; }
        public DbSet<DocBanner> DocBanners { get; set; }
        public DbSet<Commitee> Commitees { get; set; }
        public DbSet<Checkpoint> Checkpoints { get; set; }
        public DbSet<CheckLog> CheckLogs { get; set; }
        public DbSet<Complaint> Complaints { get; set; }
    }
}
