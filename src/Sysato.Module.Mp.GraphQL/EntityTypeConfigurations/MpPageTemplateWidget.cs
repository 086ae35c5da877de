/*
 * Maps MpPageTemplateWidget to mp_page_template_widget for Entity Framework Core, naming columns
 * explicitly for its four own properties and the inherited Id and CreatedAt.
 */
using Sysato.Module.Mp.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Mp.GraphQL.EntityTypeConfigurations;


public class MpPageTemplateWidgetEntityTypeConfiguration : IEntityTypeConfiguration<MpPageTemplateWidget>
{
    public void Configure(EntityTypeBuilder<MpPageTemplateWidget> builder)
    {
        builder.ToTable("mp_page_template_widget");
        builder.Property(x => x.Id).HasColumnName("id");
        // WidgetType maps to widget_type; the page-widget table uses a type column instead.
        builder.Property(x => x.WidgetType).HasColumnName("widget_type");
        builder.Property(x => x.Params).HasColumnName("params");
        builder.Property(x => x.Style).HasColumnName("style");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        
    }
}
