/*
 * Maps MpApp to the mp_app table for Entity Framework Core, giving each property, including the Id
 * and CreatedAt inherited from AggregateRoot, an explicit snake_case column name.
 */
using Sysato.Module.Mp.GraphQL.Domain;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Sysato.Module.Mp.GraphQL.EntityTypeConfigurations;


public class MpAppEntityTypeConfiguration : IEntityTypeConfiguration<MpApp>
{
    public void Configure(EntityTypeBuilder<MpApp> builder)
    {
        // Same string as MpApp.EntityTargetType.
        builder.ToTable("mp_app");
        builder.Property(x => x.Id).HasColumnName("id");
        builder.Property(x => x.AppId).HasColumnName("app_id");
        builder.Property(x => x.Label).HasColumnName("label");
        builder.Property(x => x.Type).HasColumnName("type");
        builder.Property(x => x.Status).HasColumnName("status");
        builder.Property(x => x.CreatedAt).HasColumnName("created_at");
        
    }
}
