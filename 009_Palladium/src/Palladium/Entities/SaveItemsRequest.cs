/*
 * Carries one item save as a flat set of values: codes, names, unit and tax codes, a default price
 * with five group prices, and registration and modification user fields. It holds no logic, so the
 * caller fills in every value.
 */
namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS request to save an item.
    /// </summary>
    public class SaveItemsRequest
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
        public string itemCd { get; set; }
        public string itemClsCd { get; set; }
        public string itemTyCd { get; set; }
        public string itemNm { get; set; }
        public string itemStdNm { get; set; }
        public string orgnNatCd { get; set; }
        public string pkgUnitCd { get; set; }
        public string qtyUnitCd { get; set; }
        public string taxTyCd { get; set; }
        public string btchNo { get; set; }
        public string bcd { get; set; }
        /// <summary>
        /// The prices are decimal, so amounts keep exact decimal digits, and an unset price reads
        /// as 0.
        /// </summary>
        public decimal dftPrc { get; set; }
        public decimal grpPrcL1 { get; set; }
        public decimal grpPrcL2 { get; set; }
        public decimal grpPrcL3 { get; set; }
        public decimal grpPrcL4 { get; set; }
        public decimal grpPrcL5 { get; set; }
        public string addInfo { get; set; }
        /// <summary>
        /// This is the only nullable number, so if it is left unset it stays null, unlike the
        /// prices.
        /// </summary>
        public decimal? sftyQty { get; set; }
        public string isrcAplcbYn { get; set; }
        public string useYn { get; set; }
        public string regrId { get; set; }
        public string regrNm { get; set; }
        public string modrId { get; set; }
        public string modrNm { get; set; }
    }
}
