using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace DataAccess
{
    /// <summary>
    /// Creates the context for the EF Core tools (dotnet-ef). The connection string comes from the
    /// setting ConnectionStrings__DefaultConnection, else a SQL Server on localhost.
    /// </summary>
    public class ApplicationDbContextFactory : IDesignTimeDbContextFactory<ApplicationDbContext>
    {
        private const string LocalConnection =
            "Server=localhost;Database=DataAccess;Trusted_Connection=True;TrustServerCertificate=True";

        public ApplicationDbContext CreateDbContext(string[] args)
        {
            var connectionString = Environment.GetEnvironmentVariable("ConnectionStrings__DefaultConnection");
            var options = new DbContextOptionsBuilder<ApplicationDbContext>()
                .UseSqlServer(string.IsNullOrEmpty(connectionString) ? LocalConnection : connectionString)
                .Options;
            return new ApplicationDbContext(options);
        }
    }
}
