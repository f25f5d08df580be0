/*
 * Maps VersionRecord onto the tblVersion table with EF Core's fluent API, using the ModelBuilder
 * passed in during model building. Every column is required, and three of them carry defaults that
 * the database can supply when an insert leaves them out.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MELRONIX.Domain.Persistence.Common.Shared;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Versions
{
    internal class VersionsConfiguration
    {
        public static void Configure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<VersionRecord>(entity =>
            {
                entity.ToTable("tblVersion");

                // intVersion alone is the primary key, so each row needs a distinct version
                // number. The constraint is named PK_tblVersion explicitly instead of using EF's
                // naming convention.
                entity.HasKey(x => x.Version)
                    .HasName("PK_tblVersion");

                entity.Property(x => x.Version)
                    .HasColumnName("intVersion")
                    .IsRequired();

                entity.Property(x => x.OriginalVersion)
                    .HasColumnName("intOrigVersion")
                    .IsRequired();

                entity.Property(x => x.Year)
                    .HasColumnName("intYear")
                    .IsRequired();

                entity.Property(x => x.SoftwareVersion)
                    .HasColumnName("strSoftVersion")
                    .HasMaxLength(50)
                    .IsRequired();

                entity.Property(x => x.DatabaseVersion)
                    .HasColumnName("intDBVersion")
                    .IsRequired();

                // NEWID() is SQL Server's GUID generator, so the database assigns uidDBGuid when
                // an insert sends no value.
                entity.Property(x => x.DatabaseGuid)
                    .HasColumnName("uidDBGuid")
                    .HasDefaultValueSql("NEWID()")
                    .IsRequired();

                // Rows inserted without an explicit value get 100001 as the column default.
                entity.Property(x => x.RSTVersion)
                    .HasColumnName("intRSTVersion")
                    .HasDefaultValue(100001)
                    .IsRequired();

                entity.Property(x => x.ServerRunning)
                    .HasColumnName("bitServerRunning")
                    .HasDefaultValue(false)
                    .IsRequired();
            });
        }
    }
}
