/*
 * Holds one report row for a closed sales order: order ID, dates, user, totals and remaining
 * amount, and a part with ordered and remaining quantities for a customer.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptClosedSOEntity : BaseEntity
    {
        public string OrdDocID { get; set; }
        public DateTime SystemDate { get; set; }
        public string UserName { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public decimal Total { get; set; }
        public decimal Remain { get; set; }
        public string PartNumber { get; set; }
        public decimal Qty { get; set; }
        public decimal QtyRemaining { get; set; }
        public string CustName { get; set; }
    }
}
