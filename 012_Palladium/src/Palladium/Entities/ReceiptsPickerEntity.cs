/*
 * Describes one existing receipt offered for selection: its journal, date, customer, source,
 * amounts, currency and a ready-made display text. No member is computed here, so
 * DisplayAmountCurrency must be filled in by callers.
 */
using System;

namespace Palladium.Entities
{
    public class ReceiptsPickerEntity : BaseEntity
    {
        public DateTime JournalDate { get; set; }
        public string CustomerName { get; set; }
        public string CustomerDesc { get; set; }
        public string Source { get; set; }
        public long Journal { get; set; }
        public decimal Amount { get; set; }
        public long PayId { get; set; }
        public bool IsForeign { get; set; }
        public decimal AmountF { get; set; }
        public string Currency { get; set; }
        public string DisplayAmountCurrency { get; set; }
        

    }
}
