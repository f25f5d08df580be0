/*
 * Holds the next number for each of 39 document types as plain long properties, with no logic to
 * read, increment or store them.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// The next document numbers, one per document type (tblLastID without the lng prefix).
    /// </summary>
    public class LastIDEntity
    {
        /// <summary>
        /// Each counter is a long, so an unset one reads as 0; the class advances no number, so
        /// incrementing after use is left to whoever updates the record.
        /// </summary>
        public long InvNumber { get; set; }
        public long SONumber { get; set; }
        public long QuoteNumber { get; set; }
        public long PINumber { get; set; }
        public long PONumber { get; set; }
        public long RCNumber { get; set; }
        public long DPNumber { get; set; }
        public long JENumber { get; set; }
        public long CNNumber { get; set; }
        public long DNNumber { get; set; }
        public long RQNumber { get; set; }
        /// <summary>
        /// QuSysNumber is a counter of its own, apart from QuoteNumber, so the two numbers move
        /// independently.
        /// </summary>
        public long QuSysNumber { get; set; }
        public long GVNumber { get; set; }
        public long TKNumber { get; set; }
        public long SHNumber { get; set; }
        public long MSNumber { get; set; }
        public long CRNumber { get; set; }
        public long RFQNumber { get; set; }
        public long PSNumber { get; set; }
        public long DANumber { get; set; }
        public long WONumber { get; set; }
        public long JBNumber { get; set; }
        public long WPNumber { get; set; }
        public long IWONumber { get; set; }
        public long PYNumber { get; set; }
        public long CBNumber { get; set; }
        public long PRONumber { get; set; }
        public long BMNumber { get; set; }
        public long BMINumber { get; set; }
        /// <summary>
        /// The three XML counters are separate members, so each keeps its own sequence independent
        /// of the others.
        /// </summary>
        public long XMLATNumber { get; set; }
        public long XMLRXNumber { get; set; }
        public long XMLOXNumber { get; set; }
        public long SINumber { get; set; }
        public long PJBNumber { get; set; }
        public long WQNumber { get; set; }
        public long IRNumber { get; set; }
        public long IJBNumber { get; set; }
        public long LBNumber { get; set; }
        public long GLANumber { get; set; }
    }
}
