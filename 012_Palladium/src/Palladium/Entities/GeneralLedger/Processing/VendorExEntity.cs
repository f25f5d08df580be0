/*
 * Pairs a vendor name with a tax name.
 */
namespace Palladium.Entities.GeneralLedger.Processing
{
    public class VendorExEntity
    {
        public string VendName { get; set; }
        public string TaxName { get; set; }
    }
}
