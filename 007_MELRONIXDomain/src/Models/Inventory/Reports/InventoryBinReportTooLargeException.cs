using System;
using MELRONIX.Domain.Persistence.Inventory.Reports;

namespace MELRONIX.Domain.Models.Inventory.Reports;

/// <summary>Raised before materializing data that exceeds rendered-report safety budgets.</summary>
public sealed class InventoryBinReportTooLargeException : InvalidOperationException
{
    /// <summary>Prepares the exception payload.
    /// </summary>
    /// <param name="estimate">Estimate.</param>
    /// <exception cref="ArgumentNullException">estimate is null.</exception>
    public InventoryBinReportTooLargeException(InventoryBinReportSizeEstimate estimate)
        : base("The inventory-bin report exceeds the safe rendering limit.")
    {
        // The constructor rejects null, so Estimate is never null on a constructed exception.
        this.Estimate = estimate ?? throw new ArgumentNullException(nameof(estimate));
    }

    /// <summary>Gets the Estimate value.</summary>
    public InventoryBinReportSizeEstimate Estimate { get; }
}
