/*
 * Shapes the JSON exchanged with a tax service: a connection response carrying result code,
 * message, date and a data payload, and an item line. Newtonsoft.Json is imported but no
 * attributes are used, so with default settings the property names serialize exactly as written.
 * Item amounts are mixed: qty, splyAmt and taxblAmt are decimals, while prc, discount, tax and
 * total amounts are strings the caller must format.
 */
using Newtonsoft.Json;

namespace Palladium.Entities
{
    public class eTIMSConnectionResponse
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public ResponseData data { get; set; }

    }

    public class KenyaETIMSItemsEntity
    {
        public int itemSeq { get; set; }
        public string itemCd { get; set; }
        public string itemClsCd { get; set; }
        public string itemNm { get; set; }
        public string bcd { get; set; }
        public string pkgUnitCd { get; set; }
        /// <summary>
        /// The object-typed members accept any value and are written as null when unset under
        /// Newtonsoft's default null handling.
        /// </summary>
        public object spplrItemClsCd { get; set; }
        public object spplrItemCd { get; set; }
        public object spplrItemNm { get; set; }
        public int pkg { get; set; }
        public string qtyUnitCd { get; set; }
        public decimal qty { get; set; }
        public string prc { get; set; }
        public decimal splyAmt { get; set; }
        public string dcRt { get; set; }
        public string dcAmt { get; set; }
        public string itemExprDt { get; set; }
        public object isrccNm { get; set; }
        public object isrcRt { get; set; }
        public object isrcAmt { get; set; }
        public string taxTyCd { get; set; }
        public decimal taxblAmt { get; set; }
        public string taxAmt { get; set; }
        public string totAmt { get; set; }
        public object isrccCd { get; set; }
        public string totDcAmt { get; set; }
    }
}
