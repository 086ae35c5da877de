/*
 * Batch-loads MpPageWidget entities by nullable id, so fields holding an optional widget id share
 * one filtered query per batch round; results are keyed by Id cast to long? so the dictionary
 * matches the loader's key type.
 */
using GreenDonut;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.DataLoaders
{
    public class MpPageWidgetNullableDataLoader : BatchDataLoader<long?, MpPageWidget>
    {
        private readonly IMpGplQueryProvider _repository;

        public MpPageWidgetNullableDataLoader(
            IMpGplQueryProvider repository,
            IBatchScheduler batchScheduler,
            DataLoaderOptions options)
                : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override Task<IReadOnlyDictionary<long?, MpPageWidget>> LoadBatchAsync(
            IReadOnlyList<long?> keys,
            CancellationToken cancellationToken)
        {
            // A null key can match no Id and never appears in the result; keys [12, null] yield at
            // most the entry for 12.
            return Task.FromResult<IReadOnlyDictionary<long?, MpPageWidget>>(
                _repository.GetLoaderQuery<MpPageWidget>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => (long?)x.Id, x => x!)
            );
        }
    }
}
