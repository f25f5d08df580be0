/*
 * Holds stock-age totals for an item: a journal date with summed quantity and value, overall
 * totals, and quantity/value pairs for the bands named current, 31 to 60, 61 to 90 and 90-plus.
 * The class computes nothing, so any link between the bands and the totals is kept by whatever
 * fills it.
 */
using System;

namespace Palladium.Entities
{
    public class InvStockAgeTabCustomEntity : BaseEntity
    {
        public DateTime JournalDate { get; set; }
        public decimal SumValue { get; set; }
        public decimal SumQty { get; set; }
        public decimal TotalQty { get; set; }
        public decimal TotalValue { get; set; }
        public decimal CurrentQty { get; set; }
        public decimal CurrentValue { get; set; }
        public decimal ThirtyOnetoSixtyQty { get; set; }
        public decimal ThirtyOnetoSixtyValue { get; set; }
        public decimal SixtyOnetoNinetyQty { get; set; }
        public decimal SixtyOnetoNinetyValue { get; set; }
        public decimal NinetyPlusQty { get; set; }
        public decimal NinetyPlusValue { get; set; }
    }
}
