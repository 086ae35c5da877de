using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using GreenDonut;
using Sysato.Module.Mp.GraphQL.DataLoaders;
using Sysato.Module.Mp.GraphQL.Domain;
using Sysato.Module.Mp.GraphQL.Dto;
using Moonlit;
using HotChocolate;
using HotChocolate.Resolvers;
using HotChocolate.Types;

namespace Sysato.Module.Mp.GraphQL.Extensions
{
    [ExtendObjectType(typeof(MpPage))]
    public class MpPageExtensions
    {
        public async Task<MpApp> GetMpApp([Parent] MpPage target, MpAppDataLoader loader)
        {
            return await loader.LoadAsync(target.MpAppId);
        }


        /// <summary>
        /// All pages resolved in one request share one batch, and a page with no widgets gets an
        /// empty array.
        /// </summary>
        public async Task<MpWidgetDto[]> GetWidgets([Parent] MpPage target, MpWidgetDtoByMpPageIdGroupedDataLoader loader)
        {
            return await loader.LoadAsync(target.Id);
        }


        public class MpWidgetDtoByMpPageIdGroupedDataLoader : GroupedDataLoader<long, MpWidgetDto>
        {
            private readonly IMpGplQueryProvider _repository;

            public MpWidgetDtoByMpPageIdGroupedDataLoader(IMpGplQueryProvider repository,
                IBatchScheduler batchScheduler, DataLoaderOptions options) : base(batchScheduler, options)
            {
                _repository = repository;
            }

            protected override async Task<ILookup<long, MpWidgetDto>> LoadGroupedBatchAsync(
                IReadOnlyList<long> keys,
                CancellationToken cancellationToken)
            {
                // Goes through GetLoaderQuery, so this batch runs on its own context and can
                // overlap other loaders.
                var widgets = _repository.GetLoaderQuery<MpPageWidget>(q => q.Where(x => keys.Contains(x.MpPageId))
                    .ToList());
                var widgetTypeNames = widgets.Select(x=>x.Type).ToList();
                // Types are matched by Name against the widgets' Type, and all of them are fetched
                // in one query per batch.
                var widgetTypes = _repository.GetLoaderQuery<MpWidgetType>(q =>
                    q.Where(x => widgetTypeNames.Contains(x.Name)).ToList());
                var list = widgets.Select(w =>
                {
                    var dto = new MpWidgetDto();

                    dto.CopyFrom(w, true);

                    // One widget whose type has no row fails the whole batch, e.g. "not found
                    // widget type #nope in page#4".
                    var widgetType= widgetTypes.FirstOrDefault(wt => wt.Name == w.Type)?? throw new MoonlitFaultException($"not found widget type #{w.Type} in page#{w.MpPageId}", null, null);

                    dto.Component = widgetType.Component;

                    dto.SettingComponent = widgetType.SettingComponent;

                    return dto;
                }).ToList();

                // Grouped by the dto's MpPageId, which must therefore come over from the entity in
                // CopyFrom.
                return list.ToLookup(x => x.MpPageId);
            }
        }
    }
}
