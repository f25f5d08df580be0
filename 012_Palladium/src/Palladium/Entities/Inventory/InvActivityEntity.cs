/*
 * One month's row of stock activity: quantities and values for purchases, adjustments, sales,
 * on-hand and open amounts, plus an average cost. Month is a string, so whoever fills it decides
 * its format. No total or average is checked or derived here.
 */
namespace Palladium.Entities.Inventory
{
    public class InvActivityEntity
    {
        public string Month { get; set; }
        public decimal PurchaseQty { get; set; }
        public decimal PurchaseValue { get; set; }
        public decimal AdjustmentQty { get; set; }
        public decimal AverageCost { get; set; }
        public decimal SalesQty { get; set; }
        public decimal SalesValue { get; set; }
        public decimal OnHand { get; set; }
        public decimal OnHandValue { get; set; }
        public decimal OpenQty { get; set; }
        public decimal OpenValue { get; set; }
    }
}
