/*
 * Holds an item's identity, category, on-hand quantity and value, opening quantity and value,
 * status flags, a byte item type and a nullable row-updated timestamp.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryItemRecord
    {
        public string PartNumber { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Category { get; set; } = string.Empty;
        public decimal OnHand { get; set; }
        public decimal Value { get; set; }
        public decimal OpeningQuantity { get; set; }
        public decimal OpeningValue { get; set; }
        public bool IsOtherCompany { get; set; }
        /// <summary>
        /// Null when no timestamp was supplied.
        /// </summary>
        public DateTime? RowUpdated { get; set; }
        public bool IsInactive { get; set; }
        public byte ItemType { get; set; }
        public bool HasSerialLotTracking { get; set; }
    }
}
