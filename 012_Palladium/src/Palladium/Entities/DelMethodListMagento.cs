/*
 * Holds one delivery method name paired with its decimal cost, with nothing computed.
 */
namespace Palladium.Entities
{
    public class DelMethodListMagento:BaseEntity
    {
        public string DelMethod { get; set; }
        public decimal DelCost { get; set; }
    }
}
