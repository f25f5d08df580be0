namespace Palladium.Entities
{
    /// <summary>
    /// One delivery driver, vehicle or route in the delivery picker.
    /// </summary>
    public class DeliveryPickEntity
    {
        public string DeliveryCode { get; set; }
        public string DeliveryDesc { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
    }
}
