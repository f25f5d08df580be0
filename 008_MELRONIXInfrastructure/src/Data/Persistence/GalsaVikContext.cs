using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Persistence.Users.Users;
using MELRONIX.Domain.Persistence.Inventory.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Users;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Reports;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Reports;
using MELRONIX.Domain.Persistence.Business.BankManager;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Business.BankManager;
using MELRONIX.Domain.Persistence.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Processing;
using MELRONIX.Domain.Persistence.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsPayable.Maintenance;
using MELRONIX.Domain.Persistence.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.GeneralLedger.Maintenance;
using MELRONIX.Domain.Persistence.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.ProjectsAllocations;
using MELRONIX.Domain.Persistence.Common.OptionalFieldNames;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.OptionalFieldNames;
using MELRONIX.Domain.Persistence.Common.Attachments;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Attachments;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.AuthorizeTracking;
using MELRONIX.Domain.Persistence.Common.AuthorizeTracking;
using MELRONIX.Domain.Persistence.Common.AutoComplete;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.AutoComplete;
using MELRONIX.Domain.Persistence.Common.DocumentRevisions;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.DocumentRevision;
using MELRONIX.Domain.Persistence.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.ControlPanel.CompanySetup;
using MELRONIX.Domain.Persistence.Common.Shared;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.CompanyDisplayLogo;
using MELRONIX.Domain.Persistence.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Data.Persistence.Configurations.Common.Versions;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    /// <summary>
    /// Main database context Data structure for Palladium ERP system
    /// </summary>
    public class GalsaVikContext : DbContext
    {

        /// <summary>
        /// Initializes a new instance of the GalsaVikContext
        /// Constructor that accepts database options
        /// </summary>
        /// <param name="options">Database context configuration options</param>
        public GalsaVikContext(DbContextOptions<GalsaVikContext> options)
            : base(options)
        {

        }

        #region "DbSets"

        /// <summary>
        /// Gets or sets the Users DbSet
        /// </summary>
        public DbSet<User> Users { get; set; }

        #endregion

        #region DbSet Table Structures

        // Inventory Reports
        public DbSet<InventoryItemRecord> InventoryItems { get; set; }
        /// <summary>
        /// Each inventory reporting set below is mapped by
        /// InventoryReportingConfiguration.Configure; a set that is added here without a matching
        /// configuration falls back to EF Core conventions for its table and key names, which may
        /// not match the existing database.
        /// </summary>
        public DbSet<InventoryLocationBalanceRecord> InventoryLocationBalances { get; set; }
        public DbSet<InventoryLocationRecord> InventoryLocations { get; set; }
        public DbSet<InventoryLocationSecurityRecord> InventoryLocationSecurity { get; set; }
        public DbSet<InventoryBinRecord> InventoryBins { get; set; }
        public DbSet<InventoryBinBalanceRecord> InventoryBinBalances { get; set; }
        public DbSet<InventorySerialBalanceRecord> InventorySerialBalances { get; set; }
        public DbSet<InventoryLotBalanceRecord> InventoryLotBalances { get; set; }
        public DbSet<InventoryTrackingHeaderRecord> InventoryTrackingHeaders { get; set; }
        public DbSet<InventoryTrackingLineRecord> InventoryTrackingLines { get; set; }
        public DbSet<InventoryTrackingBinRecord> InventoryTrackingBins { get; set; }
        public DbSet<InventoryPriceTrackingRecord> InventoryPriceTracking { get; set; }
        public DbSet<InventoryAccountSetRecord> InventoryAccountSets { get; set; }

        // General Ledger Reports
        public DbSet<JournalHeaderRecord> JournalHeaders { get; set; }
        /// <summary>
        /// Current, last-year and historical journal and account records are kept as separate sets
        /// of the same kind of data; a query spanning years has to read each set and combine the
        /// results itself.
        /// </summary>
        public DbSet<JournalLineRecord> JournalLines { get; set; }
        public DbSet<LastYearJournalHeaderRecord> LastYearJournalHeaders { get; set; }
        public DbSet<LastYearJournalLineRecord> LastYearJournalLines { get; set; }
        public DbSet<HistoricalJournalHeaderRecord> HistoricalJournalHeaders { get; set; }
        public DbSet<HistoricalJournalLineRecord> HistoricalJournalLines { get; set; }
        public DbSet<AccountRecord> Accounts { get; set; }
        public DbSet<LastYearAccountRecord> LastYearAccounts { get; set; }
        public DbSet<HistoricalAccountRecord> HistoricalAccounts { get; set; }

        /// <summary>
        /// Currencies sits with the General Ledger sets but gets its mapping from whichever area
        /// configuration registers CurrencyRecord; moving this property does not change the
        /// mapping.
        /// </summary>
        public DbSet<CurrencyRecord> Currencies { get; set; }


        // Bank Manager
        public DbSet<BankManagerLineRecord> BankManagerLines { get; set; }

        // Accounts Payable Processing
        public DbSet<PurchaseReceiptRecord> PurchaseReceipts { get; set; }
        /// <summary>
        /// Receipt, approval and approval tracking sets are mapped by
        /// AccountsPayableProcessingConfiguration, while purchase orders and their lines, listed
        /// under Misc, depend on the maintenance or setup configurations that register those record
        /// types.
        /// </summary>
        public DbSet<PurchaseReceiptLineRecord> PurchaseReceiptLines { get; set; }
        public DbSet<PurchaseApprovalRecord> PurchaseApprovals { get; set; }
        public DbSet<PurchaseApprovalTrackingRecord> PurchaseApprovalTracking { get; set; }

        // General Ledger Maintenance
        public DbSet<DepartmentRecord> Departments { get; set; }
        /// <summary>
        /// Account-department links are configured by DepartmentConfiguration together with
        /// departments, so changes to either key should be made in that one place.
        /// </summary>
        public DbSet<AccountDepartmentRecord> AccountDepartments { get; set; }

        // Work in Progress Annual Allocations
        public DbSet<WorkInProgressProjectAllocationRecord> WorkInProgressProjectAllocations { get; set; }

        // Attachments
        public DbSet<DocumentAttachmentRecord> DocumentAttachments { get; set; }

        // Misc
        public DbSet<OptionalFieldNamesRecord> OptionalFieldNames { get; set; }
        /// <summary>
        /// Every property here must have its entity type mapped exactly once across the Configure
        /// calls; registering the same record type from two areas with conflicting settings makes
        /// model building fail when the context is first used.
        /// </summary>
        public DbSet<TermRecord> Terms { get; set; }
        public DbSet<PurchaseOrderRecord> PurchaseOrders { get; set; }
        public DbSet<PurchaseOrderLineRecord> PurchaseOrderLines { get; set; }
        public DbSet<PurchaseOrderLineProjRecord> PurchaseOrderLineProjs { get; set; }
        public DbSet<PurchaseInvoiceDimensionRecord> PurchaseInvoiceDimensions { get; set; }
        public DbSet<VendorTaxRecord> VendorTaxes { get; set; }
        public DbSet<InventoryTaxRecord> InventoryTaxes { get; set; }
        public DbSet<CompanyRecord> Company { get; set; }
        public DbSet<AuthorizeTrackingRecord> AuthorizeTracking { get; set; }
        public DbSet<AutoCompleteRecord> AutoCompletes { get; set; }
        public DbSet<DocumentRevisionRecord> DocumentRevisions { get; set; }
        public DbSet<CompanyDisplayLogoRecord> CompanyDisplayLogos { get; set; }

        // Accounts Receivable
        public DbSet<SalesOrderRecord> SalesOrders { get; set; }
        /// <summary>
        /// Sales orders and invoices are mapped by AccountsReceivableProcessingConfiguration, which
        /// runs late in OnModelCreating; a later Configure call that touches the same entity
        /// overrides whatever this call set.
        /// </summary>
        public DbSet<SalesInvoiceRecord> SalesInvoices { get; set; }
        /// <summary>
        /// Like OptionalFieldNames, this set is mapped keyless (HasNoKey), so EF Core treats it as
        /// a keyless read-only query type: results are not change-tracked and SaveChanges never
        /// writes them back. Its shape must still be mapped by CompanyOptionsConfiguration in
        /// OnModelCreating.
        /// </summary>
        public DbSet<CompanyOptionsRecord> CompanyOptions { get; set; }

        // Versions
        public DbSet<VersionRecord> Versions { get; set; }

        #endregion


        /// <summary>
        /// Configure the database model and relationships
        /// Applies entity configurations for proper database mapping
        /// </summary>
        /// <param name="modelBuilder">Entity framework model builder</param>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Apply the User entity configuration with all column mappings and settings
            modelBuilder.ApplyConfiguration(new UserConfiguration());

            // Apply the Inventory Reporting Configuration
            InventoryReportingConfiguration.Configure(modelBuilder);

            // Apply the Inventory Maintenance Configuration
            InventoryMaintenanceConfiguration.Configure(modelBuilder);


            // Apply the General Ledger Reporting Configuration
            GeneralLedgerReportingConfiguration.Configure(modelBuilder);

            // Apply the Bank Manager Configuration
            BankManagerConfiguration.Configure(modelBuilder);

            // Apply the Accounts Payable Processing Configuration
            AccountsPayableProcessingConfiguration.Configure(modelBuilder);

            // Apply the Accounts Payable Maintenance Configuration
            AccountsPayableMaintenanceConfiguration.Configure(modelBuilder);

            // Apply the Department Configuration
            DepartmentConfiguration.Configure(modelBuilder);

            // Apply the Project Allocation Configuration
            ProjectAllocationConfiguration.Configure(modelBuilder);

            // Apply the Document Attachment Configuration
            DocumentAttachmentConfiguration.Configure(modelBuilder);

            // Apply the Optional Field Names Configuration
            OptionalFieldNamesConfiguration.Configure(modelBuilder);
            // Terms and company setup share the Optional Field Names step with no heading of their
            // own; each static Configure call registers its entities on the same ModelBuilder, and
            // EF Core caches the built model per context type, so mappings added here take effect
            // only when the model is first built.
            TermConfiguration.Configure(modelBuilder);
            // Company is exposed as a table set even though company setup is usually a single row;
            // nothing here limits it to one record, so callers that expect exactly one must
            // enforce that themselves.
            CompanySetupConfiguration.Configure(modelBuilder);

            // Apply the Authorize Tracking Configuration
            AuthorizeTrackingConfiguration.Configure(modelBuilder);

            // Apply the Auto Complete Configuration
            AutoCompleteConfiguration.Configure(modelBuilder);

            // Apply the Document Revision Configuration
            DocumentRevisionConfiguration.Configure(modelBuilder);

            // Apply the Company Display Logo Configuration
            CompanyDisplayLogoConfiguration.Configure(modelBuilder);

            // Apply the Accounts Receivable Processing Configuration
            AccountsReceivableProcessingConfiguration.Configure(modelBuilder);

            // Apply the Company Options Configuration
            CompanyOptionsConfiguration.Configure(modelBuilder);

            // Apply the Versions Configuration
            VersionsConfiguration.Configure(modelBuilder);
        }
    }
}
