/*
 * Holds one document transaction row for display, with home and foreign totals, currency, dates
 * and journal and payment IDs.
 */
using System;

namespace Palladium.Entities
{
    public class DisplayDocsTransEntity
    {
        public string DocumentNumber { get; set; }
        public DateTime JournalDate { get; set; }
        public string VendCustName { get; set; }
        public string SourceReference { get; set; }
        public decimal Total { get; set; }
        /// <summary>
        /// IsForeign, Currency and TotalF are independent values; this class does not derive TotalF
        /// from Total or the reverse.
        /// </summary>
        public bool IsForeign { get; set; }
        public string Currency { get; set; }
        public decimal TotalF { get; set; }
        public DateTime RequiredDate { get; set; }
        public long JournalID { get; set; }
        public long VendCustPayID { get; set; }
        public string FormattedAmount { get; set; }
        public decimal Amount { get; set; }
    }
}
