using System;

namespace Palladium.Model.Zaltetro
{
    /// <summary>
    /// Links a Palladium location to a Zaltetro product and that product's location record.
    /// </summary>
    public class ZaltetroProductLocationsDTO
    {
        public Guid Id { get; set; }

        public string PalladiumLocationId { get; set; }

        /// <summary>
        /// Zaltetro ids are held here as strings, although the create-product response returns
        /// numeric ids.
        /// </summary>
        public string ZaltetroProductId { get; set; }

        public string ZaltetroProductLocationId { get; set; }
    }
}
