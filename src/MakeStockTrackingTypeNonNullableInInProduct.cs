namespace Migrations.SqlServer.Data.Migrations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;

using Shared.Data.DbContexts;

[DbContext(typeof(AppDbContext))]
[Migration("20250506111516_MakeStockTrackingTypeNonNullableInInProduct")]
public partial class MakeStockTrackingTypeNonNullableInInProduct : Migration
{
	/// <inheritdoc />
	protected override void Up(MigrationBuilder migrationBuilder)
	{
		migrationBuilder.AlterColumn<int>(
			name: "StockTrackingType",
			table: "InProducts",
			type: "int",
			nullable: false,
			defaultValue: 0,
			oldClrType: typeof(int),
			oldType: "int",
			oldNullable: true);
	}

	/// <inheritdoc />
	protected override void Down(MigrationBuilder migrationBuilder)
	{
		migrationBuilder.AlterColumn<int>(
			name: "StockTrackingType",
			table: "InProducts",
			type: "int",
			nullable: true,
			oldClrType: typeof(int),
			oldType: "int");
	}
}
