/*
 * Holds one item-sale row for reporting: item details, the transaction date and document,
 * quantity, revenue, cost, margin and profit, plus grouping fields such as salesperson and
 * category.
 */
using System;

namespace Palladium.Entities
{
    public class DisplayItemSalesEntity : BaseEntity
    {
        public string ItemCode { get; set; }
        public string ItemDescription { get; set; }
        public DateTime TransactionDate { get; set; }
        public string DocumentNumber { get; set; }
        public long JourID { get; set; }
        public decimal Qty { get; set; }
        public decimal Revenue { get; set; }
        public decimal Cost { get; set; }
        public string SalesPerson { get; set; }
        public string ItemType { get; set; }
        public string ItemCategory { get; set; }
        public string AccountSet { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// Margin and Profit are stored values; nothing here calculates them from Revenue and Cost,
        /// so the code that fills this row must keep them consistent.
        /// </summary>
        public decimal Margin { get; set; }
        public string ShipTo { get; set; }
        public decimal Profit { get; set; }
        public string Unit { get; set; }
    }
}
