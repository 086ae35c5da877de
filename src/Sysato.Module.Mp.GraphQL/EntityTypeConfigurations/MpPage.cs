/*
 * Maps MpPage to the mp_page table for Entity Framework Core, pinning every declared and inherited
 * property to a snake_case column; a property added to MpPage without a line here gets whatever
 * column name EF's conventions give it.
 */
using Sysato.Module.Mp.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Mp.GraphQL.EntityTypeConfigurations;


public class MpPageEntityTypeConfiguration : IEntityTypeConfiguration<MpPage>
{
    public void Configure(EntityTypeBuilder<MpPage> builder)
    {
        builder.ToTable("mp_page");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Name).HasColumnName("name");
        builder.Property(x => x.Type).HasColumnName("type");
        builder.Property(x => x.Url).HasColumnName("url");
        builder.Property(x => x.Catalog).HasColumnName("catalog");
        builder.Property(x => x.Template).HasColumnName("template");
        // This is only a column mapping; no relationship to MpApp is configured in this method.
        builder.Property(x => x.MpAppId).HasColumnName("mp_app_id");
        builder.Property(x => x.Settings).HasColumnName("settings");
        builder.Property(x => x.Style).HasColumnName("style");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        
    }
}
