namespace Palladium.Entities
{
    /// <summary>
    /// A customer and its map coordinates (GetCustomerGeoCoordinates).
    /// </summary>
    public class CustomerLocationList
    {
        public string CustomerName { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
