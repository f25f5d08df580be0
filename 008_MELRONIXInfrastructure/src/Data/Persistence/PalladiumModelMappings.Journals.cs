/*
 * Maps EF Core entity types for vendor tax entries, departments, account-department balances,
 * work-in-progress project allocations and journals onto fixed legacy table and column names. Each
 * method takes the same ModelBuilder and registers one or more entities on it, setting the table,
 * the primary key and a column for each listed property. Journals come in three sets (current,
 * last year and history), each with a header entity and a line entity keyed by journal id plus
 * line number. With nullable annotations disabled, EF Core treats every mapped reference-type
 * property as a nullable column by convention.
 */
#nullable disable
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Persistence.AccountsPayable.Maintenance;
using MELRONIX.Domain.Persistence.Common.ProjectsAllocations;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;

namespace MELRONIX.Infrastructure.Data.Persistence;

internal static partial class PalladiumModelMappings
{
    /// <summary>
    /// Registers the vendor tax entity on the builder passed in; it needs no other configuration to
    /// run first.
    /// </summary>
    public static void ConfigureAccountsPayableMaintenance(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<VendorTaxRecord>(entity =>
        {
            entity.ToTable("tblVendorEx");
            // Composite key, so one vendor can hold several tax rows, e.g. (A, X) and (A, Y), but
            // the change tracker rejects a second (A, X) entity.
            entity.HasKey(x => new { x.VendName, x.TaxName });
            entity.Property(x => x.VendName).HasColumnName("strVendName");
            entity.Property(x => x.TaxName).HasColumnName("strTaxName");
        });
    }

    public static void ConfigureDepartments(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<DepartmentRecord>(entity =>
        {
            entity.ToTable("tblDepartments");
            // A single integer key taken from intDept; nothing here asks the database to generate
            // it, so callers supply the department number.
            entity.HasKey(x => x.DepartmentNumber);
            entity.Property(x => x.DepartmentNumber).HasColumnName("intDept");
            entity.Property(x => x.Description).HasColumnName("strDesc");
            entity.Property(x => x.IsInactive).HasColumnName("bitInactive");
        });

        modelBuilder.Entity<AccountDepartmentRecord>(entity =>
        {
            entity.ToTable("tblAccountsDept");
            // Keyed on account plus department, so the same GL account appears once for each
            // department it is used in; the string strAcctDept column is data only and not part of
            // the key.
            entity.HasKey(x => new { x.AccountNumber, x.DepartmentNumber });
            entity.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
            entity.Property(x => x.DepartmentNumber).HasColumnName("intDept");
            entity.Property(x => x.AccountDepartmentNumber).HasColumnName("strAcctDept");
            entity.Property(x => x.OpeningBalance).HasColumnName("decOpenBalance");
            entity.Property(x => x.Balance).HasColumnName("decBalance");
            entity.Property(x => x.LastYearOpeningBalance).HasColumnName("decLYOpenBalance");
            entity.Property(x => x.LastYearEndingBalance).HasColumnName("decLYEndBalance");
            entity.Property(x => x.HasBudget).HasColumnName("bitBudget");
            entity.Property(x => x.IsUsed).HasColumnName("bitUsed");
            entity.Property(x => x.IsUsedLastYear).HasColumnName("bitUsedLY");
            // The columns with an F suffix hold the foreign-currency counterparts of the balances
            // mapped above, one for each local balance column.
            entity.Property(x => x.ForeignOpeningBalance).HasColumnName("decOpenBalanceF");
            entity.Property(x => x.ForeignBalance).HasColumnName("decBalanceF");
            entity.Property(x => x.ForeignLastYearOpeningBalance).HasColumnName("decLYOpenBalanceF");
            entity.Property(x => x.ForeignLastYearEndingBalance).HasColumnName("decLYEndBalanceF");
        });
    }

    public static void ConfigureProjectAllocations(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<WorkInProgressProjectAllocationRecord>(entity =>
        {
            entity.ToTable("tblManWIPPrj");
            entity.HasKey(x => x.Id);
            // ValueGeneratedOnAdd means EF leaves an unset Id out of the INSERT and reads back the
            // value the database assigns, so new allocation rows need no caller-chosen id.
            entity.Property(x => x.Id).HasColumnName("lngID").ValueGeneratedOnAdd();
            entity.Property(x => x.DocumentId).HasColumnName("strWIPDocID");
            entity.Property(x => x.Type).HasColumnName("intType");
            entity.Property(x => x.PartNumber).HasColumnName("strPartNumber");
            entity.Property(x => x.LineNumber).HasColumnName("intLineNo");
            entity.Property(x => x.ProjectNumber).HasColumnName("strProjNumber");
            entity.Property(x => x.Stage).HasColumnName("strStage");
        });
    }

    /// <summary>
    /// Private, so within the program only members of this partial class can call it; it configures
    /// all six journal entities on one builder.
    /// </summary>
    private static void ConfigureJournal(ModelBuilder modelBuilder)
    {
        // Properties of these journal records that are not listed fall back to EF Core's
        // convention of a column named after the property.
        modelBuilder.Entity<JournalHeaderRecord>(entity =>
        {
            entity.ToTable("tblJournal");
            entity.HasKey(x => x.JournalId);
            entity.Property(x => x.JournalId).HasColumnName("lngJourID");
            entity.Property(x => x.UserName).HasColumnName("strUserName");
            entity.Property(x => x.SystemDate).HasColumnName("dteSystemDate");
            entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
            entity.Property(x => x.Module).HasColumnName("intModule");
            entity.Property(x => x.EntryType).HasColumnName("intEntryType");
            entity.Property(x => x.Source).HasColumnName("strSource");
            entity.Property(x => x.Comment).HasColumnName("strComment");
            entity.Property(x => x.AccountReference).HasColumnName("strCuVeGeInID");
            entity.Property(x => x.PaymentType).HasColumnName("intPayType");
        });

        modelBuilder.Entity<JournalLineRecord>(entity =>
        {
            entity.ToTable("tblJournalEnt");
            // Lines are identified by journal id plus line number; only the key is declared here,
            // and the column mappings come from the shared MapJournalLine helper.
            entity.HasKey(x => new { x.JournalId, x.LineNumber });

            MapJournalLine(entity);
        });

        modelBuilder.Entity<LastYearJournalHeaderRecord>(entity =>
        {
            // The last-year header maps only five columns, fewer than the current header, and
            // keeps the same single-column journal id key.
            entity.ToTable("tblJournalLY");
            entity.HasKey(x => x.JournalId);
            entity.Property(x => x.JournalId).HasColumnName("lngJourID");
            entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
            entity.Property(x => x.Source).HasColumnName("strSource");
            entity.Property(x => x.Comment).HasColumnName("strComment");
            entity.Property(x => x.EntryType).HasColumnName("intEntryType");
        });

        modelBuilder.Entity<LastYearJournalLineRecord>(entity =>
        {
            entity.ToTable("tblJournalEntLY");
            // Same key shape as current journal lines, but the line number column here is
            // intLineNum rather than coming from the shared line helper.
            entity.HasKey(x => new { x.JournalId, x.LineNumber });
            entity.Property(x => x.JournalId).HasColumnName("lngJourID");
            entity.Property(x => x.LineNumber).HasColumnName("intLineNum");
            entity.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
            entity.Property(x => x.Amount).HasColumnName("decAmount");
            entity.Property(x => x.Debits).HasColumnName("decDebits");
            entity.Property(x => x.Credits).HasColumnName("decCredits");
            entity.Property(x => x.Comment).HasColumnName("strComment");
            entity.Property(x => x.ForeignAmount).HasColumnName("decAmountF");
            entity.Property(x => x.ForeignDebits).HasColumnName("decDebitsF");
            entity.Property(x => x.ForeignCredits).HasColumnName("decCreditsF");
        });

        // Passes the Map method group instead of a lambda, so the historical header's table, key
        // and columns come from the Map overload that accepts this entity's builder.
        modelBuilder.Entity<HistoricalJournalHeaderRecord>(Map);

        modelBuilder.Entity<HistoricalJournalLineRecord>(entity =>
        {
            entity.ToTable("tblJournalEntHist");
            entity.HasKey(x => new { x.YearId, x.JournalId, x.LineNumber });
            entity.Property(x => x.YearId).HasColumnName("uidYearID");
            entity.Property(x => x.JournalId).HasColumnName("lngJourID");
            entity.Property(x => x.LineNumber).HasColumnName("intLineNum");
            entity.Property(x => x.AccountNumber).HasColumnName("intGLNumber");
            entity.Property(x => x.Amount).HasColumnName("decAmount");
            entity.Property(x => x.Debits).HasColumnName("decDebits");
            entity.Property(x => x.Credits).HasColumnName("decCredits");
            entity.Property(x => x.Comment).HasColumnName("strComment");
            entity.Property(x => x.ForeignAmount).HasColumnName("decAmountF");
            entity.Property(x => x.ForeignDebits).HasColumnName("decDebitsF");
            entity.Property(x => x.ForeignCredits).HasColumnName("decCreditsF");
        });
    }
}
