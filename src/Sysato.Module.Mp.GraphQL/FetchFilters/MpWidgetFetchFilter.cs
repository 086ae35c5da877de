/*
 * Serves as the dynamic fetch filter for MpPageWidget queries, carries a scoped lifetime marker,
 * and branches on the incoming filter entry's name, where only "keyword" is listed.
 */
using System.Linq;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Mp.GraphQL.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Mp.GraphQL.FetchFilters;

public class MpWidgetFetchFilter : IGqlDynamicFetchFilter<MpPageWidget>, IScopedDependency
{
    public IQueryable<MpPageWidget> DoFilter(IQueryable<MpPageWidget> queryable, GqlDynamicFetchFilterEntry entry)
    {
        switch (entry.Name)
        {
            case "keyword":
                break;
        }

        return null;
    }
}
