/*
 * Builds the accounts-payable processing services for the UI from a company connection string.
 * Each method first turns the string into a provider, which throws ArgumentException for a null,
 * empty or whitespace value. It then builds repositories and services that all read through that
 * one provider. Nothing is cached, so each call returns a new, independent object graph.
 */
using MELRONIX.Infrastructure.Repository.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.AccountsPayable.Processing;
using MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Repository.AccountsPayable.Reports;
using MELRONIX.Infrastructure.Service.AccountsPayable.Reports;
using MELRONIX.Infrastructure.Repository.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Service.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Repository.Inventory.Maintenance;
using MELRONIX.Infrastructure.Service.Inventory.Maintenance;
using MELRONIX.Application.IServices.AccountsPayable.Processing;

namespace MELRONIX.Infrastructure.Factory.AccountsPayable.Processing;

/// <summary>Builds AccountsPayable Processing application services for active UI modules.</summary>
public static class AccountsPayableProcessingServiceFactory
{
    /// <summary>
    /// Wires the purchasing service with its own repository, plus report, company-setup, vendor and
    /// inventory-item services, all on the same provider.
    /// </summary>
    public static IPurchasingService CreatePurchasing(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new PurchasingRepository(provider);
        var companySetupService = new CompanySetupService(new CompanySetupRepository(provider));
        // The report service gets the provider directly, as well as its repository and the
        // company-setup service built just above.
        var reportService = new PurchasingDocumentReportService(new PurchasingDocumentReportRepository(provider), provider, companySetupService);
        // The purchasing service receives a second CompanySetupService instance, separate from the
        // one given to the report service, though both share the provider.
        return new PurchasingService(repository, reportService, new CompanySetupService(new CompanySetupRepository(provider)), new VendorService(new VendorRepository(provider)), new InventoryItemMaintenanceService(new InventoryItemMaintenanceRepository(provider)));
    }

    /// <summary>
    /// Builds the Invoice Approval document-approval application service for the UI.
    /// </summary>
    public static IDocumentApprovalService CreateDocumentApproval(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new DocumentApprovalRepository(provider);
        return new DocumentApprovalService(repository);
    }
}
