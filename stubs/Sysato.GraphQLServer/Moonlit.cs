// Stand-in for the Moonlit framework packages, which no registry serves: only the types the Mp module uses.
namespace Moonlit
{
    public class MoonlitFaultException : Exception
    {
        public MoonlitFaultException(string message, string code, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

namespace Moonlit.Data
{
    public interface IKeyObject<TKey>
    {
        TKey Id { get; }
    }
}

namespace Moonlit.Domain
{
    public abstract class DomainEntity
    {
    }
}

namespace Moonlit.DependencyInjection
{
    /// <summary>
    /// Marks a class that the module's start registers as a scoped service.
    /// </summary>
    public interface IScopedDependency
    {
    }
}
