// Stand-in for the Sysato.GraphQLServer package, which no registry serves: the root query type,
// the query provider contract and the paged fetch that the modules' fields run through.
using Moonlit.Data;
using Sysato.GraphQLServer.GqlDynamicFetch;

namespace Sysato.GraphQLServer;

/// <summary>
/// The server's root query type; modules add their fields to it with type extensions.
/// </summary>
public class AppQuery
{
}

public class PageResult<T>
{
    public List<T> Items { get; set; }

    public int Total { get; set; }

    public int Page { get; set; }

    public int PageSize { get; set; }
}

public interface IGplQueryProvider
{
    IQueryable<TEntity> GetQuery<TEntity>() where TEntity : class;

    IList<TEntity> GetLoaderQuery<TEntity>(Func<IQueryable<TEntity>, IList<TEntity>> fn) where TEntity : class;
}

public static class AppQueryEntityExtensions
{
    /// <summary>
    /// The entities that pass the input's filters, ordered by id, one page of them (pages count from 1), with the total before paging.
    /// </summary>
    public static Task<PageResult<T>> QueryEntity<T>(this AppQuery appQuery, GqlDynamicFetchInput input,
        IGplQueryProvider provider, GqlDynamicFetchFilter<T> filter) where T : class, IKeyObject<long>
    {
        var query = filter.Filter(provider.GetQuery<T>(), input.Filters);
        var total = query.Count();
        var items = query.OrderBy(x => x.Id).Skip((input.Page - 1) * input.PageSize).Take(input.PageSize).ToList();
        return Task.FromResult(new PageResult<T> { Items = items, Total = total, Page = input.Page, PageSize = input.PageSize });
    }

    public static Task<T> QueryEntityById<T>(this AppQuery appQuery, long id, IGplQueryProvider provider)
        where T : class, IKeyObject<long>
    {
        return Task.FromResult(provider.GetQuery<T>().FirstOrDefault(x => x.Id == id));
    }
}
