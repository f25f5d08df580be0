/*
 * Summary per salesperson and category of revenue, COGS, GP and margin, with no calculation in the
 * class.
 */
namespace Palladium.Entities.Inventory
{
   public class SalesPersonsPrefGSumEntity
    {
        public string SalesPerson { get; set; }
        public string Category { get; set; }
        public decimal Revenue { get; set; }
        public decimal COGS { get; set; }
        public decimal GP { get; set; }
        public decimal Margin { get; set; }
    }
}
