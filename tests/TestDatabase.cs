using DeluxeNET.Data;
using Microsoft.EntityFrameworkCore;
using MySqlConnector;

// The tests change the connection variable that the factory reads, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DeluxeNET.Tests
{
    // A database of its own for one test, on the server that DELUXENET_CONNECTION names,
    // with AppDbContext created by the factory that `dotnet ef` calls.
    public sealed class TestDatabase : IDisposable
    {
        private readonly string? connection;

        public TestDatabase(string name)
        {
            connection = Environment.GetEnvironmentVariable(AppDbContextFactory.ConnectionVariable)
                ?? throw new InvalidOperationException($"Set {AppDbContextFactory.ConnectionVariable} to run the tests.");
            var builder = new MySqlConnectionStringBuilder(connection) { Database = "deluxenet_test_" + name };
            Environment.SetEnvironmentVariable(AppDbContextFactory.ConnectionVariable, builder.ConnectionString);
            Context = NewContext();
            Context.Database.EnsureDeleted();
        }

        public AppDbContext Context { get; }

        public AppDbContext NewContext() => new AppDbContextFactory().CreateDbContext([]);

        public void Dispose()
        {
            Context.Database.EnsureDeleted();
            Context.Dispose();
            Environment.SetEnvironmentVariable(AppDbContextFactory.ConnectionVariable, connection);
        }
    }
}
