using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506103000_UpdateProductsStockTrackingType")]
    public partial class UpdateProductsStockTrackingType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.UpdateData(
                table: "Products",
                keyColumns: new[] { "StockTrackingType" },
                keyColumnTypes: new[] { "int" },
                keyValues: new object[] { null },
                columns: new[] { "StockTrackingType" },
                columnTypes: new[] { "int" },
                values: new object[] { 0 });
        }
    }
}
