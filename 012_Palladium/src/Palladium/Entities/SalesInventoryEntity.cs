/*
 * Carries pricing and stock figures for an item: the selling price, summed availability, whether a
 * zero price may be shown, and a promotional price with optional start and end dates. Nothing here
 * checks whether a promotion is currently in date.
 */
using System;

namespace Palladium.Entities
{
    public class SalesInventoryEntity
    {
        public decimal Selling { get; set; }

        public decimal SumAvailable { get; set; }

        public bool ShowZeroSellingPrice { get; set; }

        public bool IsPromotionalPrice { get; set; }

        public decimal PromotionalPrice { get; set; }

        public DateTime? PromotionalStartDate { get; set; }

        public DateTime? PromotionalEndDate { get; set; }
    }
}
