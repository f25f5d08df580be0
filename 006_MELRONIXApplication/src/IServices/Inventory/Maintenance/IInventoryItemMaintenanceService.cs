/*
 * Checks whether an inventory item can be deleted and lists its tax names by part number.
 */
namespace MELRONIX.Application.IServices.Inventory.Maintenance;

public interface IInventoryItemMaintenanceService
{
    Task<bool> CanDeleteItemAsync(string partNumber, CancellationToken cancellationToken = default);
    Task<IEnumerable<string>> GetInventoryTaxNamesAsync(
        string partNumber,
        CancellationToken cancellationToken = default);
}
