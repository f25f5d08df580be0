/*
 * Pairs a customer with free-form information text for display.
 */
namespace Palladium.Entities
{
    public class DisplayClientInfoBrowserAREntity : BaseEntity
    {
        public string Customer { get; set; }
        public string Information { get; set; }
    }
}
