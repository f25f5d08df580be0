/*
 * Holds total sales for one customer in one month and year, both plain ints with no range check.
 */
namespace Palladium.Entities.AccountsReceivable
{
    public class SalesTrndsByCustomerFormatEntity
    {
        public decimal TotalSales { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
        public string CustomerName { get; set; }
        public string Description { get; set; }
    }
}
