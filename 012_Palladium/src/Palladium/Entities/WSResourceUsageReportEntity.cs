/*
 * Holds per-code opening, in and out quantities and values with no logic. No closing balance is
 * derived, and Qty and Value are stored separately rather than summed from the other fields.
 */
using System;

namespace Palladium.Entities
{
    public class WSResourceUsageReportEntity:BaseEntity
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public byte Type { get; set; }
        public decimal OpenQty { get; set; }
        public decimal QtyIn { get; set; }
        public decimal QtyOut { get; set; }
        public decimal OpenValue { get; set; }
        public decimal ValueIn { get; set; }
        public decimal ValueOut { get; set; }
        public string OrderByCol { get; set; }
        public decimal Qty { get; set; }
        public decimal Value { get; set; }
    }
}
