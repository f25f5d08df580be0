/*
 * Holds one day's trading and delivery settings, with every field, including the from and to
 * times, kept as a string.
 */
namespace Palladium.Entities
{
    public class DisplayTradingTimesEntity
    {
        public string Day { get; set; }
        public string Trading { get; set; }
        public string TradingFrom { get; set; }
        public string TradingTo { get; set; }
        public string Delivery { get; set; }
        public string DeliveryFrom { get; set; }
        public string DeliveryTo { get; set; }
    }
}
