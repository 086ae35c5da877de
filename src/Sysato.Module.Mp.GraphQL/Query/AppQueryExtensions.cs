/*
 * Adds the Mp module's fields to the GraphQL AppQuery root type. Most entities get a Fetch field,
 * which passes the dynamic fetch input and that entity's filter service to AppQuery.QueryEntity
 * for a PageResult, and a Get field, which loads one row by id through QueryEntityById. Every
 * field reads through the injected IMpGplQueryProvider. Page lookups by url or type and the widget
 * catalog query GetQuery directly instead.
 */
using HotChocolate;
using HotChocolate.Types;
using Sysato.GraphQLServer;
using Sysato.GraphQLServer.GqlDynamicFetch;
using Sysato.Module.Mp.GraphQL.Domain;
using Sysato.Module.Sys.Enumerations;

namespace Sysato.Module.Mp.GraphQL.Query
{

    [ExtendObjectType(typeof(AppQuery))]
    public class AppQueryExtensions
    {



        /// <summary>
        /// Both the app id and the url must match; no ordering is applied, so if several pages
        /// match, the database decides which comes first, and null is returned when none does.
        /// </summary>
        public async Task<MpPage> MpPageGetByUrl([Parent] AppQuery appQuery , long? appId ,string url,[Service] IMpGplQueryProvider query)
        {
            return query.GetQuery<MpPage>().FirstOrDefault(x=>x.MpAppId == appId && x.Url == url);
        }
        
        /// <summary>
        /// Same lookup as MpPageGetByUrl, but matched on the page's Type instead of its Url.
        /// </summary>
        public async Task<MpPage> MpPageGetByType([Parent] AppQuery appQuery , long? appId ,string type,[Service] IMpGplQueryProvider query)
        {
            return query.GetQuery<MpPage>().FirstOrDefault(x=>x.MpAppId == appId && x.Type == type);
        }
        
        
        #region MpApp
        
        /// <summary>
        /// The Fetch/Get pair here is repeated unchanged for MpPage, MpPageTemplateWidget,
        /// MpPageWidget and MpWidgetType below; only the entity type and filter service differ.
        /// </summary>
        public async Task<PageResult<MpApp>> MpAppFetch([Parent] AppQuery appQuery, GqlDynamicFetchInput input,
            [Service] IMpGplQueryProvider query , [Service] GqlDynamicFetchFilter<MpApp> filter)
        {
            return await appQuery.QueryEntity(input, query , filter);
        }

        public async Task<MpApp> MpAppGet([Parent] AppQuery appQuery, long id,
            [Service] IMpGplQueryProvider query)
        {
            return await appQuery.QueryEntityById<MpApp>(id, query);
        }

        #endregion

        #region MpPage

        public async Task<PageResult<MpPage>> MpPageFetch([Parent] AppQuery appQuery, GqlDynamicFetchInput input,
            [Service] IMpGplQueryProvider query , [Service] GqlDynamicFetchFilter<MpPage> filter)
        {
            return await appQuery.QueryEntity(input, query , filter);
        }

        public async Task<MpPage> MpPageGet([Parent] AppQuery appQuery, long id,
            [Service] IMpGplQueryProvider query)
        {
            return await appQuery.QueryEntityById<MpPage>(id, query);
        }

        #endregion


        #region MpPageTemplateWidget
        
        public async Task<PageResult<MpPageTemplateWidget>> MpPageTemplateWidgetFetch([Parent] AppQuery appQuery, GqlDynamicFetchInput input,
            [Service] IMpGplQueryProvider query , [Service] GqlDynamicFetchFilter<MpPageTemplateWidget> filter)
        {
            return await appQuery.QueryEntity(input, query , filter);
        }

        public async Task<MpPageTemplateWidget> MpPageTemplateWidgetGet([Parent] AppQuery appQuery, long id,
            [Service] IMpGplQueryProvider query)
        {
            return await appQuery.QueryEntityById<MpPageTemplateWidget>(id, query);
        }



        #endregion
        


        #region MpPageWidget

        public async Task<PageResult<MpPageWidget>> MpPageWidgetFetch([Parent] AppQuery appQuery, GqlDynamicFetchInput input,
            [Service] IMpGplQueryProvider query , [Service] GqlDynamicFetchFilter<MpPageWidget> filter)
        {
            return await appQuery.QueryEntity(input, query , filter);
        }

        public async Task<MpPageWidget> MpPageWidgetGet([Parent] AppQuery appQuery, long id,
            [Service] IMpGplQueryProvider query)
        {
            return await appQuery.QueryEntityById<MpPageWidget>(id, query);
        }
        #endregion
        
        #region MpWidgetType
        public async Task<PageResult<MpWidgetType>> MpWidgetTypeFetch([Parent] AppQuery appQuery, GqlDynamicFetchInput input,
            [Service] IMpGplQueryProvider query , [Service] GqlDynamicFetchFilter<MpWidgetType> filter)
        {
            return await appQuery.QueryEntity(input, query , filter);
        }

        public async Task<MpWidgetType> MpWidgetTypeGet([Parent] AppQuery appQuery, long id,
            [Service] IMpGplQueryProvider query)
        {
            return await appQuery.QueryEntityById<MpWidgetType>(id, query);
        }

        /// <summary>
        /// One catalog group: Label and Name both carry the catalog value, and Widgets holds the
        /// enabled widget types in that catalog.
        /// </summary>
        public class MpWidgetTypeCatalogDto
        {
            public string Label { get; set; }
            public string Name { get; set; }
            public List<MpWidgetType> Widgets { get; set; }
        }

        /// <summary>
        /// Groups enabled widget types by Catalog in memory: DistinctBy keeps the first widget of
        /// each catalog in list order, so groups appear in order of first appearance, and each
        /// group rescans the full list for its members. Example: A(base), B(form), C(base) gives
        /// base [A, C] then form [B]; widgets with a null catalog fall into one group with a null
        /// label.
        /// </summary>
        public async Task<List<MpWidgetTypeCatalogDto>> MpWidgetTypeCatalogFetch([Parent] AppQuery appQuery,
            [Service] IMpGplQueryProvider query , [Service] GqlDynamicFetchFilter<MpApp> filter)
        {
            // Only rows whose Status equals the Enabled id are kept; ToList loads them once, so
            // the grouping below runs on this list, not the database.
            var widgets = query.GetQuery<MpWidgetType>().Where(x=>x.Status == SysNormalStatus.Enabled.Id).ToList();

            return widgets.DistinctBy(x=>x.Catalog).Select(w => new MpWidgetTypeCatalogDto()
            {
                Label = w.Catalog,
                Name = w.Catalog,
                Widgets = widgets.Where(x=>x.Catalog == w.Catalog).ToList()
            }).ToList();
        }
        #endregion

    }
    
}
