/*
 * Adds an optional link from EggGraderProductMappings rows to EggGraderProducts, and removes it
 * again on rollback. Up adds the column, then its index, then the foreign key. Down reverses that
 * order, because the constraint must be dropped before the index and column it relies on.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250709124500_AddEggGraderProductIdToEggGraderProductMappings")]
    public partial class AddEggGraderProductIdToEggGraderProductMappings : Migration
    {
        public AddEggGraderProductIdToEggGraderProductMappings()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing mapping rows stay valid without a value or a default.
            migrationBuilder.AddColumn<Guid>(
                name: "EggGraderProductId",
                table: "EggGraderProductMappings",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_EggGraderProductId",
                table: "EggGraderProductMappings",
                column: "EggGraderProductId");

            // Every row holds null here, so creating the constraint cannot fail on existing data;
            // with no onDelete given, deletes default to no action.
            migrationBuilder.AddForeignKey(
                name: "FK_EggGraderProductMappings_EggGraderProducts_EggGraderProductId",
                table: "EggGraderProductMappings",
                column: "EggGraderProductId",
                principalTable: "EggGraderProducts",
                principalColumn: "Id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_EggGraderProductMappings_EggGraderProducts_EggGraderProductId",
                table: "EggGraderProductMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_EggGraderProductId",
                table: "EggGraderProductMappings");

            // Dropping the column discards every product link stored since Up ran.
            migrationBuilder.DropColumn(
                name: "EggGraderProductId",
                table: "EggGraderProductMappings");
        }
    }
}
