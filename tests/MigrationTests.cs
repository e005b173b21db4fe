/*
 * Builds the context through the same design-time factory the EF tools use, then generates
 * migration scripts from it without running them. One test checks the full list and order of
 * migration ids. Another scripts each migration on its own and looks for a known fragment in its
 * up script and, where given, its down script. A third parses the whole script with ScriptDom's
 * T-SQL parser.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Migrations.SqlServer.Data;
using Shared.Data.DbContexts;
using Xunit;

namespace Migrations.SqlServer.Tests
{
    /// <summary>
    /// Generates T-SQL through the context that <c>dotnet ef</c> creates, with EF Core's SQL Server
    /// provider, as <c>dotnet ef migrations script</c> does.
    /// </summary>
    public class MigrationTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so each test gets its own
        /// context. The factory ignores its arguments, so an empty array is enough.
        /// </summary>
        private readonly AppDbContext context = new AppDbContextFactory().CreateDbContext([]);

        /// <summary>
        /// Ids come back sorted, and the leading timestamp sets the order. The property is re-read
        /// on every use, so a test that needs it more than once copies it into a local.
        /// </summary>
        private string[] Ids => context.Database.GetMigrations().ToArray();

        /// <summary>
        /// The migrator resolved from the context scripts for the same provider and migrations
        /// assembly that the context was built with.
        /// </summary>
        private IMigrator Migrator => context.GetService<IMigrator>();

        [Fact]
        public void AllTwelveMigrationsAreFoundInIdOrder()
        {
            // Substring(15) drops the 14-digit timestamp and the underscore after it, leaving the
            // class name. The array's order is checked too, so reordering or renaming a migration
            // fails this test.
            Assert.Equal(
                new[]
                {
                    "HandlingUnitProductTable",
                    "AddPackagingMaterialAllocationTable",
                    "UpdateProductsStockTrackingType",
                    "MakeStockTrackingTypeNonNullableInInProduct",
                    "RenameEggTransportTerminalScreen",
                    "MigratePackSpecsToPackSpecLevel",
                    "AddConfirmedDocumentStatus",
                    "RenameOperationTypeToOperationTypeCodeInDocumentType",
                    "CreateEggGraderProduct",
                    "AddEggGraderProductIdToEggGraderProductMappings",
                    "AddMinWeightAndMaxWeightToEggSize",
                    "BackfillDocumentStatusChanges",
                },
                Ids.Select(id => id.Substring(15)));
        }

        /// <summary>
        /// Each row gives a migration name, a fragment its up script must contain, and a fragment
        /// its down script must contain; null skips the down check. Fragments use \n because the
        /// generated script's line endings are normalised before comparing.
        /// </summary>
        [Theory]
        [InlineData("HandlingUnitProductTable", "CREATE UNIQUE INDEX [UC_HandlingWaveUnit] ON [TB_HandlingUnitProduct]", "DROP TABLE [TB_HandlingUnitProduct];")]
        [InlineData("AddPackagingMaterialAllocationTable", "FOREIGN KEY ([PackagingMaterialId]) REFERENCES [PackagingMaterials] ([Id])", "DROP TABLE [PackagingMaterialAllocations];")]
        [InlineData("UpdateProductsStockTrackingType", "UPDATE [Products] SET [StockTrackingType] = 0\nWHERE [StockTrackingType] IS NULL;", null)]
        [InlineData("MakeStockTrackingTypeNonNullableInInProduct", "ALTER TABLE [InProducts] ALTER COLUMN [StockTrackingType] int NOT NULL;", "ALTER TABLE [InProducts] ALTER COLUMN [StockTrackingType] int NULL;")]
        [InlineData("RenameEggTransportTerminalScreen", "UPDATE [Screens] SET [Name] = N'Egg Transport'\nWHERE [Name] = N'Egg Transport Terminal';", "UPDATE [Screens] SET [Name] = N'Egg Transport Terminal'\nWHERE [Name] = N'Egg Transport';")]
        [InlineData("MigratePackSpecsToPackSpecLevel", "INSERT INTO PackSpecLevels (Id, PackSpecId, [Level])", null)]
        [InlineData("AddConfirmedDocumentStatus", "VALUES ('77777777-7777-3333-3333-333333333333', N'Confirmed');", "DELETE FROM [DocumentStatuses]\nWHERE [Id] = '77777777-7777-3333-3333-333333333333';")]
        [InlineData("RenameOperationTypeToOperationTypeCodeInDocumentType", "EXEC sp_rename N'[DocumentTypes].[OperationType]', N'OperationTypeCode', 'COLUMN';", "EXEC sp_rename N'[DocumentTypes].[OperationTypeCode]', N'OperationType', 'COLUMN';")]
        [InlineData("CreateEggGraderProduct", "CREATE UNIQUE INDEX [IX_EggGraderProducts_Code] ON [EggGraderProducts] ([Code])", "DROP TABLE [EggGraderProducts];")]
        [InlineData("AddEggGraderProductIdToEggGraderProductMappings", "FOREIGN KEY ([EggGraderProductId]) REFERENCES [EggGraderProducts] ([Id]);", "ALTER TABLE [EggGraderProductMappings] DROP COLUMN [EggGraderProductId];")]
        [InlineData("AddMinWeightAndMaxWeightToEggSize", "ALTER TABLE [EggSizes] ADD [MaxWeight] decimal(18,2) NOT NULL DEFAULT 0.0;", "ALTER TABLE [EggSizes] DROP COLUMN [MaxWeight];")]
        [InlineData("BackfillDocumentStatusChanges", "INSERT INTO DocumentStatusChanges (", null)]
        public void UpMakesItsChangeAndDownTakesItBack(string name, string up, string? down)
        {
            var ids = Ids;
            // Matching on "_" plus the name keeps a migration whose name merely ends with the same
            // text from matching. A name with no match gives -1, and the lines below then throw.
            var index = Array.FindIndex(ids, id => id.EndsWith("_" + name));
            // The first migration is scripted from an empty database, and every other one from the
            // migration just before it, so the script holds that single migration. Example: the
            // seventh id has index 6, so the range is ids[5] to ids[6].
            var previous = index == 0 ? Migration.InitialDatabase : ids[index - 1];

            Assert.Contains(up, Migrator.GenerateScript(previous, ids[index]).ReplaceLineEndings("\n"));
            if (down != null)
            {
                // Swapping the arguments gives the script that reverts from ids[index] back to
                // previous.
                Assert.Contains(down, Migrator.GenerateScript(ids[index], previous).ReplaceLineEndings("\n"));
            }
        }

        [Fact]
        public void WholeScriptParsesAsTSql()
        {
            // With no arguments, GenerateScript covers every migration starting from an empty
            // database. initialQuotedIdentifiers: true lets double-quoted names parse as
            // identifiers.
            new TSql160Parser(initialQuotedIdentifiers: true).Parse(new StringReader(Migrator.GenerateScript()), out var errors);

            // Only parse errors are checked, because the script is never run against a database.
            Assert.Empty(errors);
        }
    }
}
