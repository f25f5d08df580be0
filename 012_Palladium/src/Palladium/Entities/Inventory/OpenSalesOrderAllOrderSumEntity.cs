/*
 * Holds one open sales order summary row: order ID, dates, total, two remaining amounts, document
 * discount, tax, and customer names.
 */
using System;

namespace Palladium.Entities.Inventory
{
    public class OpenSalesOrderAllOrderSumEntity
    {
        public string OrdDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime DateRequired { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// Remain1 and Remain2 are independent values with no link in this class.
        /// </summary>
        public decimal Remain1 { get; set; }
        public decimal Remain2 { get; set; }
        public decimal DocumentDisc { get; set; }
        public decimal Tax { get; set; }
        public string CustLocName { get; set; }
        public string CustDesc { get; set; }       
    }
}
