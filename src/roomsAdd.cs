/*
 * Adds the room model. Up makes Settings.accountId nullable and creates Rooms plus four dependent
 * tables, RoomRoles, RoomStats, SubRooms and SubRoomSaves, each pointing back at Rooms by RoomId
 * with cascade delete. SubRoomSaves also points at SubRooms twice. SubRoomId carries the
 * one-to-one CurrentSave, with Restrict delete and a unique index, and the nullable SubRoomId1
 * carries the SubRoom.SubRoomSaves collection. Tables are created parent first and indexes last.
 * Down drops the tables children first, then fills null accountId values and restores NOT NULL.
 */
using System;
using DeluxeNET.Data;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DeluxeNET.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260420190000_roomsAdd")]
    public class roomsAdd : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the NULL rule changes. oldClrType and oldType repeat the current bigint, so
            // existing rows keep their values.
            migrationBuilder.AlterColumn<long>(
                name: "accountId",
                table: "Settings",
                type: "bigint",
                nullable: true,
                oldClrType: typeof(long),
                oldType: "bigint");

            // Created first because every other table in this step has a foreign key to
            // Rooms.RoomId. The Tags list from Room is stored here as a single longtext column.
            migrationBuilder.CreateTable(
                name: "Rooms",
                columns: table => new
                {
                    RoomId = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    Name = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    Description = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    ImageName = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    CreatorAccountId = table.Column<int>(type: "int", nullable: false),
                    State = table.Column<int>(type: "int", nullable: false),
                    Accessibility = table.Column<int>(type: "int", nullable: false),
                    SupportsLevelVoting = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    IsRRO = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    IsDorm = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    CloningAllowed = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsScreens = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsWalkVR = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsTeleportVR = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsVRLow = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsQuest2 = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsMobile = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    SupportsJuniors = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    MinLevel = table.Column<int>(type: "int", nullable: false),
                    WarningMask = table.Column<int>(type: "int", nullable: false),
                    CustomWarning = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    DisableMicAutoMute = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    DisableRoomComments = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    EncryptVoiceChat = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    LoadScreenLocked = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    IsDeveloperOwned = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    MaxPlayerCalculationMode = table.Column<int>(type: "int", nullable: false),
                    MaxPlayers = table.Column<int>(type: "int", nullable: false),
                    Version = table.Column<int>(type: "int", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    Tags = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rooms", x => x.RoomId);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Has no unique constraint on RoomId or AccountId, so one room can hold many roles and
            // the same account can appear more than once.
            migrationBuilder.CreateTable(
                name: "RoomRoles",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoomId = table.Column<long>(type: "bigint", nullable: false),
                    AccountId = table.Column<int>(type: "int", nullable: false),
                    Role = table.Column<int>(type: "int", nullable: false),
                    InvitedRole = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RoomRoles", x => x.Id);
                    // Cascade means deleting a room also deletes its role rows in the database.
                    table.ForeignKey(
                        name: "FK_RoomRoles_Rooms_RoomId",
                        column: x => x.RoomId,
                        principalTable: "Rooms",
                        principalColumn: "RoomId",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Same shape as RoomRoles, but the unique RoomId index created below limits it to one
            // stats row per room.
            migrationBuilder.CreateTable(
                name: "RoomStats",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoomId = table.Column<long>(type: "bigint", nullable: false),
                    CheerCount = table.Column<int>(type: "int", nullable: false),
                    FavoriteCount = table.Column<int>(type: "int", nullable: false),
                    VisitorCount = table.Column<int>(type: "int", nullable: false),
                    VisitCount = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_RoomStats", x => x.Id);
                    // Cascade removes the stats row together with its room.
                    table.ForeignKey(
                        name: "FK_RoomStats_Rooms_RoomId",
                        column: x => x.RoomId,
                        principalTable: "Rooms",
                        principalColumn: "RoomId",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // SubRoomId is an int auto-increment key, unlike the bigint keys elsewhere, because
            // SubRoom.SubRoomId is an int. SubRoomSaves refers to it with int columns.
            migrationBuilder.CreateTable(
                name: "SubRooms",
                columns: table => new
                {
                    SubRoomId = table.Column<int>(type: "int", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoomId = table.Column<long>(type: "bigint", nullable: false),
                    Name = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    UnitySceneId = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    IsSandbox = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    MaxPlayers = table.Column<int>(type: "int", nullable: false),
                    Accessibility = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SubRooms", x => x.SubRoomId);
                    // Cascade from Rooms means a room's sub-rooms go when it is deleted.
                    table.ForeignKey(
                        name: "FK_SubRooms_Rooms_RoomId",
                        column: x => x.RoomId,
                        principalTable: "Rooms",
                        principalColumn: "RoomId",
                        onDelete: ReferentialAction.Cascade);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Created after SubRooms because two of its foreign keys reference that table.
            migrationBuilder.CreateTable(
                name: "SubRoomSaves",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoomId = table.Column<long>(type: "bigint", nullable: false),
                    SubRoomId = table.Column<int>(type: "int", nullable: false),
                    SubRoomDataSaveId = table.Column<int>(type: "int", nullable: false),
                    DataBlob = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    Description = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    UnityAssetId = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    SavedByAccountId = table.Column<int>(type: "int", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    SubRoomId1 = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_SubRoomSaves", x => x.Id);
                    // Ties each save directly to its room with cascade delete, on top of its
                    // sub-room links.
                    table.ForeignKey(
                        name: "FK_SubRoomSaves_Rooms_RoomId",
                        column: x => x.RoomId,
                        principalTable: "Rooms",
                        principalColumn: "RoomId",
                        onDelete: ReferentialAction.Cascade);
                    // With Restrict, the database refuses to delete a SubRoom while a save row
                    // names it in SubRoomId. This matches DeleteBehavior.Restrict in AppDbContext.
                    table.ForeignKey(
                        name: "FK_SubRoomSaves_SubRooms_SubRoomId",
                        column: x => x.SubRoomId,
                        principalTable: "SubRooms",
                        principalColumn: "SubRoomId",
                        onDelete: ReferentialAction.Restrict);
                    // Backs the SubRoom.SubRoomSaves collection through the shadow column
                    // SubRoomId1. No onDelete is given, so the builder's default of NoAction
                    // applies.
                    table.ForeignKey(
                        name: "FK_SubRoomSaves_SubRooms_SubRoomId1",
                        column: x => x.SubRoomId1,
                        principalTable: "SubRooms",
                        principalColumn: "SubRoomId");
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // Non-unique, so a room can have many roles.
            migrationBuilder.CreateIndex(
                name: "IX_RoomRoles_RoomId",
                table: "RoomRoles",
                column: "RoomId");

            // Unique, so a second insert for the same room fails. For example, a second stats row
            // with RoomId 5 is rejected while the first exists. This is what makes Room.Stats
            // one-to-one.
            migrationBuilder.CreateIndex(
                name: "IX_RoomStats_RoomId",
                table: "RoomStats",
                column: "RoomId",
                unique: true);

            // Non-unique, so a room can have many sub-rooms.
            migrationBuilder.CreateIndex(
                name: "IX_SubRooms_RoomId",
                table: "SubRooms",
                column: "RoomId");

            // Non-unique, so a room can have saves across all its sub-rooms.
            migrationBuilder.CreateIndex(
                name: "IX_SubRoomSaves_RoomId",
                table: "SubRoomSaves",
                column: "RoomId");

            // Unique, which makes CurrentSave one-to-one. For example, a second save with
            // SubRoomId 3 fails to insert while the first row with 3 exists.
            migrationBuilder.CreateIndex(
                name: "IX_SubRoomSaves_SubRoomId",
                table: "SubRoomSaves",
                column: "SubRoomId",
                unique: true);

            // Non-unique, so many saves can share one SubRoomId1 value through the collection.
            migrationBuilder.CreateIndex(
                name: "IX_SubRoomSaves_SubRoomId1",
                table: "SubRoomSaves",
                column: "SubRoomId1");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dependents are dropped first because RoomRoles, RoomStats and SubRoomSaves reference
            // Rooms or SubRooms, and MySQL will not drop a table that another table's foreign key
            // still references.
            migrationBuilder.DropTable(
                name: "RoomRoles");

            migrationBuilder.DropTable(
                name: "RoomStats");

            // SubRoomSaves must go before SubRooms because two of its foreign keys point there.
            migrationBuilder.DropTable(
                name: "SubRoomSaves");

            migrationBuilder.DropTable(
                name: "SubRooms");

            // Rooms is dropped last, once no remaining table references it.
            migrationBuilder.DropTable(
                name: "Rooms");

            // Settings saved without an account get 0, since the column goes back to NOT NULL.
            migrationBuilder.Sql("UPDATE `Settings` SET `accountId` = 0 WHERE `accountId` IS NULL;");

            // oldNullable: true records the state being reverted. It runs after the UPDATE above,
            // so no row still holds NULL when NOT NULL is applied.
            migrationBuilder.AlterColumn<long>(
                name: "accountId",
                table: "Settings",
                type: "bigint",
                nullable: false,
                oldClrType: typeof(long),
                oldType: "bigint",
                oldNullable: true);
        }
    }
}
