/*
 * Maps CompanyDisplayLogoRecord onto tblCompanyDisplayLogo, one row per strKey with a required
 * blnDisplayLogo flag.
 */
using MELRONIX.Domain.Persistence.Common.Shared;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.CompanyDisplayLogo;

internal class CompanyDisplayLogoConfiguration
{
    public static void Configure(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<CompanyDisplayLogoRecord>(entity =>
        {
            entity.ToTable("tblCompanyDisplayLogo");
            
            // strKey alone is the primary key, so each key string holds at most one display
            // setting. No max length is set, so its column size follows EF Core's string
            // convention.
            entity.HasKey(x =>x.Key);
            
            entity.Property(x => x.Key)
                .HasColumnName("strKey")
                .IsRequired();
            
            entity.Property(x => x.DisplayLogo)
                .HasColumnName("blnDisplayLogo")
                .IsRequired();
        });
    }
}
