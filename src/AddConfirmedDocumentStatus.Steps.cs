/*
 * Adds one row named Confirmed to DocumentStatuses on Up and deletes that same row by its Id on
 * Down, so the two steps undo each other.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddConfirmedDocumentStatus
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column types are given explicitly, so the SQL can be generated without looking the
            // table up in the model. The Id must stay equal to the one in Down.
            migrationBuilder.InsertData(
                table: "DocumentStatuses",
                columns: new[] { "Id", "Name" },
                columnTypes: new[] { "uniqueidentifier", "nvarchar(max)" },
                values: new object[] { new Guid("77777777-7777-3333-3333-333333333333"), "Confirmed" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deletes by the same Id that Up inserts. If the two differed, Down would leave the
            // Confirmed row behind.
            migrationBuilder.DeleteData(
                table: "DocumentStatuses",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValue: new Guid("77777777-7777-3333-3333-333333333333"));
        }
    }
}
