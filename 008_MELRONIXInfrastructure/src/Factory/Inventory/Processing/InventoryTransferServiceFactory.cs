/*
 * Builds the inventory transfer service over a repository bound to a new provider for the given
 * company database.
 */
using MELRONIX.Application.IServices.Inventory.Processing;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Repository.Inventory.Processing;
using MELRONIX.Infrastructure.Service.Inventory.Processing;

namespace MELRONIX.Infrastructure.Factory.Inventory.Processing;

public static class InventoryTransferServiceFactory
{
    public static IInventoryTransferService Create(string connectionString)
    {
        // A null, empty or whitespace connection string throws ArgumentException here.
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new InventoryTransferRepository(provider);
        return new InventoryTransferService(repository);
    }
}
