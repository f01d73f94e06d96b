/*
 * An Entity Framework Core context over the app's Sqlite tables, with one DbSet per entity and
 * four dining tables seeded by key.
 */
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

        /// <summary>
        /// HasData rows must carry explicit keys. These four rows go in when EnsureCreated builds
        /// the database, and ManagementService.GetTablesAsync lists them by Number. Seats grow by
        /// two per table, from 2 to 8.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder) =>
            modelBuilder.Entity<Table>().HasData(
                new Table { Id = 1, Number = 1, Seats = 2 }, new Table { Id = 2, Number = 2, Seats = 4 },
                new Table { Id = 3, Number = 3, Seats = 6 }, new Table { Id = 4, Number = 4, Seats = 8 });
    }
}
