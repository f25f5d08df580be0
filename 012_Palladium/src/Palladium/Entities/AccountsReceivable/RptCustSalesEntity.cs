/*
 * Holds one customer sales report row: customer and part, transaction count, quantity, unit and
 * total cost, journal date, document ID, reference, journal ID and unit.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptCustSalesEntity : BaseEntity
    {
        public string CustomerName { get; set; }
        public string Description { get; set; }
        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        public int NumTrans { get; set; }
        public decimal Qty { get; set; }
        public decimal UnitCost { get; set; }
        /// <summary>
        /// Not computed from Qty and UnitCost here.
        /// </summary>
        public decimal TotalCost { get; set; }
        public DateTime JournalDate { get; set; }
        public string InvDocID { get; set; }
        public string Reference { get; set; }
        public long lngJourID { get; set; }
        public string Unit { get; set; }
    }
}
