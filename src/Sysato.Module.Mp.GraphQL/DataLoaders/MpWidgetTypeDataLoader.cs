/*
 * Batch-loads MpWidgetType entities by id: GreenDonut gathers the ids requested in one round and
 * calls LoadBatchAsync once, which runs one filtered query through the query provider and keys the
 * found entities by Id.
 */
using GreenDonut;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.DataLoaders
{
    public class MpWidgetTypeDataLoader : BatchDataLoader<long, MpWidgetType>
    {
        private readonly IMpGplQueryProvider _repository;

        public MpWidgetTypeDataLoader(
            IMpGplQueryProvider repository,
            IBatchScheduler batchScheduler,
            DataLoaderOptions options)
                : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override Task<IReadOnlyDictionary<long, MpWidgetType>> LoadBatchAsync(
            IReadOnlyList<long> keys,
            CancellationToken cancellationToken)
        {
            // The query runs synchronously and is wrapped in a completed task; keys [2, 5] with
            // only 2 stored give one entry, and 5 gets no widget type.
            return Task.FromResult<IReadOnlyDictionary<long, MpWidgetType>>(
                _repository.GetLoaderQuery<MpWidgetType>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => x.Id, x => x)
            );
        }
    }
}
