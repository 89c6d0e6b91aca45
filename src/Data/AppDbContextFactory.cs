using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace DeluxeNET.Data
{
    // The start for `dotnet ef`: the tool calls this factory to create AppDbContext, and the
    // server it reaches comes from the connection string in DELUXENET_CONNECTION alone.
    public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
    {
        public const string ConnectionVariable = "DELUXENET_CONNECTION";

        public AppDbContext CreateDbContext(string[] args)
        {
            var connectionString = Environment.GetEnvironmentVariable(ConnectionVariable);
            if (string.IsNullOrWhiteSpace(connectionString))
                throw new InvalidOperationException(
                    $"Set {ConnectionVariable} to the MySQL or MariaDB connection string.");

            var options = new DbContextOptionsBuilder<AppDbContext>()
                .UseMySql(connectionString, ServerVersion.AutoDetect(connectionString))
                .Options;
            return new AppDbContext(options);
        }
    }
}
