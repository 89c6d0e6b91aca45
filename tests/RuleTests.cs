/*
 * The constructor gives each test a freshly migrated database, because xUnit builds a new instance
 * per test. Tests seed through db.Context and check through a new context, so results come from
 * the server and not from tracked entities.
 */
using DeluxeNET.Data;
using Microsoft.EntityFrameworkCore;

namespace DeluxeNET.Tests
{
    // The rules the migrated schema enforces, run through AppDbContext; ExecuteDelete sends the
    // delete straight to the server, so the server's foreign keys decide what happens.
    public sealed class RuleTests : IDisposable
    {
        private readonly TestDatabase db = new("j5");

        public RuleTests() => db.Context.Database.Migrate();

        public void Dispose() => db.Dispose();

        /// <summary>
        /// Builds one room with a role, stats and one subroom whose CurrentSave points back at both
        /// room and subroom, all saved in one SaveChanges; the empty tag tests round-tripping.
        /// </summary>
        private Room AddRoom(AppDbContext context)
        {
            var room = new Room { Name = "park", Tags = ["quiet", "outdoor", ""], Stats = new RoomStats() };
            room.Roles.Add(new RoomRole { AccountId = 1, Role = 2 });
            var subRoom = new SubRoom { Name = "home", Room = room };
            subRoom.CurrentSave = new SubRoomSave { Room = room, SubRoom = subRoom, DataBlob = "data" };
            room.SubRooms.Add(subRoom);
            context.Rooms.Add(room);
            context.SaveChanges();
            return room;
        }

        [Fact]
        public void DeletingARoomInstanceUnlinksItsHeartbeats()
        {
            // Two heartbeats link to the instance and one is unlinked; all three must survive with
            // a null RoomInstanceId.
            var instance = new RoomInstance { Name = "dorm", Heartbeats = { new Heartbeat(), new Heartbeat() } };
            db.Context.RoomInstances.Add(instance);
            db.Context.Heartbeats.Add(new Heartbeat());
            db.Context.SaveChanges();

            using var context = db.NewContext();
            context.RoomInstances.Where(i => i.RoomInstanceId == instance.RoomInstanceId).ExecuteDelete();

            Assert.Equal(3, context.Heartbeats.Count());
            Assert.All(context.Heartbeats.ToList(), h => Assert.Null(h.RoomInstanceId));
        }

        [Fact]
        public void DeletingARoomDeletesWhatHangsOffIt()
        {
            // A second room lets Single show that exactly one row of each kind remains and that it
            // belongs to the other room.
            var room = AddRoom(db.Context);
            var other = AddRoom(db.Context);

            using var context = db.NewContext();
            context.Rooms.Where(r => r.RoomId == room.RoomId).ExecuteDelete();

            Assert.Equal(other.RoomId, context.RoomRoles.Single().RoomId);
            Assert.Equal(other.RoomId, context.RoomStats.Single().RoomId);
            Assert.Equal(other.RoomId, context.SubRooms.Single().RoomId);
            Assert.Equal(other.RoomId, context.SubRoomSaves.Single().RoomId);
        }

        [Fact]
        public void ASubRoomWithACurrentSaveCannotBeDeleted()
        {
            var room = AddRoom(db.Context);
            var subRoomId = room.SubRooms[0].SubRoomId;

            using var context = db.NewContext();
            // The save referenced as CurrentSave blocks the delete, and the count confirms that
            // nothing was removed.
            Assert.ThrowsAny<System.Data.Common.DbException>(() => context.SubRooms.Where(s => s.SubRoomId == subRoomId).ExecuteDelete());
            Assert.Equal(1, context.SubRooms.Count());
        }

        [Fact]
        public void ARoomHasOneStatsRowAndEachSubRoomOneSave()
        {
            var room = AddRoom(db.Context);

            using var context = db.NewContext();
            context.RoomStats.Add(new RoomStats { RoomId = room.RoomId });
            // A second stats row for the same room breaks a uniqueness rule; the save check uses
            // its own context because this one still tracks the rejected row.
            Assert.Throws<DbUpdateException>(() => context.SaveChanges());

            using var saves = db.NewContext();
            saves.SubRoomSaves.Add(new SubRoomSave { RoomId = room.RoomId, SubRoomId = room.SubRooms[0].SubRoomId });
            Assert.Throws<DbUpdateException>(() => saves.SaveChanges());
        }

        [Fact]
        public void TagsComeBackAsStored()
        {
            var room = AddRoom(db.Context);

            using var context = db.NewContext();
            // The trailing empty tag and the order must both come back unchanged.
            Assert.Equal(["quiet", "outdoor", ""], context.Rooms.Single(r => r.RoomId == room.RoomId).Tags);
        }
    }
}
