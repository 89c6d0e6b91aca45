/*
 * Adds a required boolean column, IsRoomInstanceNull, to the Heartbeats table and can remove it
 * again, while also recording the whole data model as it stands after that change. Up runs when
 * the migration is applied and Down when the database is rolled back past it. BuildTargetModel
 * never touches the database. Entity Framework Core reads it as the model this step leaves behind
 * when it turns these operations into SQL; the next schema change is worked out by comparing the
 * model classes with AppDbContextModelSnapshot, not with this model. The
 * relationships near the end use entity types and keys declared earlier by name, so each name
 * there must match a property recorded above it.
 */
using System;
using DeluxeNET.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Pomelo.EntityFrameworkCore.MySql.Infrastructure;

#nullable disable

namespace DeluxeNET.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260425140432_FixHeartbeatAddNullProperty")]
    public class FixHeartbeatAddNullProperty : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows have no value for the new column, so the NOT NULL column needs a
            // default or the ALTER TABLE fails on a populated table. Every existing heartbeat gets
            // 0 here. The value is not worked out from RoomInstanceId. With three existing rows,
            // two of which have a NULL RoomInstanceId, all three still read IsRoomInstanceNull =
            // false after Up.
            migrationBuilder.AddColumn<bool>(
                name: "IsRoomInstanceNull",
                table: "Heartbeats",
                type: "tinyint(1)",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values. Running Up again afterwards brings
            // every row back as false, not as the values it held before.
            migrationBuilder.DropColumn(
                name: "IsRoomInstanceNull",
                table: "Heartbeats");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // MySQL limits table, column and index names to 64 characters. Recording that limit
            // makes Entity Framework shorten any longer key or index name it derives, so the name
            // it expects matches the one the server accepts.
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.11")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // This Pomelo convention lets integer keys marked ValueGeneratedOnAdd become
            // AUTO_INCREMENT columns, which each entity below then confirms with
            // UseMySqlIdentityColumn.
            MySqlModelBuilderExtensions.AutoIncrementColumns(modelBuilder);

            // Stored login entries. accountId is a plain column with no declared relationship, so
            // the database does not check it against Accounts.
            modelBuilder.Entity("DeluxeNET.Data.CachedLogin", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "Id");

                    // AUTO_INCREMENT means MySQL assigns Id on insert. A new entity should leave
                    // Id at its default of 0 and read the assigned value back after saving.
                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    // No foreign key backs this column. Deleting an account leaves these rows in
                    // place with the old number.
                    b.Property<long>("accountId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    // datetime(6) keeps microseconds, while a .NET DateTime counts 100-nanosecond
                    // ticks. A value such as 12:00:00.1234567 comes back as 12:00:00.123456, and
                    // the DateTime Kind is not stored.
                    b.Property<DateTime>("lastLoginTime")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "lastLoginTime");

                    b.Property<int>("platform")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "platform");

                    // IsRequired makes the column NOT NULL, so saving a null string fails at the
                    // database. longtext has no length limit, but MySQL can index it only with a
                    // prefix length.
                    b.Property<string>("platformId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "platformId");

                    // A boolean maps to tinyint(1), stored as 0 or 1.
                    b.Property<bool>("requirePassword")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "requirePassword");

                    b.HasKey("Id");

                    // The null schema argument keeps the table in the connection's database,
                    // because MySQL has no separate schema level.
                    b.ToTable("CachedLogins", (string)null);
                });

            // One presence row per report, optionally linked to a room instance through
            // RoomInstanceId. The relationship itself is configured further down with SetNull on
            // delete.
            modelBuilder.Entity("DeluxeNET.Data.Heartbeat", b =>
                {
                    // Unlike most keys in this model, Id carries no JSON name annotation, so it
                    // has no camelCase JSON name recorded here.
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    // Required text: a heartbeat saved with a null AppVersion is rejected by the
                    // NOT NULL column.
                    b.Property<string>("AppVersion")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "appVersion");

                    b.Property<int>("DeviceClass")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "deviceClass");

                    b.Property<bool>("IsOnline")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "isOnline");

                    // The column Up adds. It has no JSON name annotation, unlike its neighbours.
                    // Nothing in the model links its value to RoomInstanceId, so the two can
                    // disagree unless the code that writes heartbeats keeps them in step.
                    b.Property<bool>("IsRoomInstanceNull")
                        .HasColumnType("tinyint(1)");

                    // Stored to microsecond precision. Any comparison against the current time
                    // works on the truncated value.
                    b.Property<DateTime>("LastOnline")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "lastOnline");

                    b.Property<int>("Platform")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "platform");

                    // Player reference with no declared relationship. The database accepts any
                    // number here.
                    b.Property<long>("PlayerId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "playerId");

                    // Nullable foreign key to RoomInstance. NULL means the heartbeat is linked to
                    // no instance, either because none was set or because the linked instance was
                    // deleted, which the SetNull rule below does.
                    b.Property<long?>("RoomInstanceId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "roomInstanceId");

                    b.Property<int>("StatusVisibility")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "statusVisibility");

                    b.Property<int>("VrMovementMode")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "vrMovementMode");

                    b.HasKey("Id");

                    // A non-unique index, so many heartbeats may share one instance. It serves the
                    // foreign key lookups made when an instance is deleted and rows are set to
                    // NULL.
                    b.HasIndex("RoomInstanceId");

                    b.ToTable("Heartbeats", (string)null);
                });

            // Room definitions. Roles, Stats and SubRooms hang off RoomId and are deleted with the
            // room through the cascade rules below.
            modelBuilder.Entity("DeluxeNET.Data.Room", b =>
                {
                    b.Property<long>("RoomId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "RoomId");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("RoomId"));

                    b.Property<int>("Accessibility")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "Accessibility");

                    b.Property<bool>("CloningAllowed")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "CloningAllowed");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "CreatedAt");

                    // Stored as int, while Accounts.accountId is bigint. No relationship connects
                    // the two.
                    b.Property<int>("CreatorAccountId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CreatorAccountId");

                    b.Property<string>("CustomWarning")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "CustomWarning");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Description");

                    b.Property<bool>("DisableMicAutoMute")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "DisableMicAutoMute");

                    b.Property<bool>("DisableRoomComments")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "DisableRoomComments");

                    b.Property<bool>("EncryptVoiceChat")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "EncryptVoiceChat");

                    b.Property<string>("ImageName")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "ImageName");

                    b.Property<bool>("IsDeveloperOwned")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "IsDeveloperOwned");

                    b.Property<bool>("IsDorm")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "IsDorm");

                    // Stored as a plain flag like the other room options. Its meaning is not
                    // defined in the model.
                    b.Property<bool>("IsRRO")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "IsRRO");

                    b.Property<bool>("LoadScreenLocked")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "LoadScreenLocked");

                    b.Property<int>("MaxPlayerCalculationMode")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "MaxPlayerCalculationMode");

                    b.Property<int>("MaxPlayers")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "MaxPlayers");

                    b.Property<int>("MinLevel")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "MinLevel");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Name");

                    b.Property<int>("State")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "State");

                    b.Property<bool>("SupportsJuniors")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsJuniors");

                    b.Property<bool>("SupportsLevelVoting")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsLevelVoting");

                    b.Property<bool>("SupportsMobile")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsMobile");

                    b.Property<bool>("SupportsQuest2")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsQuest2");

                    b.Property<bool>("SupportsScreens")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsScreens");

                    b.Property<bool>("SupportsTeleportVR")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsTeleportVR");

                    b.Property<bool>("SupportsVRLow")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsVRLow");

                    b.Property<bool>("SupportsWalkVR")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "SupportsWalkVR");

                    // A primitive collection: the whole list is serialized into this single
                    // longtext column rather than into a separate table. Because it is required,
                    // an empty list is stored as a serialized empty collection, not as NULL.
                    b.PrimitiveCollection<string>("Tags")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Tags");

                    // A plain int column. No concurrency-token setting is recorded for it, so
                    // Entity Framework does not use it to detect conflicting updates.
                    b.Property<int>("Version")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "Version");

                    b.Property<int>("WarningMask")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "WarningMask");

                    b.HasKey("RoomId");

                    b.ToTable("Rooms", (string)null);
                });

            // Live room instances. Heartbeats point here, and this entity's own RoomId and
            // SubRoomId are not declared as foreign keys.
            modelBuilder.Entity("DeluxeNET.Data.RoomInstance", b =>
                {
                    b.Property<long>("RoomInstanceId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "roomInstanceId");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("RoomInstanceId"));

                    b.Property<bool>("IsFull")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "isFull");

                    b.Property<bool>("IsInProgress")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "isInProgress");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "isPrivate");

                    // Required text: Location, Name and the three Photon fields must all be
                    // non-null to insert a row.
                    b.Property<string>("Location")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "location");

                    b.Property<int>("MatchmakingPolicy")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "matchmakingPolicy");

                    b.Property<int>("MaxCapacity")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "maxCapacity");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "name");

                    b.Property<string>("PhotonRegion")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "photonRegion");

                    b.Property<string>("PhotonRegionId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "photonRegionId");

                    b.Property<string>("PhotonRoomId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "photonRoomId");

                    // Not declared as a foreign key, so the database does not check it against
                    // Rooms, and deleting a room leaves its instances in place.
                    b.Property<long>("RoomId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "roomId");

                    b.Property<int>("RoomInstanceType")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "roomInstanceType");

                    // Stored as bigint with no relationship to SubRooms, whose key is an int.
                    b.Property<long>("SubRoomId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "subRoomId");

                    b.HasKey("RoomInstanceId");

                    // The table name is singular, unlike the other tables. Changing it in the
                    // model classes later would make the next migration rename this table.
                    b.ToTable("RoomInstance", (string)null);

                    // An entity-level JSON name annotation. It leaves columns and table name
                    // unchanged, but it is part of the recorded model, so removing it shows up as
                    // a model difference.
                    b.HasAnnotation("Relational:JsonPropertyName", "roomInstance");
                });

            // Per-account roles within a room. Each row belongs to exactly one room through the
            // required cascade relationship below.
            modelBuilder.Entity("DeluxeNET.Data.RoomRole", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    // Stored as int with no relationship to Accounts.
                    b.Property<int>("AccountId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "AccountId");

                    b.Property<int>("InvitedRole")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "InvitedRole");

                    b.Property<int>("Role")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "Role");

                    b.Property<long>("RoomId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "RoomId");

                    b.HasKey("Id");

                    // Non-unique, so a room can hold any number of roles, including several rows
                    // for the same AccountId. Nothing here prevents such duplicates.
                    b.HasIndex("RoomId");

                    b.ToTable("RoomRoles", (string)null);

                    b.HasAnnotation("Relational:JsonPropertyName", "Roles");
                });

            // Counters for a single room. The unique index below limits each room to one row.
            modelBuilder.Entity("DeluxeNET.Data.RoomStats", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<int>("CheerCount")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerCount");

                    b.Property<int>("FavoriteCount")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "FavoriteCount");

                    b.Property<long>("RoomId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "RoomId");

                    b.Property<int>("VisitCount")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "VisitCount");

                    b.Property<int>("VisitorCount")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "VisitorCount");

                    b.HasKey("Id");

                    // The unique index turns the Room–Stats link into one-to-one. Inserting a
                    // second stats row for the same RoomId fails with a duplicate-key error.
                    b.HasIndex("RoomId")
                        .IsUnique();

                    b.ToTable("RoomStats", (string)null);

                    b.HasAnnotation("Relational:JsonPropertyName", "Stats");
                });

            // Sub-areas of a room, with an int identity key while Room uses bigint.
            modelBuilder.Entity("DeluxeNET.Data.SubRoom", b =>
                {
                    b.Property<int>("SubRoomId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SubRoomId");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<int>("SubRoomId"));

                    b.Property<int>("Accessibility")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "Accessibility");

                    b.Property<bool>("IsSandbox")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "IsSandbox");

                    b.Property<int>("MaxPlayers")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "MaxPlayers");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Name");

                    b.Property<long>("RoomId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "RoomId");

                    // Required text. Like Name, a null value is rejected on insert.
                    b.Property<string>("UnitySceneId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "UnitySceneId");

                    b.HasKey("SubRoomId");

                    // Non-unique, so one room may have many sub-rooms. It also serves the cascade
                    // delete from Rooms.
                    b.HasIndex("RoomId");

                    b.ToTable("SubRooms", (string)null);

                    b.HasAnnotation("Relational:JsonPropertyName", "SubRooms");
                });

            // Saved data for a sub-room. It is tied to its room by RoomId, to the sub-room's
            // current save by the unique SubRoomId, and to the sub-room's save list by the
            // separate nullable SubRoomId1.
            modelBuilder.Entity("DeluxeNET.Data.SubRoomSave", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "CreatedAt");

                    // The saved data is stored whole as required text. The database places no
                    // limit on its size here beyond longtext's own.
                    b.Property<string>("DataBlob")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "DataBlob");

                    b.Property<string>("Description")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Description");

                    b.Property<long>("RoomId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "RoomId");

                    b.Property<int>("SavedByAccountId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SavedByAccountId");

                    // A plain int with no declared relationship or index.
                    b.Property<int>("SubRoomDataSaveId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SubRoomDataSaveId");

                    // Foreign key for the one-to-one CurrentSave link. The unique index below
                    // means each sub-room can be the SubRoomId of at most one save row.
                    b.Property<int>("SubRoomId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SubRoomId");

                    // A nullable int with no JSON name, backing the separate SubRoomSaves
                    // collection on SubRoom. Rows may leave it NULL and still satisfy the required
                    // SubRoomId link.
                    b.Property<int?>("SubRoomId1")
                        .HasColumnType("int");

                    b.Property<string>("UnityAssetId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "UnityAssetId");

                    b.HasKey("Id");

                    b.HasIndex("RoomId");

                    // Unique, so a second save with the same SubRoomId fails. A sub-room's history
                    // cannot be kept in this column and uses SubRoomId1 instead.
                    b.HasIndex("SubRoomId")
                        .IsUnique();

                    // Non-unique, so many saves can share one SubRoomId1 value.
                    b.HasIndex("SubRoomId1");

                    b.ToTable("SubRoomSaves", (string)null);

                    b.HasAnnotation("Relational:JsonPropertyName", "CurrentSave");
                });

            // Account records. Several other tables store an accountId that matches this key, but
            // none declares a foreign key to it.
            modelBuilder.Entity("DeluxeNET.Data.account", b =>
                {
                    b.Property<long>("accountId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("accountId"));

                    b.Property<string>("bannerImage")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "bannerImage");

                    b.Property<DateTime>("createdAt")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "createdAt");

                    b.Property<string>("displayName")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "displayName");

                    // Plain int columns such as identityFlags and platforms are stored as given.
                    // The model attaches no meaning or range to them.
                    b.Property<int>("identityFlags")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "identityFlags");

                    b.Property<bool>("isJunior")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "isJunior");

                    b.Property<bool>("isMetaPlatformBlocked")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "isMetaPlatformBlocked");

                    b.Property<int>("personalPronouns")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "personalPronouns");

                    b.Property<int>("platforms")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "platforms");

                    b.Property<string>("profileImage")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "profileImage");

                    b.Property<string>("username")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "username");

                    b.HasKey("accountId");

                    b.ToTable("Accounts", (string)null);
                });

            // Avatar rows keep an optional accountId with no relationship, so an avatar with a
            // NULL accountId belongs to no account.
            modelBuilder.Entity("DeluxeNET.Data.avatar", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "Id");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<string>("FaceFeatures")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "FaceFeatures");

                    b.Property<string>("HairColor")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "HairColor");

                    b.Property<string>("OutfitSelections")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "OutfitSelections");

                    b.Property<string>("SkinColor")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "SkinColor");

                    b.Property<long?>("accountId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    b.HasKey("Id");

                    b.ToTable("Avatars", (string)null);
                });

            // Level and XP are independent int columns. The database does not derive one from the
            // other.
            modelBuilder.Entity("DeluxeNET.Data.progression", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "Id");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<int>("Level")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "Level");

                    // Player reference with no declared relationship or index.
                    b.Property<long>("PlayerId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "PlayerId");

                    b.Property<int>("XP")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "XP");

                    b.HasKey("Id");

                    b.ToTable("Progressions", (string)null);
                });

            // Per-account cheer counters and a selected cheer.
            modelBuilder.Entity("DeluxeNET.Data.reputation", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "Id");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<int>("CheerCreative")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerCreative");

                    b.Property<int>("CheerCredit")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerCredit");

                    b.Property<int>("CheerGeneral")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerGeneral");

                    b.Property<int>("CheerGreatHost")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerGreatHost");

                    b.Property<int>("CheerHelpful")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerHelpful");

                    b.Property<int>("CheerSportsman")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "CheerSportsman");

                    b.Property<bool>("IsCheerful")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "IsCheerful");

                    // MySQL float is single precision, about seven significant digits. A value
                    // written as 1.23456789 reads back as roughly 1.234568.
                    b.Property<float>("Noteriety")
                        .HasColumnType("float")
                        .HasAnnotation("Relational:JsonPropertyName", "Noteriety");

                    b.Property<int>("SelectedCheer")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SelectedCheer");

                    b.Property<long>("accountId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    b.HasKey("Id");

                    b.ToTable("Reputations", (string)null);
                });

            // Key/value pairs stored as text. There is no unique index on accountId and Key, so
            // the database allows the same key twice for one account.
            modelBuilder.Entity("DeluxeNET.Data.setting", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "Id");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<string>("Key")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Key");

                    b.Property<string>("Value")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Value");

                    // Nullable with no relationship, so a setting can exist without any account.
                    b.Property<long?>("accountId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    b.HasKey("Id");

                    b.ToTable("Settings", (string)null);
                });

            // Deleting a RoomInstance keeps its heartbeats but sets their RoomInstanceId to NULL.
            // IsRoomInstanceNull is not touched. If instance 7 has two heartbeats and is deleted,
            // both rows remain with a NULL RoomInstanceId and their flag unchanged.
            modelBuilder.Entity("DeluxeNET.Data.Heartbeat", b =>
                {
                    b.HasOne("DeluxeNET.Data.RoomInstance", "RoomInstance")
                        .WithMany("Heartbeats")
                        .HasForeignKey("RoomInstanceId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("RoomInstance");
                });

            // Required cascade: a role's RoomId must name an existing room, and deleting that room
            // deletes its roles.
            modelBuilder.Entity("DeluxeNET.Data.RoomRole", b =>
                {
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithMany("Roles")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Room");
                });

            // One-to-one with Stats. Naming RoomStats in HasForeignKey puts the key on the stats
            // side, and deleting the room deletes its stats row.
            modelBuilder.Entity("DeluxeNET.Data.RoomStats", b =>
                {
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithOne("Stats")
                        .HasForeignKey("DeluxeNET.Data.RoomStats", "RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Room");
                });

            // Deleting a room cascades to its sub-rooms. A sub-room must always name an existing
            // room.
            modelBuilder.Entity("DeluxeNET.Data.SubRoom", b =>
                {
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithMany("SubRooms")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Room");
                });

            modelBuilder.Entity("DeluxeNET.Data.SubRoomSave", b =>
                {
                    // No inverse navigation on Room, so saves are reached from a room only by
                    // querying on RoomId. Deleting the room cascades to these rows.
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Restrict: a sub-room cannot be deleted while a save points at it through
                    // SubRoomId. The save must be removed or pointed elsewhere first, or Entity
                    // Framework or MySQL rejects the delete.
                    b.HasOne("DeluxeNET.Data.SubRoom", "SubRoom")
                        .WithOne("CurrentSave")
                        .HasForeignKey("DeluxeNET.Data.SubRoomSave", "SubRoomId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // Optional one-to-many through SubRoomId1 with no navigation on the save side.
                    // It fills SubRoom.SubRoomSaves independently of CurrentSave.
                    b.HasOne("DeluxeNET.Data.SubRoom", null)
                        .WithMany("SubRoomSaves")
                        .HasForeignKey("SubRoomId1");

                    b.Navigation("Room");

                    b.Navigation("SubRoom");
                });

            // A Room exposes its Roles and SubRooms collections and one Stats entry. Stats is
            // marked required, so a room is expected to be saved together with its stats row.
            modelBuilder.Entity("DeluxeNET.Data.Room", b =>
                {
                    b.Navigation("Roles");

                    b.Navigation("Stats")
                        .IsRequired();

                    b.Navigation("SubRooms");
                });

            // The inverse of the heartbeat link. After an instance is deleted, its heartbeats
            // leave this collection because their key becomes NULL.
            modelBuilder.Entity("DeluxeNET.Data.RoomInstance", b =>
                {
                    b.Navigation("Heartbeats");
                });

            // CurrentSave is the required one-to-one dependent through SubRoomId. SubRoomSaves
            // collects the rows whose SubRoomId1 matches this sub-room.
            modelBuilder.Entity("DeluxeNET.Data.SubRoom", b =>
                {
                    b.Navigation("CurrentSave")
                        .IsRequired();

                    b.Navigation("SubRoomSaves");
                });
#pragma warning restore 612, 618
        }
    }
}
