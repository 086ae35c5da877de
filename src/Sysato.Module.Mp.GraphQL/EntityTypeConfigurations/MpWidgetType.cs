/*
 * Maps MpWidgetType to mp_widget_type for Entity Framework Core with explicit snake_case column
 * names for all twelve listed properties, among them Component and SettingComponent, which
 * MpWidgetDto also exposes, and Icon and SortIndex.
 */
using Sysato.Module.Mp.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Mp.GraphQL.EntityTypeConfigurations;


public class MpWidgetTypeEntityTypeConfiguration : IEntityTypeConfiguration<MpWidgetType>
{
    public void Configure(EntityTypeBuilder<MpWidgetType> builder)
    {
        builder.ToTable("mp_widget_type");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.Component).HasColumnName("component");
        // Column names here must match the database schema exactly; EF does not check them until a
        // query runs.
        builder.Property(x => x.SettingComponent).HasColumnName("setting_component");
        builder.Property(x => x.Catalog).HasColumnName("catalog");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.Params).HasColumnName("params");
        builder.Property(x => x.Style).HasColumnName("style");
        builder.Property(x => x.Icon).HasColumnName("icon");
        builder.Property(x => x.SortIndex).HasColumnName("sort_index");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        
    }
}
