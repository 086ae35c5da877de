/*
 * Batch-loads MpPage entities by id: GreenDonut gathers the ids requested in one round and calls
 * LoadBatchAsync once, which filters through the query provider and keys the found entities by Id.
 */
using GreenDonut;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.DataLoaders
{
    public class MpPageDataLoader : BatchDataLoader<long, MpPage>
    {
        private readonly IMpGplQueryProvider _repository;

        public MpPageDataLoader(
            IMpGplQueryProvider repository,
            IBatchScheduler batchScheduler,
            DataLoaderOptions options)
                : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override Task<IReadOnlyDictionary<long, MpPage>> LoadBatchAsync(
            IReadOnlyList<long> keys,
            CancellationToken cancellationToken)
        {
            // The query runs synchronously and is wrapped in a completed task; keys [4, 8] with
            // only 8 stored give one entry, and 4 gets no page.
            return Task.FromResult<IReadOnlyDictionary<long, MpPage>>(
                _repository.GetLoaderQuery<MpPage>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => x.Id, x => x)
            );
        }
    }
}
