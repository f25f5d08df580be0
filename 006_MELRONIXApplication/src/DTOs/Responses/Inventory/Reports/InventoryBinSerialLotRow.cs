/*
 * Pairs a bin code with tracking details in an immutable row.
 */
using MELRONIX.Domain.Models.Inventory.Reports;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryBinSerialLotRow
    {
        public InventoryBinSerialLotRow(
            string binCode,
            InventoryBinTrackingDetails details)
        {
            // Rejects a null for either argument with ArgumentNullException, so a built row always
            // holds both values. Neither property has a setter.
            BinCode = binCode ?? throw new System.ArgumentNullException(nameof(binCode));
            Details = details ?? throw new System.ArgumentNullException(nameof(details));
        }

        public string BinCode { get; }
        public InventoryBinTrackingDetails Details { get; }
    }
}
