namespace Palladium.Entities
{
    /// <summary>
    /// One item of the tax service's item list; the camel-case names follow the reply keys.
    /// </summary>
    public class ItemDetails
    {
        public string regBhfId { get; set; }
        public string itemCd { get; set; }
        public string itemClsCd { get; set; }
        public string itemTyCd { get; set; }
        public string itemNm { get; set; }
        public string itemStdNm { get; set; }
        public string orgnNatCd { get; set; }
        public string qtyUnitCd { get; set; }
        public string vatCatCd { get; set; }
        public decimal dftPrc { get; set; }
    }
}
