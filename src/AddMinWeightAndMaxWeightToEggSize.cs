using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250711153757_AddMinWeightAndMaxWeightToEggSize")]
    /// <inheritdoc />
    public partial class AddMinWeightAndMaxWeightToEggSize : Migration
    {
    }
}
