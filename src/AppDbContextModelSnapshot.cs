/*
 * Describes to EF Core's migration tooling the full MySQL model of AppDbContext: thirteen tables,
 * their column types, keys, indexes, and the foreign keys between the room-related tables.
 * BuildModel works in three passes. It first registers every entity with its scalar columns. It
 * then revisits the five entities that take part in relationships to add foreign keys and delete
 * rules. Finally it declares the inverse navigations on the principal side. When a new migration
 * is added, the tooling compares the current model against this description, so a hand edit here
 * changes what the next migration contains.
 */
using System;
using DeluxeNET.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DeluxeNET.Migrations
{
    [DbContext(typeof(AppDbContext))]
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {
        /// <summary>
        /// Entities and properties are named by string rather than by CLR type, so this model
        /// stands on its own. The later relationship passes may refer only to entities and columns
        /// that the first pass has already declared.
        /// </summary>
        protected override void BuildModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core version this snapshot corresponds to.
            // MaxIdentifierLength 64 matches MySQL's identifier limit, and EF shortens any longer
            // key, index or constraint name it builds so that it fits.
            modelBuilder
                .HasAnnotation("ProductVersion", "9.0.11")
                .HasAnnotation("Relational:MaxIdentifierLength", 64);

            // Sets MySQL AUTO_INCREMENT as the model-wide value generation strategy. Each table's
            // key repeats this below through UseMySqlIdentityColumn.
            MySqlModelBuilderExtensions.AutoIncrementColumns(modelBuilder);
            // CachedLogins holds an account id, a platform, a platform id, a last login time and a
            // password flag. accountId is a plain bigint with no foreign key to Accounts, so
            // deleting an account leaves these rows in place.
            modelBuilder.Entity("DeluxeNET.Data.CachedLogin", b =>
                {
                    // ValueGeneratedOnAdd together with the identity column lets the database
                    // assign Id on insert. An entity added with Id 0 receives the next
                    // AUTO_INCREMENT value, while a non-zero Id is sent as given.
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "Id");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<long>("accountId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    // datetime(6) keeps microseconds only. A DateTime holding 100-nanosecond ticks
                    // beyond the microsecond loses them on save, so a value read back can differ
                    // from the one written in its last digit.
                    b.Property<DateTime>("lastLoginTime")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "lastLoginTime");

                    // Stored as a plain int, so any enum behind it is persisted by numeric value.
                    // Renumbering such an enum would change the meaning of rows already stored.
                    b.Property<int>("platform")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "platform");

                    // IsRequired makes the column NOT NULL, so saving a null string fails. MySQL
                    // cannot index a longtext column without a prefix length, and none of the
                    // longtext columns in this model carries an index.
                    b.Property<string>("platformId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "platformId");

                    // bool maps to tinyint(1), with false stored as 0 and true as 1.
                    b.Property<bool>("requirePassword")
                        .HasColumnType("tinyint(1)")
                        .HasAnnotation("Relational:JsonPropertyName", "requirePassword");

                    b.HasKey("Id");

                    b.ToTable("CachedLogins");
                });

            // Heartbeats rows hold a player id, client state such as app version, platform, device
            // class and visibility, and an optional link to a room instance. PlayerId has no
            // foreign key to Accounts or Progressions.
            modelBuilder.Entity("DeluxeNET.Data.Heartbeat", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<string>("AppVersion")
                        .IsRequired()
                        .HasColumnType("longtext");

                    b.Property<int>("DeviceClass")
                        .HasColumnType("int");

                    b.Property<bool>("IsOnline")
                        .HasColumnType("tinyint(1)");

                    b.Property<DateTime>("LastOnline")
                        .HasColumnType("datetime(6)");

                    b.Property<int>("Platform")
                        .HasColumnType("int");

                    b.Property<long>("PlayerId")
                        .HasColumnType("bigint");

                    // Nullable so a heartbeat can exist outside any room instance. The SetNull
                    // delete rule configured later depends on this, because it writes NULL here
                    // when the instance is deleted.
                    b.Property<long?>("RoomInstanceId")
                        .HasColumnType("bigint");

                    b.Property<int>("StatusVisibility")
                        .HasColumnType("int");

                    b.Property<int>("VrMovementMode")
                        .HasColumnType("int");

                    b.HasKey("Id");

                    // Indexes the foreign key. Loading a RoomInstance's Heartbeats collection and
                    // nulling the column when an instance is deleted both look rows up by this
                    // value.
                    b.HasIndex("RoomInstanceId");

                    b.ToTable("Heartbeats");
                });

            // Rooms is the principal table for RoomRoles, RoomStats, SubRooms and SubRoomSaves,
            // and each of those four foreign keys to it uses cascade delete.
            modelBuilder.Entity("DeluxeNET.Data.Room", b =>
                {
                    // The key here is named RoomId rather than Id. The dependents' RoomId columns
                    // are bigint to match this bigint key.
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

                    // A primitive collection: EF Core serializes the whole list as JSON text into
                    // this one longtext column, for example ["a","b"], rather than using a
                    // separate table. Because the column is required, an empty list is stored as
                    // [] and a null list cannot be saved.
                    b.PrimitiveCollection<string>("Tags")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "Tags");

                    // An ordinary int column. No concurrency-token setting is made for it, so EF
                    // does not compare it when updating a room.
                    b.Property<int>("Version")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "Version");

                    b.Property<int>("WarningMask")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "WarningMask");

                    b.HasKey("RoomId");

                    b.ToTable("Rooms");
                });

            // RoomInstances holds capacity, state flags, location and the Photon ids of a running
            // instance. Its RoomId and SubRoomId are plain bigint columns with no foreign keys, so
            // the database does not check them against Rooms or SubRooms.
            modelBuilder.Entity("DeluxeNET.Data.RoomInstance", b =>
                {
                    b.Property<long>("RoomInstanceId")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("RoomInstanceId"));

                    b.Property<bool>("IsFull")
                        .HasColumnType("tinyint(1)");

                    b.Property<bool>("IsInProgress")
                        .HasColumnType("tinyint(1)");

                    b.Property<bool>("IsPrivate")
                        .HasColumnType("tinyint(1)");

                    b.Property<string>("Location")
                        .IsRequired()
                        .HasColumnType("longtext");

                    b.Property<int>("MatchmakingPolicy")
                        .HasColumnType("int");

                    b.Property<int>("MaxCapacity")
                        .HasColumnType("int");

                    // varchar(255) instead of longtext, because this column carries the index
                    // declared below and MySQL will not build a plain index on longtext. Widening
                    // it would require dropping or prefixing that index, and a name longer than
                    // 255 characters does not fit.
                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("varchar(255)");

                    b.Property<string>("PhotonRegion")
                        .IsRequired()
                        .HasColumnType("longtext");

                    b.Property<string>("PhotonRegionId")
                        .IsRequired()
                        .HasColumnType("longtext");

                    b.Property<string>("PhotonRoomId")
                        .IsRequired()
                        .HasColumnType("longtext");

                    b.Property<long>("RoomId")
                        .HasColumnType("bigint");

                    b.Property<int>("RoomInstanceType")
                        .HasColumnType("int");

                    b.Property<long>("SubRoomId")
                        .HasColumnType("bigint");

                    b.HasKey("RoomInstanceId");

                    // Not unique, so two instances may share a Name. It serves lookups that filter
                    // by Name.
                    b.HasIndex("Name");

                    b.ToTable("RoomInstances");
                });

            // Each RoomRoles row ties an AccountId to a Role and an InvitedRole within one Room,
            // and a Room can have many such rows. AccountId is int and has no foreign key to
            // Accounts.
            modelBuilder.Entity("DeluxeNET.Data.RoomRole", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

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

                    // Indexes the foreign key used to load Room.Roles and to find the rows removed
                    // by the cascade when a Room is deleted.
                    b.HasIndex("RoomId");

                    b.ToTable("RoomRoles");

                    // This entity-level JSON name is Roles, the same as the Room navigation that
                    // holds these rows.
                    b.HasAnnotation("Relational:JsonPropertyName", "Roles");
                });

            // RoomStats holds cheer, favorite, visit and visitor counters for a single Room. The
            // unique index on RoomId below is what makes the link one-to-one in the database.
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

                    // Unique, so inserting a second RoomStats row with the same RoomId fails with
                    // a duplicate-key error. Code creating stats must look for an existing row
                    // first.
                    b.HasIndex("RoomId")
                        .IsUnique();

                    b.ToTable("RoomStats");

                    b.HasAnnotation("Relational:JsonPropertyName", "Stats");
                });

            // SubRooms uses an int key, unlike the bigint keys elsewhere. Both
            // SubRoomSaves.SubRoomId and SubRoomId1 are int to match it.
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

                    b.Property<string>("UnitySceneId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "UnitySceneId");

                    b.HasKey("SubRoomId");

                    // Indexes the foreign key behind Room.SubRooms and the cascade from Rooms.
                    b.HasIndex("RoomId");

                    b.ToTable("SubRooms");

                    b.HasAnnotation("Relational:JsonPropertyName", "SubRooms");
                });

            // SubRoomSaves links each save to a Room and also, in two separate ways, to a SubRoom.
            // SubRoomId backs the one-to-one CurrentSave navigation. The nullable SubRoomId1 backs
            // SubRoom's SubRoomSaves collection.
            modelBuilder.Entity("DeluxeNET.Data.SubRoomSave", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("bigint");

                    MySqlPropertyBuilderExtensions.UseMySqlIdentityColumn(b.Property<long>("Id"));

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "CreatedAt");

                    // DataBlob is longtext, so it holds text only. Any binary payload has to be
                    // encoded into a string before it is saved.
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

                    b.Property<int>("SubRoomDataSaveId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SubRoomDataSaveId");

                    b.Property<int>("SubRoomId")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "SubRoomId");

                    // Nullable with no JSON name, unlike the other columns of this table. A save
                    // whose SubRoomId1 is NULL belongs to no SubRoom's SubRoomSaves collection.
                    b.Property<int?>("SubRoomId1")
                        .HasColumnType("int");

                    b.Property<string>("UnityAssetId")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "UnityAssetId");

                    b.HasKey("Id");

                    b.HasIndex("RoomId");

                    // Unique, so at most one save row may reference a given SubRoom through
                    // SubRoomId. For example, inserting a second save with SubRoomId 7 fails, so
                    // replacing a current save means updating or deleting the existing row first.
                    b.HasIndex("SubRoomId")
                        .IsUnique();

                    b.HasIndex("SubRoomId1");

                    b.ToTable("SubRoomSaves");

                    b.HasAnnotation("Relational:JsonPropertyName", "CurrentSave");
                });

            // Accounts is keyed by accountId. The accountId columns of CachedLogins, Avatars,
            // Reputations and Settings, and the PlayerId columns of Heartbeats and Progressions,
            // carry no foreign keys to it. The database therefore neither checks those values nor
            // removes those rows along with an account.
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

                    b.Property<string>("bio")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "bio");

                    b.Property<DateTime>("createdAt")
                        .HasColumnType("datetime(6)")
                        .HasAnnotation("Relational:JsonPropertyName", "createdAt");

                    b.Property<string>("displayName")
                        .IsRequired()
                        .HasColumnType("longtext")
                        .HasAnnotation("Relational:JsonPropertyName", "displayName");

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

                    // A single int per account, whereas CachedLogins stores one platform value per
                    // row.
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

                    b.ToTable("Accounts");
                });

            // Avatars stores face, hair, outfit and skin data as required longtext. accountId is
            // nullable, so an avatar row can exist without any account id.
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

                    b.ToTable("Avatars");
                });

            // Progressions holds Level and XP per PlayerId. PlayerId has no index and no unique
            // constraint, so the database allows several rows for one player, and a lookup by
            // PlayerId can meet more than one.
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

                    b.Property<long>("PlayerId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "PlayerId");

                    b.Property<int>("XP")
                        .HasColumnType("int")
                        .HasAnnotation("Relational:JsonPropertyName", "XP");

                    b.HasKey("Id");

                    b.ToTable("Progressions");
                });

            // Reputations holds cheer counters, a selected cheer, a cheerful flag and Noteriety
            // per accountId. As with Progressions, nothing in the database limits an account to
            // one row.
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

                    // MySQL float is a 4-byte single-precision value, matching C# float, so values
                    // keep about seven significant digits.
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

                    b.ToTable("Reputations");
                });

            // Settings holds Key/Value string pairs with an optional accountId. Neither Key nor
            // accountId is indexed or unique, so the same Key can appear more than once for one
            // account.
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

                    b.Property<long?>("accountId")
                        .HasColumnType("bigint")
                        .HasAnnotation("Relational:JsonPropertyName", "accountId");

                    b.HasKey("Id");

                    b.ToTable("Settings");
                });

            // Calling Entity again for Heartbeat extends the same entity type already declared
            // above. This second pass adds only the relationship, now that both tables' columns
            // exist.
            modelBuilder.Entity("DeluxeNET.Data.Heartbeat", b =>
                {
                    // Each heartbeat optionally points at one RoomInstance, which lists it in
                    // Heartbeats. Deleting an instance sets RoomInstanceId to NULL in its
                    // heartbeats rather than deleting them.
                    b.HasOne("DeluxeNET.Data.RoomInstance", "RoomInstance")
                        .WithMany("Heartbeats")
                        .HasForeignKey("RoomInstanceId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("RoomInstance");
                });

            modelBuilder.Entity("DeluxeNET.Data.RoomRole", b =>
                {
                    // Required many-to-one: RoomId must name an existing Room, and deleting that
                    // Room deletes its roles.
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithMany("Roles")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Room");
                });

            modelBuilder.Entity("DeluxeNET.Data.RoomStats", b =>
                {
                    // One-to-one with RoomStats as the dependent. The dependent type is named in
                    // HasForeignKey because WithOne alone does not tell EF which side holds the
                    // key; here it is RoomStats.RoomId.
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithOne("Stats")
                        .HasForeignKey("DeluxeNET.Data.RoomStats", "RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Room");
                });

            modelBuilder.Entity("DeluxeNET.Data.SubRoom", b =>
                {
                    // Required many-to-one that fills Room.SubRooms. Deleting a Room deletes its
                    // sub rooms.
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithMany("SubRooms")
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Room");
                });

            modelBuilder.Entity("DeluxeNET.Data.SubRoomSave", b =>
                {
                    // WithMany() has no navigation name, so Room has no collection of saves and
                    // the link is visible only from the save side. Saves are deleted with their
                    // Room.
                    b.HasOne("DeluxeNET.Data.Room", "Room")
                        .WithMany()
                        .HasForeignKey("RoomId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Required one-to-one behind SubRoom.CurrentSave, with Restrict: a SubRoom
                    // that a save still references through SubRoomId cannot be deleted until that
                    // save is deleted or pointed at another SubRoom.
                    b.HasOne("DeluxeNET.Data.SubRoom", "SubRoom")
                        .WithOne("CurrentSave")
                        .HasForeignKey("DeluxeNET.Data.SubRoomSave", "SubRoomId")
                        .OnDelete(DeleteBehavior.Restrict)
                        .IsRequired();

                    // A second, optional relationship from SubRoom with no navigation on the save
                    // side. It fills SubRoom.SubRoomSaves through SubRoomId1. No delete rule is
                    // set, so EF's default for optional relationships, ClientSetNull, applies: EF
                    // nulls SubRoomId1 on tracked saves and gives the database no delete action.
                    b.HasOne("DeluxeNET.Data.SubRoom", null)
                        .WithMany("SubRoomSaves")
                        .HasForeignKey("SubRoomId1");

                    b.Navigation("Room");

                    b.Navigation("SubRoom");
                });

            // Principal-side navigations: Roles and SubRooms are collections, and Stats is the
            // single RoomStats. IsRequired marks Stats as a required dependent in the model, but
            // no column on Rooms enforces that a stats row exists.
            modelBuilder.Entity("DeluxeNET.Data.Room", b =>
                {
                    b.Navigation("Roles");

                    b.Navigation("Stats")
                        .IsRequired();

                    b.Navigation("SubRooms");
                });

            modelBuilder.Entity("DeluxeNET.Data.RoomInstance", b =>
                {
                    // Collection side of the optional Heartbeat relationship, filled through
                    // Heartbeats.RoomInstanceId.
                    b.Navigation("Heartbeats");
                });

            modelBuilder.Entity("DeluxeNET.Data.SubRoom", b =>
                {
                    // CurrentSave is marked required in the model with nothing on SubRooms
                    // enforcing it. SubRoomSaves is filled through SubRoomId1 and is kept
                    // separately from CurrentSave.
                    b.Navigation("CurrentSave")
                        .IsRequired();

                    b.Navigation("SubRoomSaves");
                });
#pragma warning restore 612, 618
        }
    }
}
