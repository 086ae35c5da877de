// Stand-in for the Sysato.GraphQLServer package, which no registry serves.
using Microsoft.EntityFrameworkCore;

namespace Sysato.GraphQLServer.EntityFramework;

/// <summary>
/// A module's read-only context: its model is every IEntityTypeConfiguration in the derived context's assembly.
/// </summary>
public abstract class AppDbContextReadonly : DbContext
{
    protected AppDbContextReadonly(DbContextOptions options) : base(options)
    {
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        modelBuilder.ApplyConfigurationsFromAssembly(GetType().Assembly);
    }
}
