/*
 * Adds the Mp module to a GraphQL builder: a factory of read-only PostgreSQL contexts, the query
 * provider, one fetch filter per entity, then the schema's object types, type extensions and
 * DataLoaders. The fetch fields go through GqlDynamicFetchFilter<T>. For each filter entry, it
 * asks the filters registered for T and uses the first query one returns; if none returns one, it
 * compares the property named by the entry.
 */
using HotChocolate.Execution.Configuration;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Mp.GraphQL.DataLoaders;
using Sysato.Module.Mp.GraphQL.Domain;
using Sysato.Module.Mp.GraphQL.Extensions;
using Sysato.Module.Mp.GraphQL.FetchFilters;
using Sysato.Module.Mp.GraphQL.Query;
using Sysato.Module.Mp.GraphQL.Types;

namespace Sysato.Module.Mp.GraphQL
{
    /// <summary>
    /// The Mp module's start: its database, services, types and DataLoaders, added to the server's GraphQL schema.
    /// </summary>
    public static class MpGraphQLModule
    {
        public static IRequestExecutorBuilder AddMpGraphQLModule(this IRequestExecutorBuilder builder, string connectionString)
        {
            // Contexts come from a factory over Npgsql, with the connection string passed as
            // given.
            builder.Services.AddDbContextFactory<MpAppDbContextReadonly>(options => options.UseNpgsql(connectionString));
            builder.Services.AddScoped<IMpGplQueryProvider, MpGplQueryProvider>();
            builder.Services.AddScoped<IGqlDynamicFetchFilter<MpApp>, MpAppFetchFilter>();
            builder.Services.AddScoped<IGqlDynamicFetchFilter<MpPage>, MpPageFetchFilter>();
            builder.Services.AddScoped<IGqlDynamicFetchFilter<MpPageTemplateWidget>, MpPageTemplateWidgetFetchFilter>();
            builder.Services.AddScoped<IGqlDynamicFetchFilter<MpPageWidget>, MpWidgetFetchFilter>();
            builder.Services.AddScoped<IGqlDynamicFetchFilter<MpWidgetType>, MpWidgetTypeFetchFilter>();
            // An open generic: this one line serves GqlDynamicFetchFilter<T> for every entity,
            // injected with the filters registered above for that T. For a T with none, every
            // entry falls to the property comparison.
            builder.Services.AddScoped(typeof(GqlDynamicFetchFilter<>));

            // Every entity type gets a DataLoader and a Nullable variant; the last loader is a
            // type nested in MpPageExtensions.
            return builder
                .AddTypeExtension<AppQueryExtensions>()
                .AddTypeExtension<MpPageExtensions>()
                .AddTypeExtension<MpWidgetExtensions>()
                .AddType<MpAppObjectType>()
                .AddType<MpPageObjectType>()
                .AddType<MpPageTemplateWidgetObjectType>()
                .AddType<MpPageWidgetObjectType>()
                .AddType<MpWidgetDtoObjectType>()
                .AddType<MpWidgetTypeObjectType>()
                .AddDataLoader<MpAppDataLoader>()
                .AddDataLoader<MpAppNullableDataLoader>()
                .AddDataLoader<MpPageDataLoader>()
                .AddDataLoader<MpPageNullableDataLoader>()
                .AddDataLoader<MpPageTemplateWidgetDataLoader>()
                .AddDataLoader<MpPageTemplateWidgetNullableDataLoader>()
                .AddDataLoader<MpPageWidgetDataLoader>()
                .AddDataLoader<MpPageWidgetNullableDataLoader>()
                .AddDataLoader<MpWidgetTypeDataLoader>()
                .AddDataLoader<MpWidgetTypeNullableDataLoader>()
                .AddDataLoader<MpPageExtensions.MpWidgetDtoByMpPageIdGroupedDataLoader>();
        }
    }
}
