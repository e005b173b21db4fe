using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data
{
    /// <summary>
    /// Creates the context for the EF Core tools (<c>dotnet ef</c>). The connection string points
    /// at a SQL Server on this machine; <c>--connection</c> points the tools at another one.
    /// </summary>
    public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
    {
        /// <inheritdoc />
        public AppDbContext CreateDbContext(string[] args)
        {
            var options = new DbContextOptionsBuilder<AppDbContext>()
                .UseSqlServer("Server=localhost;Database=AppDb;Integrated Security=true;TrustServerCertificate=true")
                .Options;

            return new AppDbContext(options);
        }
    }
}
