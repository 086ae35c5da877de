/*
 * Maps MpPageWidget to the mp_page_widget table for Entity Framework Core; each widget row carries
 * both mp_app_id and mp_page_id plus a sort_index column, with every column named explicitly.
 */
using Sysato.Module.Mp.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Mp.GraphQL.EntityTypeConfigurations;


public class MpPageWidgetEntityTypeConfiguration : IEntityTypeConfiguration<MpPageWidget>
{
    public void Configure(EntityTypeBuilder<MpPageWidget> builder)
    {
        builder.ToTable("mp_page_widget");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.MpAppId).HasColumnName("mp_app_id");
        // MpPageId is the key the GraphQL mpPage field passes to MpPageDataLoader.
        builder.Property(x => x.MpPageId).HasColumnName("mp_page_id");
        builder.Property(x => x.Type).HasColumnName("type");
        builder.Property(x => x.Params).HasColumnName("params");
        builder.Property(x => x.Style).HasColumnName("style");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.SortIndex).HasColumnName("sort_index");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        
    }
}
