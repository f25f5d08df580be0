/*
 * Checks whether an item, given by part number or barcode, is active at a location.
 */
namespace MELRONIX.Application.IServices.Inventory.Processing;

public interface IInventoryTransferService
{
    Task<bool> IsItemActiveAtLocationAsync(
        string partNumberOrBarCode,
        string location,
        CancellationToken cancellationToken = default);
}
