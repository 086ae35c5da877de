/*
 * GraphQL object type for widget types, exposing twelve explicitly bound fields; properties left
 * off this list are not part of the schema.
 */
using HotChocolate.Types;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.Types;

public class MpWidgetTypeObjectType : ObjectType<MpWidgetType>
{
    protected override void Configure(IObjectTypeDescriptor<MpWidgetType> descriptor)
    {
        descriptor.BindFieldsExplicitly();
        descriptor.Field(f => f.Id);
        descriptor.Field(f => f.Label);
        descriptor.Field(f => f.Name);
        descriptor.Field(f => f.Component);
        descriptor.Field(f => f.SettingComponent);
        // Catalog is the value MpWidgetTypeCatalogFetch groups by, and it becomes each group's
        // Label and Name.
        descriptor.Field(f => f.Catalog);
        descriptor.Field(f => f.Status);
        descriptor.Field(f => f.Params);
        descriptor.Field(f => f.Style);
        descriptor.Field(f => f.Icon);
        descriptor.Field(f => f.SortIndex);
        descriptor.Field(f => f.CreatedAt);
    }
}
