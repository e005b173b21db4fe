using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250520090000_MigratePackSpecsToPackSpecLevel")]
    public partial class MigratePackSpecsToPackSpecLevel : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Gives each pack spec that has no level yet its first one, level 1.
            migrationBuilder.Sql(@"
INSERT INTO PackSpecLevels (Id, PackSpecId, [Level])
SELECT NEWID(), ps.Id, 1
FROM PackSpecs ps
WHERE NOT EXISTS (SELECT 1 FROM PackSpecLevels psl WHERE psl.PackSpecId = ps.Id);
");
        }
    }
}
