/*
 * An Entity Framework Core migration that creates the SQL Server table TB_HandlingUnitProduct and
 * can remove it again. Up defines an identity key, eight optional foreign keys to lookup and wave
 * tables, one index per foreign-key column, and two filtered unique indexes. Down drops the whole
 * table. The constraints are declared inside CreateTable, so every referenced table must already
 * exist when Up runs.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250415080000_HandlingUnitProductTable")]
    public partial class HandlingUnitProductTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All columns but the key and FgActive accept null, so a row can exist before its
            // product, depositor or wave is known. FgActive is never null, and an insert that
            // omits it gets 'S'. SQL Server accepts a foreign key only when its column type
            // matches the referenced column, so changing a key column's type here needs the same
            // change in its principal table.
            migrationBuilder.CreateTable(
                name: "TB_HandlingUnitProduct",
                columns: table => new
                {
                    CdHandlingUnitProduct = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CdProduct = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    DsProduct = table.Column<string>(type: "TEXT", nullable: true),
                    CdBarcodeTreatment = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    DsBarcodeTreatment = table.Column<string>(type: "TEXT", nullable: true),
                    CdWorkArea = table.Column<string>(type: "NVARCHAR (100)", maxLength: 100, nullable: true),
                    DsWorkArea = table.Column<string>(type: "TEXT", nullable: true),
                    CdDepositor = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    DsDepositor = table.Column<string>(type: "TEXT", nullable: true),
                    CdWave = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    IdWave = table.Column<long>(type: "bigint", nullable: true),
                    CdWaveConfiguration = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    IdOutboundStrategyApplication = table.Column<long>(type: "bigint", nullable: true),
                    CdProductLockType = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    DtCreate = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UserCreate = table.Column<string>(type: "varchar(100)", maxLength: 100, nullable: true),
                    FgActive = table.Column<char>(type: "char(1)", maxLength: 1, nullable: false, defaultValue: 'S')
                },
                constraints: table =>
                {
                    // The key is the identity column, so SQL Server assigns values itself,
                    // starting at 1 and adding 1 per insert.
                    table.PrimaryKey("PK_TB_HandlingUnitProduct", x => x.CdHandlingUnitProduct);
                    // None of the foreign keys sets onDelete, so MigrationBuilder uses NoAction.
                    // Deleting a referenced row fails while a row here still points at it. A null
                    // value in a key column is not checked at all.
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_BarcodeTreatment_CdBarcodeTreatment",
                        column: x => x.CdBarcodeTreatment,
                        principalTable: "TB_BarcodeTreatment",
                        principalColumn: "CdBarcodeTreatment");
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_Depositor_CdDepositor",
                        column: x => x.CdDepositor,
                        principalTable: "TB_Depositor",
                        principalColumn: "CdDepositor");
                    // This name is cut short with a tilde and is stored exactly as written. Any
                    // later migration that drops or renames this constraint must use the same
                    // string.
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_OutboundStrategyApplication_IdOu~",
                        column: x => x.IdOutboundStrategyApplication,
                        principalTable: "TB_OutboundStrategyApplication",
                        principalColumn: "IdOutboundStrategyApplication");
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_Product_CdProduct",
                        column: x => x.CdProduct,
                        principalTable: "TB_Product",
                        principalColumn: "CdProduct");
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_ProductLockType_CdProductLockType",
                        column: x => x.CdProductLockType,
                        principalTable: "TB_ProductLockType",
                        principalColumn: "CdProductLockType");
                    // The wave is enforced only through the numeric IdWave. CdWave has no
                    // constraint, so it may disagree with the wave that IdWave references.
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_Wave_IdWave",
                        column: x => x.IdWave,
                        principalTable: "TB_Wave",
                        principalColumn: "IdWave");
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_WaveConfiguration_CdWaveConfigura~",
                        column: x => x.CdWaveConfiguration,
                        principalTable: "TB_WaveConfiguration",
                        principalColumn: "CdWaveConfiguration");
                    table.ForeignKey(
                        name: "FK_TB_HandlingUnitProduct_TB_WorkArea_CdWorkArea",
                        column: x => x.CdWorkArea,
                        principalTable: "TB_WorkArea",
                        principalColumn: "CdWorkArea");
                });

            // SQL Server does not index foreign-key columns on its own. These eight indexes serve
            // joins on each key and the lookup SQL Server makes here when a referenced row is
            // deleted.
            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_CdBarcodeTreatment",
                table: "TB_HandlingUnitProduct",
                column: "CdBarcodeTreatment");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_CdDepositor",
                table: "TB_HandlingUnitProduct",
                column: "CdDepositor");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_CdProduct",
                table: "TB_HandlingUnitProduct",
                column: "CdProduct");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_CdProductLockType",
                table: "TB_HandlingUnitProduct",
                column: "CdProductLockType");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_CdWaveConfiguration",
                table: "TB_HandlingUnitProduct",
                column: "CdWaveConfiguration");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_CdWorkArea",
                table: "TB_HandlingUnitProduct",
                column: "CdWorkArea");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_IdOutboundStrategyApplication",
                table: "TB_HandlingUnitProduct",
                column: "IdOutboundStrategyApplication");

            migrationBuilder.CreateIndex(
                name: "IX_TB_HandlingUnitProduct_IdWave",
                table: "TB_HandlingUnitProduct",
                column: "IdWave");

            // The filter limits uniqueness to rows where both columns are set. Two rows (P1, D1)
            // conflict, but (P1, null) may appear any number of times. The filter also keeps SQL
            // Server from treating several nulls as duplicates.
            migrationBuilder.CreateIndex(
                name: "UC_HandlingUnit",
                table: "TB_HandlingUnitProduct",
                columns: new[] { "CdProduct", "CdDepositor" },
                unique: true,
                filter: "[CdProduct] IS NOT NULL AND [CdDepositor] IS NOT NULL");

            // The same filtered rule applies to the triple. For example, (W1, P1, D1) and (W2, P1,
            // D1) differ under this index.
            migrationBuilder.CreateIndex(
                name: "UC_HandlingWaveUnit",
                table: "TB_HandlingUnitProduct",
                columns: new[] { "IdWave", "CdProduct", "CdDepositor" },
                unique: true,
                filter: "[IdWave] IS NOT NULL AND [CdProduct] IS NOT NULL AND [CdDepositor] IS NOT NULL");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its indexes and its own foreign keys. No other table
            // in this migration references it, so nothing else needs to be dropped first.
            migrationBuilder.DropTable(
                name: "TB_HandlingUnitProduct");
        }
    }
}
