/*
 * Maps persistence record types onto fixed SQL Server table and column names through EF Core's
 * fluent API, overriding EF's naming conventions. Each public method takes the same ModelBuilder
 * and registers the entities for one area: inventory maintenance, general ledger or bank manager.
 * The general ledger method also hands journal mapping to ConfigureJournal and shared account
 * columns to MapAccount. All of them must run while the model is being built, because EF Core
 * stops accepting configuration once the model is finalized.
 */
namespace MELRONIX.Infrastructure.Data.Persistence
{
    using MELRONIX.Domain.Persistence.Business.BankManager;
    using MELRONIX.Domain.Persistence.GeneralLedger.Reports;
    using MELRONIX.Domain.Persistence.Inventory.Maintenance;
    using MELRONIX.Domain.Persistence.Inventory.Reports;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;

    /// <summary>
    /// Centralizes all Palladium entity-to-table mappings.
    /// Uses exact SQL Server table and column names from the Palladium schema.
    /// </summary>
    internal static partial class PalladiumModelMappings
    {
        // ── Inventory Maintenance ────────────────────────────────

        public static void ConfigureInventoryMaintenance(ModelBuilder modelBuilder)
        {
            // Price tracking rows have a single surrogate key, so one part number can appear on
            // many rows, each capped at 50 characters.
            modelBuilder.Entity<InventoryPriceTrackingRecord>(entity =>
            {
                entity.ToTable("tblInvPriceTracking");
                entity.HasKey(x => x.Id);

                entity.Property(x => x.Id).HasColumnName("lngInvPriceTrackID");
                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber").HasMaxLength(50);

                // Neither side declares a navigation property. PartNumber becomes a foreign key to
                // InventoryItemRecord's primary key, so their types must match. Cascade delete
                // removes tracked price rows when their item is deleted, and the generated schema
                // carries the same rule.
                entity.HasOne<InventoryItemRecord>()
                    .WithMany()
                    .HasForeignKey(x => x.PartNumber)
                    .OnDelete(DeleteBehavior.Cascade);
            });

            modelBuilder.Entity<InventoryTaxRecord>(entity =>
            {
                entity.ToTable("tblInvEx");
                entity.HasKey(x => new { x.PartNumber, x.TaxName });

                entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
                entity.Property(x => x.TaxName).HasColumnName("strTaxName");
                entity.Property(x => x.RowUpdated).HasColumnName("dteRowUpdated");
            });
        }

        // ── General Ledger ───────────────────────────────────────

        public static void ConfigureGeneralLedger(ModelBuilder modelBuilder)
        {
            // Existing journal mapping
            ConfigureJournal(modelBuilder);

            // Account tables
            modelBuilder.Entity<AccountRecord>(entity =>
            {
                entity.ToTable("tblAccounts");
                entity.HasKey(x => x.AccountNumber);
                // The generic helper applies identical column mappings to both account types, so
                // current-year and last-year accounts differ only in table name and entity type.
                MapAccount<AccountRecord>(entity);
            });

            modelBuilder.Entity<LastYearAccountRecord>(entity =>
            {
                entity.ToTable("tblAccountsLY");
                entity.HasKey(x => x.AccountNumber);
                MapAccount<LastYearAccountRecord>(entity);
            });

            modelBuilder.Entity<HistoricalAccountRecord>(entity =>
            {
                entity.ToTable("tblAccountsHist");
                // Keying by year and account lets the same GL number repeat once for each
                // historical year.
                entity.HasKey(x => new { x.YearId, x.AccountNumber });

                entity.Property(x => x.YearId).HasColumnName("uidYearID");
                entity.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
                entity.Property(x => x.Description).HasColumnName("strDesc");
                entity.Property(x => x.Currency).HasColumnName("strCurrency");
                // Opening balances are kept twice, once as OpeningBalance and once in the
                // F-suffixed column that maps to ForeignOpeningBalance.
                entity.Property(x => x.OpeningBalance).HasColumnName("decOpenBalance");
                entity.Property(x => x.ForeignOpeningBalance).HasColumnName("decOpenBalanceF");
            });

            // Currency table
            modelBuilder.Entity<CurrencyRecord>(entity =>
            {
                entity.ToTable("tblCurrency");
                entity.HasKey(x => x.Code);

                entity.Property(x => x.Code).HasColumnName("strCurrency");
                // Only the column is mapped here, so nothing in this mapping limits how many
                // currencies can set the home flag.
                entity.Property(x => x.IsHomeCurrency).HasColumnName("bitHome");
            });
        }

        // ── BankManager ──────────────────────────────────────────

        public static void ConfigureBankManager(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<BankManagerLineRecord>(entity =>
            {
                entity.ToTable("tblBankManagerBatchDT");
                // Batch lines are unique per document and line number, so line numbers only need
                // to be distinct within one document.
                entity.HasKey(x => new { x.DocumentId, x.LineNumber });

                // Map to actual column names
                entity.Property(x => x.DocumentId).HasColumnName("strBMDocID");
                entity.Property(x => x.LineNumber).HasColumnName("intLineNo");
                entity.Property(x => x.JournalId).HasColumnName("lngJourID");
                entity.Property(x => x.UserName).HasColumnName("strUserName");
                entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
                entity.Property(x => x.DocumentType).HasColumnName("strDocumentType");
                entity.Property(x => x.AccountType).HasColumnName("strAccountType");
                // The property name differs from the column name, so queries on AccountName read
                // and write strCuVeGeInID.
                entity.Property(x => x.AccountName).HasColumnName("strCuVeGeInID");
                entity.Property(x => x.Department).HasColumnName("intDept");
                entity.Property(x => x.Comment).HasColumnName("strLineComment");
                entity.Property(x => x.Reference).HasColumnName("strLineReference");
                entity.Property(x => x.GroupId).HasColumnName("lngGroupId");
                entity.Property(x => x.Source).HasColumnName("strSource");

                // Exclusive amounts
                entity.Property(x => x.Debits).HasColumnName("decDebits").HasColumnType("money");
                entity.Property(x => x.Credits).HasColumnName("decCredits").HasColumnType("money");
                entity.Property(x => x.Amount).HasColumnName("decLineTotExc").HasColumnType("money");
                entity.Property(x => x.Tax).HasColumnName("decLineTaxAmt").HasColumnType("money");
                entity.Property(x => x.Total).HasColumnName("decLineTotInc").HasColumnType("money");

                // Tax
                entity.Property(x => x.TaxCode).HasColumnName("strTaxCode");
                entity.Property(x => x.TaxObject).HasColumnName("imgTaxObj");

                // Foreign currency
                entity.Property(x => x.Currency).HasColumnName("strCurrency");
                entity.Property(x => x.ExchangeRate).HasColumnName("decExchange");
                entity.Property(x => x.IsForeign).HasColumnName("bitIsForeign");
                entity.Property(x => x.DebitsForeign).HasColumnName("decDebitsF").HasColumnType("money");
                entity.Property(x => x.CreditsForeign).HasColumnName("decCreditsF").HasColumnType("money");
                entity.Property(x => x.AmountForeign).HasColumnName("decLineTotExcF").HasColumnType("money");
                entity.Property(x => x.TaxForeign).HasColumnName("decLineTaxAmtF").HasColumnType("money");
                entity.Property(x => x.TotalForeign).HasColumnName("decLineTotIncF").HasColumnType("money");

                // Status
                entity.Property(x => x.Posted).HasColumnName("bitPosted");

                // MRA
                entity.Property(x => x.BankCode).HasColumnName("strMRABankCode");

                // WHT
                entity.Property(x => x.IsWithholdingTax).HasColumnName("bitIsWHT").HasColumnType("bit").HasDefaultValue(false);
                // The column name starts with "dec", but it is mapped as a nullable two-character
                // string, which matches the property mapping rather than the prefix.
                entity.Property(x => x.WithholdingTaxCode).HasColumnName("decLineWHTTaxCode").HasColumnType("nvarchar(2)").HasMaxLength(2).IsRequired(false);
                // When a default value is configured and the property holds 0, EF leaves the
                // column out of the INSERT and the database default supplies 0. Percentages also
                // use money, so 12.5 is stored as 12.5000.
                entity.Property(x => x.WithholdingTaxPercentage).HasColumnName("decLineWHTPerc").HasColumnType("money").HasDefaultValue(0m);
                entity.Property(x => x.WithholdingTaxAmount).HasColumnName("decLineWHTAmt").HasColumnType("money").HasDefaultValue(0m);
                entity.Property(x => x.WithholdingTaxForeignAmount).HasColumnName("decLineWHTAmtF").HasColumnType("money").HasDefaultValue(0m);
                entity.Property(x => x.IsManualWithholdingTaxAmount).HasColumnName("bitIsWHTManualAmt").HasColumnType("bit").HasDefaultValue(false);
            });
        }
    }
}
