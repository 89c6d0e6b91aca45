/*
 * Maps the server's records to EF Core tables, one DbSet per table. Keys and most relationships
 * come from EF conventions on the entity classes, and OnModelCreating sets the delete behaviour of
 * two relationships.
 */
using Microsoft.EntityFrameworkCore;

namespace DeluxeNET.Data
{
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
        {
        }

        /// <summary>
        /// The `= null!` only silences nullable warnings, because DbContext fills each public DbSet
        /// property when it is constructed.
        /// </summary>
        public DbSet<CachedLogin> CachedLogins { get; set; } = null!;
        public DbSet<account> Accounts { get; set; } = null!;
        public DbSet<avatar> Avatars { get; set; } = null!;
        public DbSet<progression> Progressions { get; set; } = null!;
        public DbSet<reputation> Reputations { get; set; } = null!;
        public DbSet<setting> Settings { get; set; } = null!;
        public DbSet<Room> Rooms { get; set; } = null!;
        public DbSet<RoomRole> RoomRoles { get; set; } = null!;
        public DbSet<RoomStats> RoomStats { get; set; } = null!;
        public DbSet<SubRoom> SubRooms { get; set; } = null!;
        public DbSet<SubRoomSave> SubRoomSaves { get; set; } = null!;
        public DbSet<RoomInstance> RoomInstances { get; set; } = null!;
        public DbSet<Heartbeat> Heartbeats { get; set; } = null!;

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // SetNull means deleting a RoomInstance keeps its heartbeats and clears their
            // RoomInstanceId, which is why that key is nullable.
            modelBuilder.Entity<Heartbeat>()
                .HasOne(h => h.RoomInstance)
                .WithMany(i => i.Heartbeats)
                .OnDelete(DeleteBehavior.SetNull);

            // Makes SubRoomSave the dependent in a one-to-one with SubRoom.CurrentSave through
            // SubRoomId. Restrict blocks deleting a SubRoom while a save points at it.
            modelBuilder.Entity<SubRoomSave>()
                .HasOne(s => s.SubRoom)
                .WithOne(r => r.CurrentSave)
                .HasForeignKey<SubRoomSave>(s => s.SubRoomId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
