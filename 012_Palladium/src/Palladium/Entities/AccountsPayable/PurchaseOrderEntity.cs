/*
 * Plain property bag for one purchase-order suggestion row: stock levels, recent sales counts,
 * quantity to order, and price and cost figures. No value is derived from another, so the code
 * that fills it must keep Margin, GP, Markup and the prices consistent. Sales counts are ints,
 * while quantities and prices are decimals.
 */
namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseOrderEntity
    {
        public string DocNum { get; set; }
        public string Description { get; set; }
        public decimal SellingPrice { get; set; }
        public decimal Margin { get; set; }
        public decimal Available { get; set; }
        public decimal OnOrder { get; set; }
        public decimal MinLevel { get; set; }
        public decimal MaxLevel { get; set; }
        public int SalesMTD { get; set; }
        public int SalesLastMonth { get; set; }
        public int SalesLastDays { get; set; }
        public decimal QtyToOrder { get; set; }
        public decimal PriceByUnit { get; set; }
        public decimal LastPriceUnit { get; set; }
        public decimal BuytoStockRatio { get; set; }
        public decimal LastPriceStockUnit { get; set; }
        public decimal GP { get; set; }
        public decimal Markup { get; set; }
        public decimal VendorPrice { get; set; }
        public decimal LocalPrice { get; set; }
        public decimal EstLandedCost { get; set; }

    }
}
