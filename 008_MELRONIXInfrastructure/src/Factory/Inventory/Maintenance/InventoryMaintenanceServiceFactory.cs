/*
 * Builds the two inventory maintenance services; each method creates its own provider from the
 * connection string, so services from separate calls share no state.
 */
using MELRONIX.Application.IServices.Inventory.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Repository.Inventory.Maintenance;
using MELRONIX.Infrastructure.Service.Inventory.Maintenance;

namespace MELRONIX.Infrastructure.Factory.Inventory.Maintenance;

public static class InventoryMaintenanceServiceFactory
{
    /// <summary>
    /// Pairs the integrity service with its repository; a blank connection string throws
    /// ArgumentException before either is built.
    /// </summary>
    public static IInventoryIntegrityService CreateIntegrity(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        return new InventoryIntegrityService(new InventoryIntegrityRepository(provider));
    }

    /// <summary>
    /// Same pattern as CreateIntegrity, applied to item maintenance.
    /// </summary>
    public static IInventoryItemMaintenanceService CreateItemMaintenance(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        return new InventoryItemMaintenanceService(new InventoryItemMaintenanceRepository(provider));
    }
}
