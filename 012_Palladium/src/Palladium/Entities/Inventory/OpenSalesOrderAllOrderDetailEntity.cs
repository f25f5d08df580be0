/*
 * Holds one open sales order detail row: order ID, dates, subtotals, part, ordered and remaining
 * quantities, total on hand, and customer names.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class OpenSalesOrderAllOrderDetailEntity
    {
        public string OrdDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime DateRequired { get; set; }
        public decimal SubTotal { get; set; }
        /// <summary>
        /// SubTotal and SubTotal1 are separate values, and the class does not relate them.
        /// </summary>
        public decimal SubTotal1 { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal QtyRemaining { get; set; }
        public string PartDesc { get; set; }
        public decimal SumOnHand { get; set; }
        public string CustLocName { get; set; }
        public string CustDesc { get; set; }
    }
}
