/*
 * Acts as the MpPageTemplateWidget filter in the dynamic GraphQL fetch pipeline, receiving each
 * named filter entry together with the current query; one instance serves each
 * dependency-injection scope.
 */
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Mp.GraphQL.Domain;
using Moonlit.DependencyInjection;

namespace Sysato.Module.Mp.GraphQL.FetchFilters;

public class MpPageTemplateWidgetFetchFilter : IGqlDynamicFetchFilter<MpPageTemplateWidget>, IScopedDependency
{
    public IQueryable<MpPageTemplateWidget> DoFilter(IQueryable<MpPageTemplateWidget> queryable, GqlDynamicFetchFilterEntry entry)
    {
        if (entry.Name == "keyword")
        {

        }

        return null;
    }
}
