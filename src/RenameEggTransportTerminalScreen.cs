using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506153802_RenameEggTransportTerminalScreen")]
    public partial class RenameEggTransportTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.UpdateData(
                table: "Screens",
                keyColumns: new[] { "Name" },
                keyColumnTypes: new[] { "nvarchar(max)" },
                keyValues: new object[] { "Egg Transport Terminal" },
                columns: new[] { "Name" },
                columnTypes: new[] { "nvarchar(max)" },
                values: new object[] { "Egg Transport" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.UpdateData(
                table: "Screens",
                keyColumns: new[] { "Name" },
                keyColumnTypes: new[] { "nvarchar(max)" },
                keyValues: new object[] { "Egg Transport" },
                columns: new[] { "Name" },
                columnTypes: new[] { "nvarchar(max)" },
                values: new object[] { "Egg Transport Terminal" });
        }
    }
}
