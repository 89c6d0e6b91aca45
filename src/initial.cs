/*
 * The first schema step. It sets the database's default character set to utf8mb4 and creates the
 * CachedLogins and Accounts tables for the CachedLogin and account classes. Later migrations build
 * on this schema. Down removes both tables but does not undo the character-set change.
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
    [Migration("20260420070000_initial")]
    public class initial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Runs first so the database default is utf8mb4 before any table exists. Each table
            // and text column below also names utf8mb4 explicitly.
            migrationBuilder.AlterDatabase()
                .Annotation("MySql:CharSet", "utf8mb4");

            // Id is an auto-increment bigint, so EF inserts a new row with key 0 and reads back
            // the generated value. The other columns are NOT NULL, matching the class's
            // non-nullable properties.
            migrationBuilder.CreateTable(
                name: "CachedLogins",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    accountId = table.Column<long>(type: "bigint", nullable: false),
                    lastLoginTime = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    platform = table.Column<int>(type: "int", nullable: false),
                    platformId = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    requirePassword = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_CachedLogins", x => x.Id);
                })
                .Annotation("MySql:CharSet", "utf8mb4");

            // The key column is accountId, which EF picks through the class-name-plus-Id
            // convention. Booleans map to tinyint(1), and DateTime maps to datetime(6), which
            // keeps microseconds.
            migrationBuilder.CreateTable(
                name: "Accounts",
                columns: table => new
                {
                    accountId = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    username = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    displayName = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    profileImage = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    bannerImage = table.Column<string>(type: "longtext", nullable: false)
                        .Annotation("MySql:CharSet", "utf8mb4"),
                    isJunior = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    platforms = table.Column<int>(type: "int", nullable: false),
                    personalPronouns = table.Column<int>(type: "int", nullable: false),
                    identityFlags = table.Column<int>(type: "int", nullable: false),
                    createdAt = table.Column<DateTime>(type: "datetime(6)", nullable: false),
                    isMetaPlatformBlocked = table.Column<bool>(type: "tinyint(1)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Accounts", x => x.accountId);
                })
                .Annotation("MySql:CharSet", "utf8mb4");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No foreign keys join the two tables, so they can be dropped in either order.
            migrationBuilder.DropTable(
                name: "Accounts");

            migrationBuilder.DropTable(
                name: "CachedLogins");
        }
    }
}
