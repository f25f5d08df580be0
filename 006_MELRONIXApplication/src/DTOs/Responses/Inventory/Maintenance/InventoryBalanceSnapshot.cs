/*
 * Captures stored quantities and values for a part at a location, or an item total when
 * IsItemTotal is set. It also carries ledger, bin, location and serial/lot figures.
 */
namespace MELRONIX.Application.DTOs.Responses.Inventory.Maintenance
{
    public sealed class InventoryBalanceSnapshot
    {
        public string PartNumber { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        /// <summary>
        /// Kept as an opaque string, which nothing in this class interprets.
        /// </summary>
        public string ConcurrencyToken { get; set; } = string.Empty;
        public bool IsItemTotal { get; set; }
        public decimal CurrentQuantity { get; set; }
        public decimal CurrentValue { get; set; }
        public decimal LedgerQuantity { get; set; }
        public decimal LedgerValue { get; set; }
        public decimal BinQuantity { get; set; }
        public decimal LocationQuantity { get; set; }
        public decimal LocationValue { get; set; }
        public bool IsSerialLotTracked { get; set; }
        public decimal SerialLotQuantity { get; set; }
    }
}
