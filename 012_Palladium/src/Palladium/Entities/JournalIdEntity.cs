using System;

namespace Palladium.Entities
{
    public class JournalIdEntity : BaseEntity
    {
        /// <summary>
        /// JournalId is nullable, so a row may carry no journal id; check HasValue before using it.
        /// </summary>
        public Int64? JournalId { get; set; }
        public bool IsDocReRated { get; set; }
        /// <summary>
        /// This is about whether the Journal is reversed or not, it doesnt apply to the Doc.
        /// </summary>
        public bool IsReversed { get; set; }
        /// <summary>
        /// InvoiceDocCount is a plain int and is not counted from anything in this class.
        /// </summary>
        public int InvoiceDocCount { get; set; }
    }
}
