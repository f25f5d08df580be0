/*
 * Holds one due recurring invoice line: next invoice date, contract and customer, prices, item and
 * quantity. Not a BaseEntity, so it raises no change notices.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RecurringInvoiceEntity
    {
        public DateTime NextInvoiceDate { get; set; }
        public string ContractType { get; set; }
        public string ContractNumber { get; set; }
        public string CustomerNumber { get; set; }
        public string CustomerName { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// PriceExcl, Tax and PriceIncl are stored separately; PriceIncl is not computed from the
        /// other two here.
        /// </summary>
        public decimal PriceExcl { get; set; }
        public decimal Tax { get; set; }
        public decimal PriceIncl { get; set; }
        public string ItemCode { get; set; }
        public string ItemDesc { get; set; }
        public string ItemDescription { get; set; }
        public string ItemDetails { get; set; }
        public decimal Quantity { get; set; }
        public string Location { get; set; }
    }
}
