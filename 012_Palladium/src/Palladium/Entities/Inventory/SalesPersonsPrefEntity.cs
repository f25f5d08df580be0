/*
 * Salesperson performance row per document with its date, customer and description, total sales,
 * revenue, COGS, GP and margin, all stored as given.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPrefEntity
    {
        public string SalesPerson { get; set; }
        public DateTime Dates { get; set; }
        public string Document { get; set; }
        public string Customer { get; set; }
        public decimal TotalSales { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
        public decimal Margin { get; set; }
        public string CustomerDesc { get; set; }
    }
}
