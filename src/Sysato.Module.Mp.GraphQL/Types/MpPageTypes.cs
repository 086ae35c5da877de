/*
 * GraphQL object types for pages and page template widgets. Both bind fields explicitly, so only
 * the listed properties reach the schema, and a new entity property needs its own Field line
 * before clients can query it.
 */
using HotChocolate.Types;
using Sysato.Module.Mp.GraphQL.Domain;

namespace Sysato.Module.Mp.GraphQL.Types
{
    public class MpPageObjectType : ObjectType<MpPage>
    {
        protected override void Configure(IObjectTypeDescriptor<MpPage> descriptor)
        {
            descriptor.BindFieldsExplicitly();
            descriptor.Field(f => f.Id);
            descriptor.Field(f => f.Label);
            descriptor.Field(f => f.Name);
            descriptor.Field(f => f.Type);
            descriptor.Field(f => f.Url);
            descriptor.Field(f => f.Catalog);
            // Template is returned as stored; the template widgets are a separate type below, not
            // a nested field of the page.
            descriptor.Field(f => f.Template);
            descriptor.Field(f => f.MpAppId);
            descriptor.Field(f => f.Settings);
            descriptor.Field(f => f.Style);
            descriptor.Field(f => f.Status);
            descriptor.Field(f => f.CreatedAt);
        }
    }

    /// <summary>
    /// Exposes six fields only; it has no label, app id or sort index, unlike the page widget type.
    /// </summary>
    public class MpPageTemplateWidgetObjectType : ObjectType<MpPageTemplateWidget>
    {
        protected override void Configure(IObjectTypeDescriptor<MpPageTemplateWidget> descriptor)
        {
            descriptor.BindFieldsExplicitly();
            descriptor.Field(f => f.Id);
            descriptor.Field(f => f.WidgetType);
            descriptor.Field(f => f.Params);
            descriptor.Field(f => f.Style);
            descriptor.Field(f => f.Status);
            descriptor.Field(f => f.CreatedAt);
        }
    }
}
