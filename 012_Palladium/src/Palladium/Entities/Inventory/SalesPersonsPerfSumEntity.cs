/*
 * Summary row per salesperson with total sales, revenue, COGS, GP and margin, all stored rather
 * than computed.
 */
namespace Palladium.Entities.Inventory
{
    public class SalesPersonsPerfSumEntity
    {
        public string SalesPerson { get; set; }
        public decimal TotalSales { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
        public decimal Margin { get; set; }
    }
}
