/*
 * Maps general-ledger account, journal-line and company entities onto existing database tables by
 * binding each property to an explicitly named column with the EF Core fluent API. The two private
 * helpers only rename columns and leave table names and keys alone. ConfigureCompanySetup
 * configures the company entity fully, including its table and key. Like all fluent configuration,
 * these calls take effect only while the model is being built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    internal static partial class PalladiumModelMappings
    {
        /// <summary>
        /// The generic parameter lets one helper accept builders for both account record types, and
        /// the class constraint is what EntityTypeBuilder&lt;T&gt; itself requires.
        /// </summary>
        private static void MapAccount<T>(EntityTypeBuilder<T> entity) where T : class
        {
            // A runtime type test picks the branch: T equal to AccountRecord takes the first
            // branch, and every other T falls through to the second.
            if (typeof(T) == typeof(AccountRecord))
            {
                // The cast goes through object because C# will not convert one generic
                // instantiation to another directly; it succeeds here because T is known to be
                // AccountRecord.
                var e = (EntityTypeBuilder<AccountRecord>)(object)entity;
                e.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
                e.Property(x => x.Description).HasColumnName("strDesc");
                e.Property(x => x.Currency).HasColumnName("strCurrency");
                e.Property(x => x.OpeningBalance).HasColumnName("decOpenBalance");
                e.Property(x => x.ForeignOpeningBalance).HasColumnName("decOpenBalanceF");
            }
            else
            {
                // Any T other than AccountRecord or LastYearAccountRecord makes this cast throw
                // InvalidCastException.
                var e = (EntityTypeBuilder<LastYearAccountRecord>)(object)entity;
                // These column names match the first branch exactly, so both record types share
                // one column layout, and a rename has to be made in both branches.
                e.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
                e.Property(x => x.Description).HasColumnName("strDesc");
                e.Property(x => x.Currency).HasColumnName("strCurrency");
                e.Property(x => x.OpeningBalance).HasColumnName("decOpenBalance");
                e.Property(x => x.ForeignOpeningBalance).HasColumnName("decOpenBalanceF");
            }
        }

        /// <summary>
        /// Only column names are set here; the table, key and column types are not configured by
        /// this method.
        /// </summary>
        private static void MapJournalLine(EntityTypeBuilder<JournalLineRecord> entity)
        {
            entity.Property(x => x.JournalId).HasColumnName("lngJourID");
            entity.Property(x => x.LineNumber).HasColumnName("intLineNum");
            entity.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
            entity.Property(x => x.Amount).HasColumnName("decAmount");
            entity.Property(x => x.Debits).HasColumnName("decDebits");
            entity.Property(x => x.Credits).HasColumnName("decCredits");
            entity.Property(x => x.Comment).HasColumnName("strComment");
            // The foreign-currency columns reuse the local-currency column names with an F suffix,
            // pairing each local value with its foreign counterpart.
            entity.Property(x => x.ForeignAmount).HasColumnName("decAmountF");
            entity.Property(x => x.ForeignDebits).HasColumnName("decDebitsF");
            entity.Property(x => x.ForeignCredits).HasColumnName("decCreditsF");
            entity.Property(x => x.Currency).HasColumnName("strCurrency");
            entity.Property(x => x.ExchangeRate).HasColumnName("decExchange");
            entity.Property(x => x.IsForeignAccount).HasColumnName("bitForeignAcct");
            entity.Property(x => x.AllocatedAmount).HasColumnName("decAllocatedAmtToDate");
            entity.Property(x => x.UnallocatedAmount).HasColumnName("decUnAllocatedAmt");
        }

        public static void ConfigureCompanySetup(ModelBuilder modelBuilder) =>
            modelBuilder.Entity<CompanyRecord>(entity =>
            {
                // The company entity is bound to this fixed table name instead of the name EF Core
                // would derive by convention.
                entity.ToTable("tblCompany");
                // Name is the primary key, so it must be unique and non-null. EF Core also rejects
                // changing it on a tracked entity.
                entity.HasKey(x => x.Name);
                // Any CompanyRecord property not listed below keeps EF Core's default column name,
                // which is the property name.
                entity.Property(x => x.Name).HasColumnName("strName");
                entity.Property(x => x.Street1).HasColumnName("strStreet1");
                entity.Property(x => x.Street2).HasColumnName("strStreet2");
                entity.Property(x => x.City).HasColumnName("strCity");
                entity.Property(x => x.Province).HasColumnName("strProvince");
                entity.Property(x => x.Postal).HasColumnName("strPostal");
                entity.Property(x => x.Country).HasColumnName("strCountry");
                entity.Property(x => x.Phone1).HasColumnName("strPhone1");
                entity.Property(x => x.Phone2).HasColumnName("strPhone2");
                entity.Property(x => x.Fax).HasColumnName("strFax");
                entity.Property(x => x.Email).HasColumnName("strEmail");
                entity.Property(x => x.CK).HasColumnName("strCK");
                entity.Property(x => x.VAT).HasColumnName("strVAT");
                entity.Property(x => x.LYStarted).HasColumnName("dteLYStarted");
                entity.Property(x => x.LYEnded).HasColumnName("dteLYEnded");
                entity.Property(x => x.YearStarts).HasColumnName("dteYearStarts");
                entity.Property(x => x.YearEnds).HasColumnName("dteYearEnds");
                entity.Property(x => x.EarliestTran).HasColumnName("dteEarliestTran");
                entity.Property(x => x.PeriodClose).HasColumnName("dtePeriodClose");
                entity.Property(x => x.CountryCode).HasColumnName("strCountryCode");
                entity.Property(x => x.Logo).HasColumnName("imgLogo");
                entity.Property(x => x.CoSerial).HasColumnName("strCoSerial");
                entity.Property(x => x.CloudUsername).HasColumnName("strCloudUsername");
                entity.Property(x => x.CloudPassword).HasColumnName("strCloudPassword");
                entity.Property(x => x.Facebook).HasColumnName("strFacebook");
                entity.Property(x => x.LinkedIn).HasColumnName("strLinkedIn");
                entity.Property(x => x.YodleeUser).HasColumnName("strYodleeUser");
            });
    }
}
