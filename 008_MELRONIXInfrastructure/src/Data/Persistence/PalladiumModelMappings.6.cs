using System.ComponentModel.DataAnnotations.Schema;
using MELRONIX.Domain.Persistence.AccountsPayable.Common.ClosedPeriods;
using MELRONIX.Domain.Persistence.AccountsPayable.Maintenance;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.AccountsReceivable.Processing;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Domain.Persistence.ControlPanel.Reports;
using MELRONIX.Domain.Persistence.ControlPanel.Utilities;
using MELRONIX.Domain.Persistence.ControlPanel.Utilities.EPCMaint;
using MELRONIX.Domain.Persistence.ServiceMonitoring;
using MELRONIX.Domain.Persistence.Common.ClosedPeriods;
using MELRONIX.Domain.Persistence.Common.CSMaxIDs;
using MELRONIX.Domain.Persistence.Common.DataUtilities.ImportControl;
using MELRONIX.Domain.Persistence.Common.InventoryQoh;
using MELRONIX.Domain.Persistence.Common.Locations;
using MELRONIX.Domain.Persistence.Common.ProjectsAllocations;
using MELRONIX.Domain.Persistence.Common.References;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.ExceptionTables;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Header;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Lines;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Reports;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.ReverseStaging;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Staging;
using MELRONIX.Domain.Persistence.GeneralLedger.Common;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.GeneralLedger.Processing;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.Exceptions;
using MELRONIX.Domain.Persistence.Inventory.Common;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Processing;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance;
using MELRONIX.Domain.Persistence.Inventory.Processing.Picking;
using MELRONIX.Domain.Persistence.Inventory.Processing.StockCount;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using MELRONIX.Domain.Persistence.Purchasing.Maintenance;
using MELRONIX.Domain.Persistence.Purchasing.Processing;
using MELRONIX.Domain.Persistence.Purchasing.Reports;
using MELRONIX.Domain.Persistence.Purchasing.Utilities;
using MELRONIX.Domain.Persistence.Sales.Processing;
using MELRONIX.Domain.Persistence.Scheduling.DataExchange;
using MELRONIX.Domain.Persistence.Scheduling.Management;
using MELRONIX.Domain.Persistence.Scheduling.WIP;
using MELRONIX.Domain.Persistence.Transfer.Processing;
using MELRONIX.Domain.Persistence.Transfer.TransOrder;
using MELRONIX.Domain.Persistence.Users.Users;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Location;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Item;
using MELRONIX.Domain.Persistence.Common.InventoryQoh.Item;
using MELRONIX.Domain.Persistence.Common.InventoryQoh.Stock;
using MELRONIX.Domain.Persistence.Inventory.Processing.Picking.Picklist;
using MELRONIX.Domain.Persistence.Scheduling.DataExchange.Common;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Staging.Item;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Staging.Location;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Staging.Stock;
using MELRONIX.Domain.Persistence.ControlPanel.Utilities.Tasks;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Common.ClosedPeriods;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.ClosedPeriods;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.CSMaxIDs;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.DataUtilities.ImportControl;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.InventoryQoh;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Locations;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Projects;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.References;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.ExceptionTables;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Header;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Lines;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.ReverseStaging;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Staging;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.Utilities.EPCMaint;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Common;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Processing.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Processing.Picking;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Processing.StockCount;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.Utilities;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Sales.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Scheduling.DataExchange;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Scheduling.Management;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Scheduling.WIP;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Transfer.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Transfer.TransOrder;
using MELRONIX.Domain.Persistence.Common.BalanceSheet;
using MELRONIX.Domain.Persistence.Common.BankManager;
using MELRONIX.Domain.Persistence.Common.CheckRun;
using MELRONIX.Domain.Persistence.Common.DataExchange;
using MELRONIX.Domain.Persistence.Common.Tax.TaxCode;
using MELRONIX.Domain.Persistence.Common.Tax.TaxDistribution;
using MELRONIX.Domain.Persistence.Common.Tax.TaxTransaction;
using MELRONIX.Domain.Persistence.Common.Tax.TaxVATCategoryCode;
using MELRONIX.Domain.Persistence.Common.Tax.TaxVATCategoryCodeXML;
using MELRONIX.Domain.Persistence.Common.Transaction;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Capitalization.List;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Capitalization.Process;
using MELRONIX.Domain.Persistence.Companies;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup.ArchivedCompanyDatabases;
using MELRONIX.Domain.Persistence.ControlPanel.Reports.MonthEnd;
using MELRONIX.Domain.Persistence.ExceptionHandling;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports.RelatedYearJournals;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports.TransferHistoricalData;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.GLSetup;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.JournalProcessing;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.PlainTextWriterSettings;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.Posting;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.UpdateCOA;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Barcode;
using MELRONIX.Domain.Persistence.Inventory.Processing.Maintenance.Barcode.Staging;
using MELRONIX.Domain.Persistence.ServiceMonitoring.LastOnline.UserSessions;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.ActivityHistory;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.BackupHistory;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.CompanyDatabaseSchemaActivityHistory;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.CompanyDatabaseSchemaVersioning;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.CompanyDatabases;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.DatabaseSchemaVersioning;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.IdentityBackupHistory;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.IdentityDatabaseSchemaVersioning;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.IdentityRollforward;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.RecoveryHistory;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.Rollforward;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.Users;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.UserSessionsHistory;
using MELRONIX.Domain.Persistence.Transfer.TransOrder.Receipt;
using MELRONIX.Domain.Persistence.Users;
using MELRONIX.Domain.Persistence.Users.Permissions;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Tax.TaxCode;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Tax.TaxDistribution;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Tax.TaxTransaction;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Tax.VATCategoryCode;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Tax.VATCategoryCodeXml;
using MELRONIX.Domain.Persistence.Common.Transaction.DimensionExport;
using MELRONIX.Domain.Persistence.Common.WorkInProgress.Capitalization.Schedule;
using MELRONIX.Domain.Persistence.Purchasing.Maintenance.PriceMatrix;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.Utilities.Tasks;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports.RelatedYearJournals;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports.TransferHistoricalData;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.ApplyContra;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.GLSetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.JournalPosting;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.JournalProcessing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.PlainTextWriterSettings;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.Posting;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.UpdateCOA;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Processing.Maintenance.Barcode;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Processing.Maintenance.Barcode.Staging;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.Maintenance.PriceMatrix;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.LastOnline.UserSessions;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.ActivityHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.BackupHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.CompanyDatabaseSchemaActivityHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.CompanyDatabaseSchemaVersioning;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.CompanyDatabases;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.DatabaseSchemaVersioning;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.IdentityBackupHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.IdentityDatabaseSchemaVersioning;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.IdentityRollforward;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.RecoveryHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.Rollforward;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.Users;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.UserSessionsHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Transfer.TransOrder.Receipt;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Users.Permissions;
using MELRONIX.Domain.Persistence.Transfer.TransOrder.Shipment;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Scheduling.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Transfer.TransOrder.Shipment;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.Exceptions;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Scheduling.Tendering;
using MELRONIX.Domain.Persistence.Scheduling.Reports;
using MELRONIX.Domain.Persistence.Scheduling.Tendering;
using MELRONIX.Domain.Persistence.Scheduling.WIP.WoDimensions;
using MELRONIX.Domain.Persistence.ServiceMonitoring.ServiceDatabase.CurrencyRate;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsReceivable.Processing.ARSetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.CheckRun;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Transaction;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.BankManager;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup.CompanyDatabases;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Processing.APSetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Capitalization.Process;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Capitalization.CapitalizationOptions;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Capitalization.List;
using MELRONIX.Domain.Persistence.Purchasing.TransferToOtherPayablesSystem;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.TransferToOtherPayablesSystem;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.WorkInProgress.Capitalization.Schedule;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Common;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Users.Landing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Transaction.DimensionExport;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports.ScheduleCOGS;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Processing.TransferAPToGL;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.DataExchange;
using MELRONIX.Domain.Persistence.GeneralLedger.Processing.TransferAPToGL;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports.ScheduleCOGS;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ServiceMonitoring.ServiceDatabase.ServiceActivityHistory;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.Reports.MonthEnd;
using MELRONIX.Domain.Persistence.GeneralLedger.Common.GLSetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Common.GLSetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ExceptionHandling;
using MELRONIX.Domain.Persistence.Companies.Audit;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Companies.Audit;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.Posting.TraceTable;
using MELRONIX.Domain.Persistence.Common.Transaction.DimensionExport.TraceTable;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Transaction.DimensionExport.TraceTable;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.Utilities.CurrencyRates;
using MELRONIX.Domain.Persistence.Purchasing.Processing.UpdateDueDateAPInvoice;
using MELRONIX.Domain.Persistence.Purchasing.Common.CostAdjustment;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Companies;
using MELRONIX.Domain.Persistence.Common.Transaction.Commit;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Users.Users;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Utilities.JournalPosting.DimensionExportHistory;
using MELRONIX.Domain.Persistence.GeneralLedger.Utilities.JournalPosting.DimensionExportHistory;
using MELRONIX.Domain.Persistence.Common.AdditionalLineProcessing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.AdditionalLineProcessing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Purchasing.Common.CostAdjustment;

namespace MELRONIX.Infrastructure.Data.Persistence;

internal static partial class PalladiumModelMappings
{
    /// <summary>
    /// General ledger
    /// </summary>
    public static void Map(EntityTypeBuilder<HistoricalJournalHeaderRecord> entity)
    {
        // Table Mapping
        entity.ToTable("tblJournalHist");
        // PK
        entity.HasKey(x => new { x.YearId, x.JournalId });
        // Column Mapping

        entity.Property(x => x.YearId).HasColumnName("uidYearID");
        // The journal number is only unique within a financial year, so it forms the primary key
        // together with the year identifier. Two journals with the same number in different years
        // are distinct rows, and a lookup by journal number alone can match one row per year.
        entity.Property(x => x.JournalId).HasColumnName("lngJourID");
        // The property names differ from the legacy column names, which carry type prefixes such
        // as "dte", "str", "int" and "chr". Each column name must match the existing table
        // exactly, since Entity Framework Core would otherwise map the property to a column named
        // after the property and the query would fail against the database.
        entity.Property(x => x.JournalDate).HasColumnName("dteJournalDate");
        // No maximum length or required flag is set for the text columns here, so the model takes
        // the provider's defaults for them. Any length or nullability limit comes only from the
        // table itself, and an oversized or missing value is rejected by the database when changes
        // are saved rather than earlier.
        entity.Property(x => x.Source).HasColumnName("strSource");
        entity.Property(x => x.Comment).HasColumnName("strComment");
        // The entry type is stored as an integer column. Any enum or code meaning given to these
        // numbers lives outside this mapping, so changing the property's type must keep the stored
        // values compatible with the rows already in the table.
        entity.Property(x => x.EntryType).HasColumnName("intEntryType");
        // The location code column uses the "chr" prefix, which points to a fixed-length character
        // column. If so, SQL Server pads shorter values with trailing spaces, and callers
        // comparing location codes in memory must allow for that padding.
        entity.Property(x => x.LocCode).HasColumnName("chrLocCode");
    }
}
