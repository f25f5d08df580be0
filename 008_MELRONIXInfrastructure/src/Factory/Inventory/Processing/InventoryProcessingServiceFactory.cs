/*
 * Returns a new inventory processing service per call, built with no connection string, provider
 * or repository.
 */
using MELRONIX.Application.IServices.Inventory.Processing;
using MELRONIX.Infrastructure.Service.Inventory.Processing;

namespace MELRONIX.Infrastructure.Factory.Inventory.Processing;

public static class InventoryProcessingServiceFactory
{
    public static IInventoryProcessingService Create()
        => new InventoryProcessingService();
}
