/*
 * Backfills status history by giving each input document that has no status change rows one
 * starting row, using raw SQL run during migration.
 */
using Data.Entities;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250801110920_BackfillDocumentStatusChanges")]
    public class BackfillDocumentStatusChanges : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The LEFT JOIN with dsc.Id IS NULL keeps only documents lacking any status change, so
            // each gets a single row at OrderIndex 0 with the fixed status id, all sharing one
            // @now timestamp.
            migrationBuilder.Sql(@"
DECLARE @now DATETIME2 = SYSUTCDATETIME();
INSERT INTO DocumentStatusChanges (
    Id, DocumentId, 
    StatusId, 
    [OrderIndex], CreatedAt
)
SELECT
    NEWID(), d.Id, 
    '66666666-6666-3333-3333-333333333333', 
    0, @now
FROM InputDocuments d
LEFT JOIN DocumentStatusChanges dsc ON d.Id = dsc.DocumentId
WHERE dsc.Id IS NULL;
");
        }

    }
}
