/*
 * Repeats the first sixteen line properties of JournalEntEntity as plain auto-properties, without
 * notification, entry date, source or flags. It is a separate class, so changes to one are not
 * carried over to the other.
 */
using System;


namespace Palladium.Entities
{
    public class JournalEntLYEntity : BaseEntity
    {
        public JournalEntLYEntity()
        {

        }

        public Int64 JourID { get; set; }
        public Int32 LineNum { get; set; }
        public string GLNumber { get; set; }
        public decimal Amount { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public string Comment { get; set; }
        public Int32 Dept { get; set; }
        public decimal AmountF { get; set; }
        public decimal DebitsF { get; set; }
        public decimal CreditsF { get; set; }
        public string Currency { get; set; }
        public decimal Exchange { get; set; }
        public bool IsForeignAcct { get; set; }
        public decimal AllocatedAmtToDate { get; set; }
        public decimal UnAllocatedAmt { get; set; }
    }
}
