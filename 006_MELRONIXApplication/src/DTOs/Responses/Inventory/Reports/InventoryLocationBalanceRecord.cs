/*
 * Holds a part's balances at one location under an account set: available, allocated and on-hand
 * quantities, value, and opening quantity and value. It also has a nullable row-updated timestamp.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.Inventory.Reports
{
    public sealed class InventoryLocationBalanceRecord
    {
        public string PartNumber { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string AccountSet { get; set; } = string.Empty;
        public decimal Available { get; set; }
        public decimal Allocated { get; set; }
        public decimal OnHand { get; set; }
        public decimal Value { get; set; }
        public decimal OpeningQuantity { get; set; }
        public decimal OpeningValue { get; set; }
        public DateTime? RowUpdated { get; set; }
    }
}
