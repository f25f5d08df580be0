/*
 * Holds one detail line of interest billing tracking: the document and its amount, days and
 * nullable interest amounts, tied by IntBillTrackID, with its own ID and run date.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class IntBillTrackingDTEntity : BaseEntity
    {
        public long IntBillTrackID { get; set; }
        public DateTime? IntFromDate { get; set; }
        public string DocNumber { get; set; }
		public decimal DocAmount { get; set; }
        public int? IntDays { get; set; }
        public decimal? IntAmtExcl { get; set; }
        public decimal? IntAmtTax { get; set; }
        public decimal? IntAmtIncl { get; set; }
        public long ID { get; set; }
        public DateTime RunDate { get; set; }
    }
}
