/*
 * Describes a promotional price with an optional date range beside the current price; every value
 * is nullable except the bool Flag.
 */
using System;

namespace Palladium.Entities
{
    public class VendorPromotionalPriceEntity : BaseEntity
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public decimal? CurrentPrice { get; set; }
        public bool Flag { get; set; }
        public long? lngId { get; set; }
        public long? Id { get; set; }
        public decimal? PromotionalPrice { get; set; }
    }
}
