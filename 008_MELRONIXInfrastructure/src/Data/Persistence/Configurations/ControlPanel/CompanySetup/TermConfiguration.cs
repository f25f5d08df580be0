/*
 * Maps TermRecord to the tblTerms table, keyed by the term text, with each property bound to its
 * prefixed column name.
 */
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup
{
    internal class TermConfiguration
    {
        public static void Configure(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<TermRecord>(entity =>
            {
                entity.ToTable("tblTerms");
                // The term string is the key, so no two rows can share the same text. EF Core does
                // not allow a key value to change on a tracked entity, so renaming a term means
                // removing the row and adding a new one.
                entity.HasKey(x => x.Term);
                entity.Property(x => x.Term).HasColumnName("strTerm");
                entity.Property(x => x.AllowedIn).HasColumnName("intAllowedIn");
                entity.Property(x => x.NetDue).HasColumnName("intNetDue");
                entity.Property(x => x.NetCalcBy).HasColumnName("intNetCalcBy");
                // No precision is set here, so decSettleDisc uses EF Core's default decimal
                // mapping unless the record type sets one.
                entity.Property(x => x.SettleDisc).HasColumnName("decSettleDisc");
                entity.Property(x => x.SettleDays).HasColumnName("intSettleDays");
                entity.Property(x => x.SettleCalcBy).HasColumnName("intSettleCalcBy");
                entity.Property(x => x.StatCalculated).HasColumnName("intStatCalculated");
                entity.Property(x => x.COD).HasColumnName("bitCOD");
                entity.Property(x => x.DefCustomers).HasColumnName("bitDefCustomers");
                entity.Property(x => x.DefVendors).HasColumnName("bitDefVendors");
                entity.Property(x => x.RemType).HasColumnName("intRemType");
                entity.Property(x => x.CalcBy).HasColumnName("intCalcBy");
                entity.Property(x => x.IsMonths).HasColumnName("intIsMonths");
                entity.Property(x => x.HP).HasColumnName("bitHP");
                // dteRowUpdated is mapped as an ordinary column, with no concurrency token or
                // generated-value setting in this configuration.
                entity.Property(x => x.RowUpdated).HasColumnName("dteRowUpdated");

            });
        }
    }
}
