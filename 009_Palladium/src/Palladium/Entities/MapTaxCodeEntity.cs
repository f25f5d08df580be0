namespace Palladium.Entities
{
    /// <summary>
    /// A converted tax code and its mapping to the sales and purchase tax codes (tblUtilityTaxCodesMap).
    /// </summary>
    public class MapTaxCodeEntity
    {
        public string TaxCode { get; set; }
        public string TaxName { get; set; }
        public decimal? Rate { get; set; }
        public bool Exclusive { get; set; }
        public string TaxCodeSales { get; set; }
        public string TaxCodePurchases { get; set; }
    }
}
