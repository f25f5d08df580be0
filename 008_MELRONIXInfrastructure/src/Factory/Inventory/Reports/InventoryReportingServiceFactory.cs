/*
 * Builds the inventory reporting service over a repository that reads through a provider made from
 * the connection string.
 */
using MELRONIX.Application.IServices.Inventory.Reports;
using MELRONIX.Infrastructure.Repository.Inventory.Reports;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.Inventory.Reports;

namespace MELRONIX.Infrastructure.Factory.Inventory.Reports;

/// <summary>
/// Builds the inventory reporting service on demand for UI flows.
/// </summary>
public static class InventoryReportingServiceFactory
{
    public static IInventoryReportingService Create(string connectionString)
    {
        // Rejects a null, empty or whitespace string with ArgumentException; otherwise each call
        // builds a new provider and repository.
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new InventoryReportingRepository(provider);
        return new InventoryReportingService(repository);
    }
}
