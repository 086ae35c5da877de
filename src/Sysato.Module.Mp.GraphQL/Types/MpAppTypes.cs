/*
 * GraphQL object type for MpApp; BindFieldsExplicitly exposes only the six listed properties, and
 * any other property stays out of the schema.
 */
using HotChocolate.Types;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.Types;

public class MpAppObjectType : ObjectType<MpApp>
{
    protected override void Configure(IObjectTypeDescriptor<MpApp> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.AppId);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Type);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.CreatedAt);
    }
}
