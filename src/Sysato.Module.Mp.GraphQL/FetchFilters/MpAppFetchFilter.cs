/*
 * Acts as the MpApp filter in the dynamic GraphQL fetch pipeline, receiving each filter entry with
 * the current query; one instance serves each dependency-injection scope.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Mp.GraphQL.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Mp.GraphQL.FetchFilters;

public class MpAppFetchFilter : IGqlDynamicFetchFilter<MpApp>, IScopedDependency
{
    public IQueryable<MpApp> DoFilter(IQueryable<MpApp> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {

        }

        return null;
    }
}
