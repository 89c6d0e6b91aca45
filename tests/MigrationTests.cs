/*
 * Checks the migration chain against a real MySQL database that TestDatabase creates for each
 * test. One test migrates an empty database and compares tables, columns, nullability, IX indexes
 * and foreign-key delete rules read from information_schema with EF's relational model. Others
 * upgrade step by step from an earlier migration with rows inserted as raw SQL, roll back with
 * rows and then to nothing, and generate scripts. The helpers resolve migration ids by name
 * suffix, migrate to a target id and read one string column.
 */
using DeluxeNET.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace DeluxeNET.Tests
{
    public class MigrationTests
    {
        /// <summary>
        /// Migrating to a target id applies or reverts migrations until that one is the last
        /// applied, so the same helper moves forward and backward.
        /// </summary>
        private static void MigrateTo(AppDbContext context, string migration) =>
            context.GetService<IMigrator>().Migrate(migration);

        /// <summary>
        /// Migration ids end with an underscore and the class name; Single throws when no id or
        /// several ids end with that suffix.
        /// </summary>
        private static string Id(AppDbContext context, string name) =>
            context.Database.GetMigrations().Single(m => m.EndsWith("_" + name));

        /// <summary>
        /// EF maps a scalar SqlQuery only from a column named Value, which is why every query
        /// aliases its column AS Value; interpolation holes become parameters.
        /// </summary>
        private static List<string> Query(AppDbContext context, FormattableString sql) =>
            context.Database.SqlQuery<string>(sql).ToList();

        /// <summary>
        /// The history table is excluded, so a database with every migration reverted yields an
        /// empty list.
        /// </summary>
        private static List<string> TablesOf(AppDbContext context) =>
            Query(context, $"SELECT TABLE_NAME AS Value FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME <> '__EFMigrationsHistory' ORDER BY TABLE_NAME");

        [Fact]
        public void EmptyDatabaseMigratesToTheModel()
        {
            using var db = new TestDatabase("j1");
            db.Context.Database.Migrate();

            Assert.Equal(db.Context.Database.GetMigrations(), db.Context.Database.GetAppliedMigrations());
            var model = db.Context.Model.GetRelationalModel().Tables.ToList();
            // Both sides are sorted ordinally because server order and model order need not match.
            Assert.Equal(model.Select(t => t.Name).Order(StringComparer.Ordinal), TablesOf(db.Context).Order(StringComparer.Ordinal));

            var columns = Query(db.Context, $"SELECT CONCAT(TABLE_NAME, '.', COLUMN_NAME, ' ', IS_NULLABLE) AS Value FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME <> '__EFMigrationsHistory'");
            // Each column becomes a string such as "Table.Column NO", matching the YES or NO that
            // MySQL stores in IS_NULLABLE.
            var expectedColumns = model.SelectMany(t => t.Columns.Select(c => $"{t.Name}.{c.Name} {(c.IsNullable ? "YES" : "NO")}"));
            Assert.Equal(expectedColumns.Order(StringComparer.Ordinal), columns.Order(StringComparer.Ordinal));

            // Only names starting with IX are compared, which leaves out PRIMARY; DISTINCT
            // collapses the one row per column that STATISTICS keeps for a multi-column index, and
            // NON_UNIQUE is 0 for unique indexes.
            var indexes = Query(db.Context, $"SELECT DISTINCT CONCAT(INDEX_NAME, ' ', NON_UNIQUE) AS Value FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() AND INDEX_NAME LIKE 'IX%'");
            var expectedIndexes = model.SelectMany(t => t.Indexes.Select(i => $"{i.Name} {(i.IsUnique ? 0 : 1)}"));
            Assert.Equal(expectedIndexes.Order(StringComparer.Ordinal), indexes.Order(StringComparer.Ordinal));

            var foreignKeys = Query(db.Context, $"SELECT CONCAT(CONSTRAINT_NAME, ' ', DELETE_RULE) AS Value FROM information_schema.REFERENTIAL_CONSTRAINTS WHERE CONSTRAINT_SCHEMA = DATABASE()");
            // Any action other than Cascade or SetNull is expected to appear on the server as
            // RESTRICT.
            var expectedForeignKeys = model.SelectMany(t => t.ForeignKeyConstraints.Select(f => $"{f.Name} {f.OnDeleteAction switch
            {
                ReferentialAction.Cascade => "CASCADE",
                ReferentialAction.SetNull => "SET NULL",
                _ => "RESTRICT",
            }}"));
            Assert.Equal(expectedForeignKeys.Order(StringComparer.Ordinal), foreignKeys.Order(StringComparer.Ordinal));
        }

        /// <summary>
        /// Raw SQL targets the columns as they stand at the heartbeatData migration, since the
        /// entity classes follow the latest model; values go in as parameters.
        /// </summary>
        private static void AddHeartbeatRows(AppDbContext context)
        {
            var now = DateTime.UtcNow;
            foreach (var name in new[] { "ann", "bob" })
                context.Database.ExecuteSql($"INSERT INTO Accounts (username, displayName, profileImage, bannerImage, isJunior, platforms, personalPronouns, identityFlags, createdAt, isMetaPlatformBlocked) VALUES ({name}, {name}, {""}, {""}, {false}, {0}, {0}, {0}, {now}, {false})");
            context.Database.ExecuteSql($"INSERT INTO RoomInstance (RoomInstanceId, RoomId, SubRoomId, Name, RoomInstanceType, Location, PhotonRegion, PhotonRegionId, PhotonRoomId, MaxCapacity, IsFull, IsInProgress, IsPrivate, MatchmakingPolicy) VALUES ({7L}, {1L}, {1L}, {"dorm"}, {0}, {""}, {""}, {""}, {""}, {4}, {false}, {false}, {false}, {0})");
            // One heartbeat links to room instance 7 and two have a null RoomInstanceId.
            foreach (var instance in new long?[] { 7, null, null })
                context.Database.ExecuteSql($"INSERT INTO Heartbeats (PlayerId, StatusVisibility, Platform, DeviceClass, RoomInstanceId, VrMovementMode, LastOnline, IsOnline, AppVersion) VALUES ({1L}, {0}, {0}, {0}, {instance}, {0}, {now}, {true}, {"1.0"})");
        }

        [Fact]
        public void RowsSurviveEachUpgradeStep()
        {
            using var db = new TestDatabase("j2");
            var start = Id(db.Context, "heartbeatData");
            var nullFlag = Id(db.Context, "FixHeartbeatAddNullProperty");
            MigrateTo(db.Context, start);
            AddHeartbeatRows(db.Context);

            var all = db.Context.Database.GetMigrations().ToList();
            // Each later migration runs on its own, so every step's data changes meet existing
            // rows.
            foreach (var migration in all.Skip(all.IndexOf(start) + 1))
            {
                MigrateTo(db.Context, migration);
                // The flag column is checked at the step that adds it, before later migrations can
                // alter it.
                if (migration == nullFlag)
                    Assert.Equal(new[] { false, false, false },
                        db.Context.Database.SqlQuery<bool>($"SELECT IsRoomInstanceNull AS Value FROM Heartbeats").ToList());
            }

            using var context = db.NewContext();
            // Both accounts were inserted before addBio, so an empty bio shows that the migration
            // filled existing rows.
            Assert.Equal(new[] { "", "" }, context.Accounts.Select(a => a.bio).ToList());
            // Ordering by Id follows insertion order, which puts the heartbeat linked to instance
            // 7 first.
            var heartbeats = context.Heartbeats.Include(h => h.RoomInstance).OrderBy(h => h.Id).ToList();
            Assert.Equal(3, heartbeats.Count);
            Assert.Equal("dorm", heartbeats[0].RoomInstance!.Name);
            Assert.Null(heartbeats[1].RoomInstanceId);
        }

        [Fact]
        public void RollBackWithRowsThenToNothing()
        {
            using var db = new TestDatabase("j3");
            db.Context.Database.Migrate();
            var instance = new RoomInstance { Name = "dorm", Heartbeats = { new Heartbeat { AppVersion = "1.0" } } };
            db.Context.RoomInstances.Add(instance);
            db.Context.Accounts.Add(new account { username = "ann", bio = "hi" });
            db.Context.Settings.Add(new setting { Key = "k", Value = "v" });
            db.Context.Rooms.Add(new Room { Name = "park", Stats = new RoomStats() });
            db.Context.SaveChanges();

            // Reverting to addBio undoes every later migration while the tables hold rows, so each
            // Down step must carry that data back.
            MigrateTo(db.Context, Id(db.Context, "addBio"));
            // In the addBio schema the instance table is RoomInstance and heartbeats carry
            // IsRoomInstanceNull, so this join shows that the link survived the rollback.
            Assert.Equal(new[] { "dorm" }, Query(db.Context, $"SELECT i.Name AS Value FROM Heartbeats h JOIN RoomInstance i ON i.RoomInstanceId = h.RoomInstanceId WHERE h.IsRoomInstanceNull = {false}"));
            Assert.DoesNotContain("RoomInstances", TablesOf(db.Context));

            // InitialDatabase is the target that reverts every migration.
            MigrateTo(db.Context, Migration.InitialDatabase);
            Assert.Empty(TablesOf(db.Context));
        }

        [Fact]
        public void ScriptHoldsTheWholeChain()
        {
            using var db = new TestDatabase("j6");
            var migrator = db.Context.GetService<IMigrator>();

            foreach (var options in new[] { MigrationsSqlGenerationOptions.Default, MigrationsSqlGenerationOptions.Idempotent })
            {
                var script = migrator.GenerateScript(options: options);
                // Each migration's history insert appears as VALUES ('id', so finding every id
                // proves that both script kinds hold the whole chain.
                Assert.All(db.Context.Database.GetMigrations(), id => Assert.Contains($"VALUES ('{id}'", script));
            }
        }
    }
}
