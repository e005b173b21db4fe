using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Metadata;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Locals for arrays with constant values

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Shared.Data.DbContexts.AppDbContext))]
    [Migration("20250709120309_CreateEggGraderProduct")]
    public partial class CreateEggGraderProduct : Migration
    {
    }
}
