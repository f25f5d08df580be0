/*
 * Maps AuthorizeTrackingRecord onto tblAuthorizeTracking, giving each property an explicit column
 * name and making lngAuthTrackID the database-generated key. No lengths or required flags are set,
 * so EF Core's conventions decide nullability and column size from the property types.
 */
using MELRONIX.Domain.Persistence.Common.AuthorizeTracking;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.AuthorizeTracking;

internal class AuthorizeTrackingConfiguration
{
    public static void Configure(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<AuthorizeTrackingRecord>(entity =>
        {
            entity.ToTable("tblAuthorizeTracking");
            
            entity.HasKey(x => x.AuthTrackId);
            

            // The key is generated on insert, so each new record should leave AuthTrackId at its
            // default and read it back after SaveChanges.
            entity.Property(x => x.AuthTrackId).HasColumnName("lngAuthTrackID").ValueGeneratedOnAdd();
            entity.Property(x => x.SystemDate).HasColumnName("dteSystemDate");
            entity.Property(x => x.DocId).HasColumnName("strDocID");
            entity.Property(x => x.DocType).HasColumnName("intDocType");
            entity.Property(x => x.IsAdjust).HasColumnName("bitAdjust");
            entity.Property(x => x.AuthUserName).HasColumnName("strAuthUserName");
            entity.Property(x => x.UserName).HasColumnName("strUserName");
            entity.Property(x => x.ChangeType).HasColumnName("intChangeType");
            entity.Property(x => x.AuthReasonCode).HasColumnName("strAuthReasonCode");
            entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
            entity.Property(x => x.OverdueValue).HasColumnName("decOverdueValue");
            entity.Property(x => x.TranValue).HasColumnName("decTranValue");
            entity.Property(x => x.CustomerName).HasColumnName("strCustomerName");

        });
    }
}
