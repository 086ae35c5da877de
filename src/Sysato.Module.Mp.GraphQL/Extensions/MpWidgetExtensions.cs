/*
 * Adds an mpPage field to the MpPageWidget GraphQL type through HotChocolate, resolving each
 * widget's page by MpPageId via MpPageDataLoader rather than querying directly.
 */
using System.Threading.Tasks;
using GreenDonut;
using Sysato.Module.Mp.GraphQL.DataLoaders;
using Sysato.Module.Mp.GraphQL.Domain;
using HotChocolate;
using HotChocolate.Types;

namespace Sysato.Module.Mp.GraphQL.Extensions
{
    [ExtendObjectType(typeof(MpPageWidget))]
    public class MpWidgetExtensions
    {
        public async Task<MpPage> GetMpPage([Parent] MpPageWidget target, MpPageDataLoader loader)
        {
            return await loader.LoadAsync(target.MpPageId);
        }
    }
}
