using Microsoft.EntityFrameworkCore;

namespace DataAccess
{
    /// <summary>
    /// The context that the migrations in this project are registered to. The migrations name
    /// their entity types only as strings, so the context declares no entity class or DbSet.
    /// </summary>
    public class ApplicationDbContext : DbContext
    {
        public ApplicationDbContext(DbContextOptions<ApplicationDbContext> options)
            : base(options)
        {
        }
    }
}
