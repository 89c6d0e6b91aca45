/*
 * Adds two tables: RoomInstance first, then Heartbeats, whose nullable RoomInstanceId column
 * references it. An index is then put on that column. Down removes both tables in reverse order.
 * The partial class is completed by BuildTargetModel, which records the model as it stands after
 * these changes, including the Heartbeat to RoomInstance relationship.
 */
using System;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DeluxeNET.Migrations
{
    /// <inheritdoc />
    public partial class heartbeatData : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // RoomInstance must be created before Heartbeats because the Heartbeats foreign key
            // names it as the principal table. RoomId and SubRoomId here are plain bigint columns
            // with no constraint, so this migration does not tie an instance to a Rooms or
            // SubRooms row.
            migrationBuilder.CreateTable(
                name: "RoomInstance",
                columns: table => new
                {
                    RoomInstanceId = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    RoomId = table.Column<long>(type: "bigint", nullable: false),
                    SubRoomId = table.Column<long>(type: "bigint", nullable: false),
                    Name = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    RoomInstanceType = table.Column<int>(type: "int", nullable: false),
                    Location = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PhotonRegion = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PhotonRegionId = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    PhotonRoomId = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    MaxCapacity = table.Column<int>(type: "int", nullable: false),
                    IsFull = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    IsInProgress = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    IsPrivate = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    MatchmakingPolicy = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // The key column uses MySQL's identity strategy, so the database assigns
                    // RoomInstanceId on insert; code adding a row should leave it unset.
                    table.PrimaryKey("PK_RoomInstance", x => x.RoomInstanceId);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // RoomInstanceId is the only nullable column in Heartbeats, which lets a heartbeat row
            // exist without any linked room instance.
            migrationBuilder.CreateTable(
                name: "Heartbeats",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    PlayerId = table.Column<long>(type: "bigint", nullable: false),
                    StatusVisibility = table.Column<int>(type: "int", nullable: false),
                    Platform = table.Column<int>(type: "int", nullable: false),
                    DeviceClass = table.Column<int>(type: "int", nullable: false),
                    RoomInstanceId = table.Column<long>(type: "bigint", nullable: true),
                    VrMovementMode = table.Column<int>(type: "int", nullable: false),
                    LastOnline = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    IsOnline = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    AppVersion = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4")
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Heartbeats", x => x.Id);
                    // With SetNull, deleting a RoomInstance keeps its heartbeat rows and sets
                    // their RoomInstanceId to NULL. This only works because the column is
                    // nullable; making it non-nullable would require changing the delete rule.
                    table.ForeignKey(
                        name: "FK_Heartbeats_RoomInstance_RoomInstanceId",
                        column: x => x.RoomInstanceId,
                        principalTable: "RoomInstance",
                        principalColumn: "RoomInstanceId",
                        onDelete: ReferentialAction.SetNull);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // The index name and column match HasIndex("RoomInstanceId") in the model snapshot, so
            // later migrations treat this index as already present.
            migrationBuilder.CreateIndex(
                name: "IX_Heartbeats_RoomInstanceId",
                table: "Heartbeats",
                column: "RoomInstanceId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Heartbeats is dropped first because its foreign key still references RoomInstance.
            // Dropping RoomInstance first would be refused while that constraint exists.
            migrationBuilder.DropTable(
                name: "Heartbeats");

            migrationBuilder.DropTable(
                name: "RoomInstance");
        }
    }
}
