// Stand-in for the Sysato.GraphQLServer package, which no registry serves: the input of the fetch fields and its filters.
using System.ComponentModel;
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;

namespace Sysato.GraphQLServer.GqlDynamicFetch;

public class GqlDynamicFetchInput
{
    [DefaultValue(1)]
    public int Page { get; set; } = 1;

    [DefaultValue(20)]
    public int PageSize { get; set; } = 20;

    public List<GqlDynamicFetchFilterEntry> Filters { get; set; }
}

public class GqlDynamicFetchFilterEntry
{
    public string Name { get; set; }

    public string Value { get; set; }
}

/// <summary>
/// A module's own filter for an entry: returns the filtered query, or null to leave the entry to the next filter.
/// </summary>
public interface IGqlDynamicFetchFilter<T>
{
    IQueryable<T> DoFilter(IQueryable<T> queryable, GqlDynamicFetchFilterEntry entry);
}

public class GqlDynamicFetchFilter<T> where T : class
{
    private readonly IEnumerable<IGqlDynamicFetchFilter<T>> _filters;

    public GqlDynamicFetchFilter(IEnumerable<IGqlDynamicFetchFilter<T>> filters)
    {
        _filters = filters;
    }

    /// <summary>
    /// Each entry goes to the first registered filter that takes it; else it compares the property of its name
    /// (case-insensitive) with its value; a name that matches no property leaves the query as it is.
    /// </summary>
    public IQueryable<T> Filter(IQueryable<T> query, IEnumerable<GqlDynamicFetchFilterEntry> entries)
    {
        foreach (var entry in entries ?? [])
        {
            query = _filters.Select(f => f.DoFilter(query, entry)).FirstOrDefault(q => q != null)
                    ?? FilterByProperty(query, entry);
        }

        return query;
    }

    private static IQueryable<T> FilterByProperty(IQueryable<T> query, GqlDynamicFetchFilterEntry entry)
    {
        var property = typeof(T).GetProperty(entry.Name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        if (property == null)
        {
            return query;
        }

        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        var value = entry.Value == null ? null : Convert.ChangeType(entry.Value, type, CultureInfo.InvariantCulture);
        var x = Expression.Parameter(typeof(T), "x");
        var body = Expression.Equal(Expression.Property(x, property), Expression.Constant(value, property.PropertyType));
        return query.Where(Expression.Lambda<Func<T, bool>>(body, x));
    }
}
