/*
 * Batch-loads MpApp entities by nullable id, so fields holding an optional app id share one
 * filtered query per batch round; results are keyed by Id cast to long? to match the key type.
 */
using GreenDonut;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.DataLoaders
{
    public class MpAppNullableDataLoader : BatchDataLoader<long?, MpApp>
    {
        private readonly IMpGplQueryProvider _repository;

        public MpAppNullableDataLoader(
            IMpGplQueryProvider repository,
            IBatchScheduler batchScheduler,
            DataLoaderOptions options)
                : base(batchScheduler, options)
        {
            _repository = repository;
        }

        protected override Task<IReadOnlyDictionary<long?, MpApp>> LoadBatchAsync(
            IReadOnlyList<long?> keys,
            CancellationToken cancellationToken)
        {
            // A null key can match no Id and never appears in the result; keys [5, null] yield at
            // most the entry for 5.
            return Task.FromResult<IReadOnlyDictionary<long?, MpApp>>(
                _repository.GetLoaderQuery<MpApp>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => (long?)x.Id, x => x!)
            );
        }
    }
}
