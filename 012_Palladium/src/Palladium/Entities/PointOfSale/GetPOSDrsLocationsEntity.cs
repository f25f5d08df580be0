/*
 * Holds a location name, a default flag and a location count, each a plain settable value.
 */
using System;

namespace Palladium.Entities.PointOfSale
{
    public class GetPOSDrsLocationsEntity
    {
        public string LocName { get; set; }

        public Boolean IsDefault { get; set; }

        public int LocCount { get; set; }
    }
}
