/*
 * Checks whether an item, given by part number or bar code, is active at a location.
 */
namespace MELRONIX.Domain.Repositories.Inventory.Processing
{
    public interface IInventoryTransferRepository
    {
        Task<bool> IsItemActiveAtLocationAsync(
            string partNumberOrBarCode,
            string location,
            CancellationToken cancellationToken = default
        );
    }
}
