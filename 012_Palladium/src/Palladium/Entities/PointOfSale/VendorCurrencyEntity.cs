/*
 * Holds a vendor's currency and description, with a withholding tax flag and tax code.
 */
namespace Palladium.Entities.PointOfSale
{
    public class VendorCurrencyEntity
    {
        public string Currency { get; set; }

        public string VendDesc { get; set; }

        public bool WithholdTax { get; set; }

        public string WithholdTaxCode { get; set; }
    }
}
