/*
 * Holds one customer delivery location as plain settable properties with no behaviour of its own;
 * the coordinates are kept as text and the distance is optional.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// Delivery location of a customer, keyed by customer name plus location name.
    /// </summary>
    public class CustomerLocEntity : BaseEntity
    {
        public string CustomerName { get; set; }
        public string LocationName { get; set; }
        public string Street1 { get; set; }
        public string Street2 { get; set; }
        public string City { get; set; }
        public string Province { get; set; }
        public string Postal { get; set; }
        public string Country { get; set; }
        public string DelRouteCode { get; set; }
        public string CountryCode { get; set; }
        public string SalesName { get; set; }
        public string DelMethodCode { get; set; }
        public string Number { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, so they must be parsed to double before a call such
        /// as ConvertLatLngToGeography, which takes latitude first.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        /// <summary>
        /// Nullable, so null (no distance) stays distinct from a distance of 0.
        /// </summary>
        public decimal? Distance { get; set; }
    }
}
