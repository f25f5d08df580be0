/*
 * Pairs a vendor with free-form information text for display.
 */
namespace Palladium.Entities
{
    public class DisplayVendorInfoBrowserAPEntity : BaseEntity
    {
        public string Vendor { get; set; }
        public string Information { get; set; }

    }
}
