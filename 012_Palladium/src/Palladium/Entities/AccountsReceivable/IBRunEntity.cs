/*
 * A BaseEntity parameter bundle that gathers flags, two as-at dates, a billing date, a from date,
 * a customer name, a document number and a combo-box index.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class IBRunEntity : BaseEntity
    {
        public bool IsHPChecked { get; set; }
        public bool IsPLCompoundedInterest { get; set; }
        public DateTime AsAt { get; set; }
        public DateTime AsAt2 { get; set; }
        public string CustName { get; set; }
        public bool IsCompInt { get; set; }
        public string DocNum { get; set; }
        public bool IsHPInterestItem { get; set; }
        public DateTime BillingDate { get; set; }
        /// <summary>
        /// A plain int index; which option each value selects is decided by the code that sets it.
        /// </summary>
        public int CboTypeIndex { get; set; }
        public bool IseDueDateCheked { get; set; }
        public DateTime FromDate { get; set; }
    }
}
