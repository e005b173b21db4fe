/*
 * Declares an Entity Framework Core migration for AppDbContext, whose timestamped id sets its
 * place in the order migrations are applied.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250616151716_AddConfirmedDocumentStatus")]
    public partial class AddConfirmedDocumentStatus : Migration
    {
        /// <summary>
        /// EF Core creates migrations by reflection through a public parameterless constructor.
        /// </summary>
        public AddConfirmedDocumentStatus()
        {
        }
    }
}
