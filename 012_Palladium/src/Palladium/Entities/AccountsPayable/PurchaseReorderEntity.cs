/*
 * Carries one reorder line for a part: vendor, stock position (on hand, on sales and purchase
 * orders, minimum and maximum levels), order quantities, vendor price, discount and tax, plus
 * links to an order document and a process job. It holds data only: ToOrder, ToOrderBuy, Amount
 * and the other quantities are not computed here, so the code that fills them must keep them
 * consistent.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchaseReorderEntity
    {
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string VendName { get; set; }
        public decimal RequiredQty { get; set; }
        public string StockUnit { get; set; }
        public decimal OrderLeadTime { get; set; }
        public decimal MinimumLevel { get; set; }
        public decimal OnHand { get; set; }
        public decimal SalesOrder { get; set; }
        public decimal PurchaseOrder { get; set; }
        public decimal ToOrderBuy { get; set; }
        public decimal MinimumOrderQuantity { get; set; }
        public decimal VendPrice { get; set; }
        public decimal VendDisc { get; set; }
        public string TaxCode { get; set; }
        public decimal TaxRate { get; set; }
        public decimal Amount { get; set; }
        public object TaxObject { get; set; }
        public decimal BuyRatio { get; set; }
        public int ReorderQty { get; set; }
        public decimal PurchaseQty { get; set; }
        public decimal MaxLevel { get; set; }
        public decimal MinQty { get; set; }
        public decimal EconomicOrderQty { get; set; }
        public decimal ToOrder { get; set; }
        public decimal Manufacture { get; set; }
        public int Type { get; set; }
        public string OrdDocID { get; set; }
        public int LineNo { get; set; }
        public string Location { get; set; }
        public string LineTaxPer { get; set; }
        public string ProcessJobDocID { get; set; }
        /// <summary>
        /// PJDocItemLineNo is nullable, so a row can carry no process-job line number, and readers
        /// must check HasValue before using it.
        /// </summary>
        public int? PJDocItemLineNo { get; set; }
        public decimal AverageDailySales { get; set; }
    }
}
