using Data.Entities;
using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts
{
    /// <summary>
    /// The context that the migrations of this project are written for.
    /// </summary>
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options)
            : base(options)
        {
        }

        public DbSet<DocumentStatusChange> DocumentStatusChanges { get; set; }
    }
}
