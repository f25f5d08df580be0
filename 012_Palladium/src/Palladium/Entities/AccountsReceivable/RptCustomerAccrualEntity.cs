/*
 * Holds one customer accrual report row: customer, journal date, two order document IDs,
 * reference, part, location, remaining stock quantity with its unit, and the LineTotExc and
 * PriceEaExc amounts.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptCustomerAccrualEntity : BaseEntity
    {
        public string CustomerName { get; set; }
        public string Description { get; set; }
        public DateTime JournalDate { get; set; }
        public string OrdDADocID { get; set; }
        public string OrdDocID { get; set; }
        public string Reference { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public string Location { get; set; }
        public decimal StockQtyRemain { get; set; }
        public string StockUnit { get; set; }
        public decimal LineTotExc { get; set; }
        public decimal PriceEaExc { get; set; }
    }
}
