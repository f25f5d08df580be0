/*
 * Maps AutoCompleteRecord onto tblAutoComplete, keyed by the combination of field, value and
 * module.
 */
using MELRONIX.Domain.Persistence.Common.AutoComplete;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.AutoComplete;

internal class AutoCompleteConfiguration
{
    public static void Configure(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<AutoCompleteRecord>(entity =>
        {
            entity.ToTable("tblAutoComplete");

            // Composite Primary Key
            entity.HasKey(x => new { x.Field, x.Value, x.Module });

            // All three key columns are required. The same strValue may repeat under a different
            // intField or intModule, but a second row with the same triple clashes with the key.
            entity.Property(x => x.Field).HasColumnName("intField")     .IsRequired();
            entity.Property(x => x.Value).HasColumnName("strValue").HasMaxLength(100).IsRequired();
            entity.Property(x => x.Module).HasColumnName("intModule").IsRequired();
            entity.Property(x => x.RowUpdated).HasColumnName("dteRowUpdated");
        });
    }
}
