using Sysato.GraphQLServer;

namespace Sysato.Module.Mp.GraphQL
{
    /// <summary>
    /// The Mp module's query provider, served by MpGplQueryProvider over MpAppDbContextReadonly.
    /// </summary>
    public interface IMpGplQueryProvider : IGplQueryProvider
    {
    }
}
