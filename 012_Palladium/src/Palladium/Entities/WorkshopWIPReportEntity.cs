/*
 * Carries one report row of a job's part line with quoted and issued quantities and amounts. None
 * is derived from another, so any gap between quoted and issued is left to whatever reads the row.
 */
using System;

namespace Palladium.Entities
{
    public class WorkshopWIPReportEntity
    {
        public DateTime JournalDate { get; set; }
        public string JobNumber { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
        public string Location { get; set; }
        public decimal JobQty { get; set; }
        public decimal QuotedAmount { get; set; }
        public decimal IssuedQty { get; set; }
        public decimal IssuedAmount { get; set; }
        public string WIPNumber { get; set; }
    }
}
