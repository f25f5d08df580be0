/*
 * Salesperson performance row with a category, date, document and customer, plus revenue, COGS, GP
 * and margin held as stored values with no calculation.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPerfGEntity
    {
        public string SalesPerson { get; set; }
        public string Category { get; set; }
        public DateTime Dates { get; set; }
        public string Document { get; set; }
        public string Customer { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
        public decimal Margin { get; set; }
        public string CustDesc { get; set; }
    }
}
