/*
 * Registers the infrastructure service implementations against their application-layer interfaces
 * in the dependency-injection container. Every registration here is scoped, so within one scope
 * each interface resolves to a single instance that is shared by everything resolved in that
 * scope. Each constructor dependency, such as a repository, is resolved from that same scope. The
 * method is reached through the public AddInfrastructure extension, which calls it after the
 * persistence and repository registrations. It returns the same collection so that calls can be
 * chained.
 */
using Microsoft.Extensions.DependencyInjection;
using MELRONIX.Application.IServices.AccountsPayable.Processing;
using MELRONIX.Application.IServices.AccountsReceivable.BatchSending;
using MELRONIX.Application.IServices.Business.BankManager;
using MELRONIX.Application.IServices.Common.ProjectsAllocations;
using MELRONIX.Application.IServices.Common.Attachments;
using MELRONIX.Application.IServices.ControlPanel.CompanyAdministration;
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Application.IServices.ControlPanel.DataConversion;
using MELRONIX.Application.IServices.GeneralLedger.Maintenance;
using MELRONIX.Application.IServices.GeneralLedger.Reports;
using MELRONIX.Application.IServices.Inventory.Maintenance;
using MELRONIX.Application.IServices.Inventory.Processing;
using MELRONIX.Application.IServices.Inventory.Reports;
using MELRONIX.Application.IServices.Login.CompanyList;
using MELRONIX.Application.IServices.Login.DataUpgrade;
using MELRONIX.Application.IServices.Navigation;
using MELRONIX.Application.IServices.Registration;
using MELRONIX.Application.IServices.Server;
using MELRONIX.Application.IServices.Users;
using MELRONIX.Application.IServices.Workshop.Processing;
using MELRONIX.Application.IServices.Manufacturing.Processing;
using MELRONIX.Application.IServices.Common.OptionalFieldNames;
using MELRONIX.Application.IServices.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Service.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Service.AccountsReceivable.BatchSending;
using MELRONIX.Infrastructure.Service.Business.BankManager;
using MELRONIX.Infrastructure.Service.Common.ProjectsAllocations;
using MELRONIX.Infrastructure.Service.Common.Attachments;
using MELRONIX.Infrastructure.Service.ControlPanel.CompanyAdministration;
using MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Service.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Service.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Service.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Service.Inventory.Maintenance;
using MELRONIX.Infrastructure.Service.Inventory.Processing;
using MELRONIX.Infrastructure.Service.Inventory.Reports;
using MELRONIX.Infrastructure.Service.Login.CompanyList;
using MELRONIX.Infrastructure.Service.Login.DataUpgrade;
using MELRONIX.Infrastructure.Service.Navigation;
using MELRONIX.Infrastructure.Service.Registration;
using MELRONIX.Infrastructure.Service.Server;
using MELRONIX.Infrastructure.Service.Users;
using MELRONIX.Infrastructure.Service.Workshop.Processing;
using MELRONIX.Infrastructure.Service.Manufacturing.Processing;
using MELRONIX.Infrastructure.Service.Common.OptionalFieldNames;
using MELRONIX.Application.IServices.AccountsPayable.Reports;
using MELRONIX.Infrastructure.Service.AccountsPayable.Reports;
using MELRONIX.Application.IServices.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Service.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Service.AccountsPayable.Maintenance;

namespace MELRONIX.Infrastructure.Service
{
    /// <summary>
    /// Kept internal; in the code shown, its only caller is AddInfrastructure.
    /// </summary>
    internal static class ServiceDependencyInjection
    {
        /// <summary>
        /// Mutates the passed collection in place. Calling it twice adds every pair again: a
        /// single-instance request then gets the later registration, while resolving IEnumerable of
        /// an interface yields both.
        /// </summary>
        internal static IServiceCollection AddServices(
            this IServiceCollection services)
        {
            // Each interface appears only once in this list, so no line overrides another and
            // their order does not affect what is resolved.
            services.AddScoped<IDocumentApprovalService, DocumentApprovalService>();
            services.AddScoped<IPurchasingService, PurchasingService>();
            services.AddScoped<ICustomerOutputService, CustomerOutputService>();
            services.AddScoped<IBankTransactionService, BankTransactionService>();
            services.AddScoped<IProjectAllocationService, ProjectAllocationService>();
            services.AddScoped<IDocumentAttachmentService, DocumentAttachmentService>();
            services.AddScoped<IHistoryClearService, HistoryClearService>();
            services.AddScoped<IExchangeRatesService, ExchangeRatesService>();
            services.AddScoped<ICompanyOptionsService, CompanyOptionsService>();
            services.AddScoped<ILedgerConversionService, LedgerConversionService>();
            services.AddScoped<IDepartmentService, DepartmentService>();
            services.AddScoped<ICashBookService, CashBookService>();
            services.AddScoped<IInventoryIntegrityService, InventoryIntegrityService>();
            services.AddScoped<IInventoryItemMaintenanceService, InventoryItemMaintenanceService>();
            services.AddScoped<IInventoryProcessingService, InventoryProcessingService>();
            services.AddScoped<IInventoryTransferService, InventoryTransferService>();
            services.AddScoped<IInventoryReportingService, InventoryReportingService>();
            services.AddScoped<ICompanyAccessService, CompanyAccessService>();
            services.AddScoped<ICompanyAuthenticationService, CompanyAuthenticationService>();
            services.AddScoped<ICompanyDiscoveryService, CompanyDiscoveryService>();
            services.AddScoped<ICompanyEditionConversionService, CompanyEditionConversionService>();
            services.AddScoped<ICompanySessionService, CompanySessionService>();
            services.AddScoped<IGlSegmentationService, GlSegmentationService>();
            services.AddScoped<IPostLoginStartupService, PostLoginStartupService>();
            // IProductRegistrationService and IRegistrationService further down are distinct
            // interfaces with separate implementations, so each needs its own line.
            services.AddScoped<IProductRegistrationService, ProductRegistrationService>();
            services.AddScoped<IDatabaseUpgradeService, DatabaseUpgradeService>();
            services.AddScoped<ILegacyDatabaseUpgradeService, LegacyDatabaseUpgradeService>();
            services.AddScoped<INavigationService, NavigationService>();
            // RegistrationService throws during construction if it receives a null
            // IRegistrationRepository, so resolving this interface depends on the repository
            // registrations supplying one.
            services.AddScoped<IRegistrationService, RegistrationService>();
            // ServerService stores its repository without a null check, so it is created even if
            // that dependency arrives as null.
            services.AddScoped<IServerService, ServerService>();
            services.AddScoped<IUserService, UserService>();
            // WorkshopService holds no state besides its repository field, so sharing one instance
            // across a scope keeps nothing between calls.
            services.AddScoped<IWorkshopService, WorkshopService>();
            services.AddScoped<IManufacturingCloseJobService, ManufacturingCloseJobService>();
            services.AddScoped<IOptionalFieldNamesService, OptionalFieldNamesService>();
            services.AddScoped<IVendorService, VendorService>();
            services.AddScoped<ICompanySetupService, CompanySetupService>();
            services.AddScoped<IPurchasingDocumentReportService, PurchasingDocumentReportService>();
            // A new service is added to this list; its concrete type needs a public constructor
            // whose parameters the container can resolve, or resolving the interface fails at
            // runtime.
            services.AddScoped<ISalesService, SalesService>();

            // Returning the same instance lets the caller continue chaining registrations.
            return services;
        }
    }
}
