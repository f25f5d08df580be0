/*
 * Pairs a vendor with free-form notes text for display.
 */
namespace Palladium.Entities
{
    public class DisplayVendorNotesBrowserAPEntity : BaseEntity
    {
        public string Vendor { get; set; }
        public string Notes { get; set; }
    }
}
