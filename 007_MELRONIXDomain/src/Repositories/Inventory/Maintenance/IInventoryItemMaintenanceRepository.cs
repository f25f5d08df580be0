/*
 * Both members take a part number: one checks whether the item can be deleted, the other lists its
 * tax names.
 */
namespace MELRONIX.Domain.Repositories.Inventory.Maintenance;

public interface IInventoryItemMaintenanceRepository
{
    Task<bool> CanDeleteItemAsync(
        string partNumber,
        CancellationToken cancellationToken
    );

    Task<IEnumerable<string>> GetInventoryTaxNamesAsync(
        string partNumber,
        CancellationToken cancellationToken
    );
}
