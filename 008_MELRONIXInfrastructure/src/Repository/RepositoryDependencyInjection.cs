/*
 * Maps each repository interface to its implementation as a scoped service, so a scope gets one
 * instance of each, and that instance is disposed with the scope if it is disposable. Resolving
 * any of them from the root provider rather than a scope fails when scope validation is on. A
 * type's constructor dependencies must also be registered: ServerRepository, UserRepository and
 * WorkshopRepository need an IDbConnectionProvider. VendorService needs the IVendorRepository
 * mapping. RegistrationRepository can take the IRegistrationSoapClient added here.
 */
using MELRONIX.Domain.Repositories.AccountsPayable.Processing;
using MELRONIX.Domain.Repositories.AccountsPayable.Maintenance;
using MELRONIX.Domain.Repositories.AccountsReceivable.Processing;
using MELRONIX.Domain.Repositories.Business.BankManager;
using MELRONIX.Domain.Repositories.Common.Attachments;
using MELRONIX.Domain.Repositories.Common.ProjectsAllocations;
using MELRONIX.Domain.Repositories.ControlPanel.CompanyAdministration;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.ControlPanel.DataConversion;
using MELRONIX.Domain.Repositories.GeneralLedger.Maintenance;
using MELRONIX.Domain.Repositories.GeneralLedger.Reports;
using MELRONIX.Domain.Repositories.Inventory.Maintenance;
using MELRONIX.Domain.Repositories.Inventory.Reports;
using MELRONIX.Domain.Repositories.Inventory.Processing;
using MELRONIX.Domain.Repositories.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.DataUpgrade;
using MELRONIX.Domain.Repositories.Manufacturing.Processing;
using MELRONIX.Domain.Repositories.Navigation;
using MELRONIX.Domain.Repositories.Registration;
using MELRONIX.Domain.Repositories.Server;
using MELRONIX.Domain.Repositories.Users;
using MELRONIX.Domain.Repositories.Workshop.Processing;
using MELRONIX.Domain.Repositories.Common.OptionalFieldNames;
using MELRONIX.Infrastructure.Repository.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Repository.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Repository.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Repository.Business.BankManager;
using MELRONIX.Infrastructure.Repository.Common.Attachments;
using MELRONIX.Infrastructure.Repository.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Repository.ControlPanel.CompanyAdministration;
using MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.AccountsPayable.Reports;
using MELRONIX.Infrastructure.Repository.AccountsPayable.Reports;
using MELRONIX.Infrastructure.Repository.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Repository.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Repository.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Repository.Inventory.Maintenance;
using MELRONIX.Infrastructure.Repository.Inventory.Reports;
using MELRONIX.Infrastructure.Repository.Inventory.Processing;
using MELRONIX.Infrastructure.Repository.Login.CompanyList;
using MELRONIX.Infrastructure.Repository.Login.DataUpgrade;
using MELRONIX.Infrastructure.Repository.Manufacturing.Processing;
using MELRONIX.Infrastructure.Repository.Navigation;
using MELRONIX.Infrastructure.Repository.Registration;
using MELRONIX.Infrastructure.Repository.Server;
using MELRONIX.Infrastructure.Repository.Users;
using MELRONIX.Infrastructure.Repository.Workshop.Processing;
using MELRONIX.Infrastructure.Repository.Common.OptionalFieldNames;
using Microsoft.Extensions.DependencyInjection;

namespace MELRONIX.Infrastructure.Repository
{
    /// <summary>
    /// Registers all data-access repositories in the DI container.
    /// </summary>
    internal static class RepositoryDependencyInjection
    {
        /// <summary>
        /// Extension on IServiceCollection that returns the same collection, so calls can be
        /// chained.
        /// </summary>
        internal static IServiceCollection AddRepositories(this IServiceCollection services)
        {
            // ── Accounts Payable ─────────────────────────────────────────────
            services.AddScoped<IDocumentApprovalRepository, DocumentApprovalRepository>();
            // VendorService takes IVendorRepository in its constructor, so it cannot be resolved
            // without this line.
            services.AddScoped<IVendorRepository, VendorRepository>();
            services.AddScoped<IPurchasingRepository, PurchasingRepository>();

            // ── Bank Manager ──────────────────────────────────────────────────
            services.AddScoped<IBankTransactionRepository, BankTransactionRepository>();

            // ── Common / Accounts Receivable ──────────────────────────────────
            services.AddScoped<IProjectAllocationRepository, ProjectAllocationRepository>();
            // Each interface here is registered once; if one were added twice, resolving it would
            // return the later registration.
            services.AddScoped<IDocumentAttachmentRepository, DocumentAttachmentRepository>();
            services.AddScoped<IOptionalFieldNamesRepository, OptionalFieldNamesRepository>();
            services.AddScoped<ISalesRepository, SalesRepository>();

            // ── Control Panel ─────────────────────────────────────────────────
            services.AddScoped<IHistoryClearRepository, HistoryClearRepository>();
            // Scoped registrations hand the same instance to every consumer resolved inside one
            // scope, so state held by a repository instance is shared within that scope.
            services.AddScoped<IExchangeRatesRepository, ExchangeRatesRepository>();
            services.AddScoped<ICompanyOptionsRepository, CompanyOptionsRepository>();
            services.AddScoped<ICompanySetupRepository, CompanySetupRepository>();
            services.AddScoped<ILedgerConversionRepository, LedgerConversionRepository>();

            // ── GL / Accounts Payable reports ─────────────────────────────────
            services.AddScoped<IDepartmentRepository, DepartmentRepository>();
            // Grouping under the comment headers has no effect on resolution; the order of these
            // calls matters only when the same interface is registered more than once.
            services.AddScoped<ICashBookRepository, CashBookRepository>();
            services.AddScoped<IPurchasingDocumentReportRepository, PurchasingDocumentReportRepository>();
            // ── Inventory ─────────────────────────────────────────────────────
            services.AddScoped<IInventoryIntegrityRepository, InventoryIntegrityRepository>();
            // Each inventory interface is mapped to its own implementation type, so they are
            // resolved and created independently.
            services.AddScoped<IInventoryItemMaintenanceRepository, InventoryItemMaintenanceRepository>();
            services.AddScoped<IInventoryReportingRepository, InventoryReportingRepository>();
            services.AddScoped<IInventoryTransferRepository, InventoryTransferRepository>();

            // ── Login / Company ───────────────────────────────────────────────
            services.AddScoped<ICompanyAccessRepository, CompanyAccessRepository>();
            // These login-related repositories are all scoped, so each login request that runs in
            // its own scope gets fresh instances.
            services.AddScoped<ICompanyAuthenticationRepository, CompanyAuthenticationRepository>();
            services.AddScoped<ICompanyDiscoveryRepository, CompanyDiscoveryRepository>();
            services.AddScoped<ICompanyEditionConversionRepository, CompanyEditionConversionRepository>();
            services.AddScoped<ICompanySessionRepository, CompanySessionRepository>();
            services.AddScoped<IGlSegmentationRepository, GlSegmentationRepository>();
            services.AddScoped<IPostLoginStartupRepository, PostLoginStartupRepository>();
            // IProductRegistrationRepository is a separate mapping from IRegistrationRepository
            // below; changing one does not affect the other.
            services.AddScoped<IProductRegistrationRepository, ProductRegistrationRepository>();

            // ── Data upgrade ──────────────────────────────────────────────────
            services.AddScoped<ICompanyDatabaseUpgradeRepository, CompanyDatabaseUpgradeRepository>();
            // Two upgrade repositories are registered side by side under different interfaces, so
            // neither replaces the other.
            services.AddScoped<ILegacyDatabaseUpgradeRepository, LegacyDatabaseUpgradeRepository>();

            // ── Manufacturing / Workshop ──────────────────────────────────────
            services.AddScoped<IManufacturingCloseJobRepository, ManufacturingCloseJobRepository>();
            // WorkshopRepository builds its own InventoryDataAccess from the injected
            // IDbConnectionProvider, so InventoryDataAccess itself does not need a registration
            // here.
            services.AddScoped<IWorkshopRepository, WorkshopRepository>();
            // ── Navigation / Security ─────────────────────────────────────────
            services.AddScoped<INavigationRepository, NavigationRepository>();
            // Needed for RegistrationRepository's injecting constructor: the container picks the
            // constructor with the most parameters it can resolve, and without this mapping it
            // would fall back to the parameterless one. The scoped lifetime creates a new client
            // per scope, while its static HttpClient stays shared.
            services.AddScoped<IRegistrationSoapClient, PalladiumRegistrationSoapClient>();
            // Resolved through the IRegistrationSoapClient constructor because of the mapping just
            // above.
            services.AddScoped<IRegistrationRepository, RegistrationRepository>();
            // ServerRepository depends on IDbConnectionProvider, which must be resolvable in the
            // same scope.
            services.AddScoped<IServerRepository, ServerRepository>();

            // ── Users ─────────────────────────────────────────────────────────
            services.AddScoped<IUserRepository, UserRepository>();

            // Returns the collection passed in, unchanged apart from the added registrations.
            return services;
        }
    }
}
