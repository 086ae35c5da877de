/*
 * GraphQL object types for the widget DTO and the stored page widget, both with explicit binding
 * so only the listed properties are exposed. The DTO type repeats all ten page widget fields and
 * adds Component and SettingComponent, the same two names the widget type object type also
 * exposes.
 */
using HotChocolate.Types;
using Sysato.Module.Mp.GraphQL.Domain;
using Sysato.Module.Mp.GraphQL.Dto;

namespace Sysato.Module.Mp.GraphQL.Types
{

    public class MpWidgetDtoObjectType : ObjectType<MpWidgetDto>
    {
        protected override void Configure(IObjectTypeDescriptor<MpWidgetDto> descriptor)
        {
            descriptor.BindFieldsExplicitly();
            descriptor.Field(f => f.Id);
            descriptor.Field(f => f.Label);
            descriptor.Field(f => f.MpAppId);
            descriptor.Field(f => f.MpPageId);
            descriptor.Field(f => f.Type);
            descriptor.Field(f => f.Params);
            descriptor.Field(f => f.Style);
            descriptor.Field(f => f.Status);
            descriptor.Field(f => f.SortIndex);
            descriptor.Field(f => f.CreatedAt);
            // Component and SettingComponent are the only fields the DTO adds over
            // MpPageWidgetObjectType.
            descriptor.Field(f => f.Component);
            descriptor.Field(f => f.SettingComponent);
        }
    }
    public class MpPageWidgetObjectType : ObjectType<MpPageWidget>
    {
        protected override void Configure(IObjectTypeDescriptor<MpPageWidget> descriptor)
        {
            // Ten fields, in the same order as the first ten of the DTO type above, so the two
            // shapes stay aligned.
            descriptor.BindFieldsExplicitly();
            descriptor.Field(f => f.Id);
            descriptor.Field(f => f.Label);
            descriptor.Field(f => f.MpAppId);
            descriptor.Field(f => f.MpPageId);
            descriptor.Field(f => f.Type);
            descriptor.Field(f => f.Params);
            descriptor.Field(f => f.Style);
            descriptor.Field(f => f.Status);
            descriptor.Field(f => f.SortIndex);
            descriptor.Field(f => f.CreatedAt);
        }
    }
}
