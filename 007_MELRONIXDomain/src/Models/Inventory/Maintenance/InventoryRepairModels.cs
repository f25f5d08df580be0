/*
 * Two enums for inventory repairs: one names which balance is out, and the other says whether the
 * fix is automatic or left for manual review.
 */
namespace MELRONIX.Domain.Models.Inventory.Maintenance
{
    public enum InventoryRepairKind
    {
        LocationQuantity,
        LocationValue,
        ItemQuantity,
        ItemValue,
        BinQuantity,
        SerialLotQuantity
    }

    public enum InventoryRepairDisposition
    {
        Automatic,
        ManualReview
    }
}
