/*
 * Pairs a price list and part with PriceFrom and PriceTo bounds and a Guid.
 */
using System;

namespace Palladium.Entities.CommonEntity
{
    public class TrackEntity
    {
		public string Pricelist { get; set; }
		public decimal PriceFrom { get; set; }
		public decimal PriceTo { get; set; }
		public Guid PriceGuid { get; set; }

		public string PartNumber { get; set; }
    }
}
