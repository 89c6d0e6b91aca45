/*
 * Adds a required "bio" text column to the Accounts table when the migration is applied, and
 * removes it again when the migration is rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DeluxeNET.Migrations
{
    /// <inheritdoc />
    public partial class addBio : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The utf8mb4 character set annotation lets the column hold the full Unicode range,
            // including four-byte characters such as emoji.
            migrationBuilder.AddColumn<string>(
                name: "bio",
                table: "Accounts",
                type: "longtext",
                nullable: false)
                .Annotation("MySql:CharSet", "utf8mb4");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column on rollback discards any bio text already stored.
            migrationBuilder.DropColumn(
                name: "bio",
                table: "Accounts");
        }
    }
}
