/*
 * Fails when the model has changes that no migration snapshot records yet, so a migration must be
 * added.
 */
using Microsoft.EntityFrameworkCore;

namespace DeluxeNET.Tests
{
    public class ModelTests
    {
        [Fact]
        public void ModelMatchesTheSnapshot()
        {
            using var db = new TestDatabase("model");

            Assert.False(db.Context.Database.HasPendingModelChanges());
        }
    }
}
