/*
 * Acts as the MpPage filter in the dynamic GraphQL fetch pipeline, receiving each filter entry
 * with the current query; one instance serves each dependency-injection scope.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Mp.GraphQL.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Mp.GraphQL.FetchFilters;

public class MpPageFetchFilter : IGqlDynamicFetchFilter<MpPage>, IScopedDependency
{
    public IQueryable<MpPage> DoFilter(IQueryable<MpPage> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {

        }

        return null;
    }
}
