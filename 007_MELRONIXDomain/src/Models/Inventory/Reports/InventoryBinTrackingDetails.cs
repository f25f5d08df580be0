namespace MELRONIX.Domain.Models.Inventory.Reports;

/// <summary>Base type for bin-report details.</summary>
public abstract class InventoryBinTrackingDetails
{
    /// <summary>Initializes derived bin-report model state.</summary>
    protected InventoryBinTrackingDetails()
    {
    }
}
