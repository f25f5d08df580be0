/*
 * Holds one value-band pricing rule with part number and category, a byte Type, a date range,
 * value bounds and a special value.
 */
using System;

namespace MELRONIX.Domain.Persistence.AccountsReceivable.BatchSending
{
    public sealed class OrderWorkbookValuePricingLine
    {
        public string PartNumber { get; set; } = string.Empty;
        public byte Type { get; set; }
        public string Category { get; set; } = string.Empty;
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public decimal ValueFrom { get; set; }
        public decimal ValueTo { get; set; }
        public decimal SpecialValue { get; set; }
    }
}
