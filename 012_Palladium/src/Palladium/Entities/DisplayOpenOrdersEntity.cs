/*
 * Holds one open sales-order line for display, covering part, quantities, prices, order values,
 * salesperson, location, dates and status code.
 */
using System;

namespace Palladium.Entities
{
    public class DisplayOpenOrdersEntity : BaseEntity
    {
        public string PartNumber { get; set; }
        public string Unit { get; set; }
        public string PartDescription { get; set; }
        public string OrdDocID { get; set; }
        public decimal Qty { get; set; }
        public decimal QtyRemaining { get; set; }
        public decimal SumOnOrder { get; set; }
        public decimal UnitPrice { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// RemainingOrderValue and TotalOrderValue are stored rather than computed from Qty,
        /// QtyRemaining and UnitPrice, so changing a quantity here does not update them.
        /// </summary>
        public decimal RemainingOrderValue { get; set; }
        public decimal TotalOrderValue { get; set; }
        public string SalesName { get; set; }
        public string Location { get; set; }
        public DateTime Date { get; set; }
        public DateTime ReqDate { get; set; }
        public string StatusTypeCode { get; set; }
    }
}
