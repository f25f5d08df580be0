/*
 * Flat row for a journal entry report. It pairs each journal header field with an account line's
 * GLNumber, debit, credit and a Formula string.
 */
using System;
namespace Palladium.Entities
{
    public class JournalEntryReportEntity : BaseEntity
    {
       
        public System.DateTime JournalDate { get; set; }
        public Int64 JourID { get; set; }
        public string Source { get; set; }
        public string Comment { get; set; }
        public string GLNumber { get; set; }
        public string Description { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public string Formula { get; set; }
    }
}
