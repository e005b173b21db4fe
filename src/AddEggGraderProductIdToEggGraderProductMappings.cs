#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class AddEggGraderProductIdToEggGraderProductMappings : Migration
    {
        /// <summary>
        /// The migration tooling creates migrations through a parameterless constructor, so this
        /// one takes no arguments.
        /// </summary>
        public AddEggGraderProductIdToEggGraderProductMappings()
        {
        }
    }
}
