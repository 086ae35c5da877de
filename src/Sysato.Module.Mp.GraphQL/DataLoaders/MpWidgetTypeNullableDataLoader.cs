/*
 * Resolves nullable long ids to MpWidgetType records in batches, issuing one filtered query per
 * batch through the injected query provider and returning the matches keyed by id.
 */
using GreenDonut;
using Sysato.Module.Mp.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;

namespace Sysato.Module.Mp.GraphQL.DataLoaders;

public class MpWidgetTypeNullableDataLoader : BatchDataLoader<long?, MpWidgetType>
{
    private readonly IMpGplQueryProvider _repository;

    public MpWidgetTypeNullableDataLoader(IMpGplQueryProvider repository, IBatchScheduler batchScheduler, DataLoaderOptions options) : base(batchScheduler, options)
    {
        _repository = repository;
    }

    protected override Task<IReadOnlyDictionary<long?, MpWidgetType>> LoadBatchAsync(IReadOnlyList<long?> keys, CancellationToken cancellationToken)
    {
        // Ids with no matching record are left out of the dictionary. The cast to long? makes the
        // dictionary keys match the loader's key type.
        return Task.FromResult<IReadOnlyDictionary<long?, MpWidgetType>>(_repository.GetLoaderQuery<MpWidgetType>(q => q.Where(x => keys.Contains(x.Id)).ToList()).ToDictionary(x => (long?)x.Id, x => x));
    }
}
