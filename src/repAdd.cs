/*
 * Up adds a Reputations table to the MySQL schema through Entity Framework Core, and Down drops it
 * again. The table has an auto-increment bigint Id, a non-nullable accountId, an IsCheerful flag,
 * a float Noteriety column, a SelectedCheer int and six cheer counters. Other entities in the
 * paired target model are left unchanged.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

namespace DeluxeNET.Migrations
{
    /// <inheritdoc />
    public partial class repAdd : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // No foreign key or index on accountId is declared, so the schema itself does not link
            // these rows to Accounts.
            migrationBuilder.CreateTable(
                name: "Reputations",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("MySql:ValueGenerationStrategy", MySqlValueGenerationStrategy.IdentityColumn),
                    accountId = table.Column<long>(type: "bigint", nullable: false),
                    IsCheerful = table.Column<bool>(type: "tinyint(1)", nullable: false),
                    Noteriety = table.Column<float>(type: "float", nullable: false),
                    SelectedCheer = table.Column<int>(type: "int", nullable: false),
                    CheerHelpful = table.Column<int>(type: "int", nullable: false),
                    CheerGeneral = table.Column<int>(type: "int", nullable: false),
                    CheerGreatHost = table.Column<int>(type: "int", nullable: false),
                    CheerSportsman = table.Column<int>(type: "int", nullable: false),
                    CheerCredit = table.Column<int>(type: "int", nullable: false),
                    CheerCreative = table.Column<int>(type: "int", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is the key, so several rows can share one accountId.
                    table.PrimaryKey("PK_Reputations", x => x.Id);
                })
                .Annotation("MySql:CharSet", "utf8mb4");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table deletes every stored reputation row, so rolling back past this
            // migration loses that data.
            migrationBuilder.DropTable(
                name: "Reputations");
        }
    }
}
