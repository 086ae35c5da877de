/*
 * Read-only EF Core context for this module; its options are typed to this class, so the container
 * and a context factory can build it separately from other contexts.
 */
using Sysato.GraphQLServer.EntityFramework;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Mp.GraphQL
{
    public class MpAppDbContextReadonly : AppDbContextReadonly
    {
        public MpAppDbContextReadonly(DbContextOptions<MpAppDbContextReadonly> dbContextOptions)
            : base(dbContextOptions)
        {
     
        }
    }
}
