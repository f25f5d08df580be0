/*
 * Pairs a currency code and description with a PalladiumCurrencyCode value. It is plain data with
 * no notification.
 */
namespace Palladium.Entities
{
    public class MapCurrencyCodeEntity
    {
        
        public string CurrencyCode { get; set; }
        public string Description { get; set; }
        public string PalladiumCurrencyCode { get; set; }
    }
}
