/*
 * Describes one inventory ledger report row: a byte row type, date, part and description, source,
 * grouping, customer or vendor number, and journal and tracking ids. It also holds quantity,
 * value, opening, selling-price and unit-cost figures.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryLedgerDetailRow
    {
        public byte RowType { get; set; }
        public DateTime JournalDate { get; set; }
        public string PartNumber { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Source { get; set; } = string.Empty;
        public string Grouping { get; set; } = string.Empty;
        public string CustomerVendorNumber { get; set; } = string.Empty;
        public long JournalId { get; set; }
        public long TrackingId { get; set; }
        public decimal Quantity { get; set; }
        public decimal OpeningQuantity { get; set; }
        public decimal Value { get; set; }
        public decimal OpeningValue { get; set; }
        public decimal SellingPrice { get; set; }
        /// <summary>
        /// Stored as given. This class does not derive it from Value and Quantity.
        /// </summary>
        public decimal UnitCost { get; set; }
    }
}
