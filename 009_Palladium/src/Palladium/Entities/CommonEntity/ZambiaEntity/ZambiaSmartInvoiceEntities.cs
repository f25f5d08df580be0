// Request and reply shapes of the smart-invoice (VSDC) service that ZambiaSmartInvoiceHelper
// posts and reads as JSON; the lower-case names are that service's field names.
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity.ZambiaEntity
{
    /// <summary>
    /// Property names are the service's JSON field names as they stand, so renaming or re-casing
    /// one changes the field sent or read. lastReqDt is a string, so its date format is whatever
    /// the caller writes, and itemCd stays null when not set.
    /// </summary>
    public class ZambiaCommonRequestEntity
    {
        public string tpin { get; set; }
        public string bhfId { get; set; }
        public string lastReqDt { get; set; }
        public string itemCd { get; set; }
    }

    /// <summary>
    /// resultCd is text, so a success check compares strings; data is typed object, so its shape
    /// isn't fixed here and a reader must cast or convert it.
    /// </summary>
    public class ZambiaCommonResponseEntity
    {
        public string resultMsg { get; set; }
        public string resultCd { get; set; }
        public object data { get; set; }
    }

    /// <summary>
    /// For each tax class (A, B, C1 to C3, D, E, F, Rvat, Ipl1, Ipl2, Tl, Ecm, Exeeg) and for Tot,
    /// the request carries a taxable amount, a tax amount and a rate. Nothing here computes them or
    /// checks them against itemList.
    /// </summary>
    public class ZambiaSalesRequestEntity
    {
        public decimal totTaxAmt { get; set; }
        public decimal totTaxblAmt { get; set; }
        public List<SalesItemList> itemList { get; set; }
        public decimal taxblAmtA { get; set; }
        public decimal taxAmtA { get; set; }
        public decimal taxblAmtB { get; set; }
        public decimal taxAmtB { get; set; }
        public decimal taxblAmtC1 { get; set; }
        public decimal taxAmtC1 { get; set; }
        public decimal taxblAmtC2 { get; set; }
        public decimal taxAmtC2 { get; set; }
        public decimal taxblAmtC3 { get; set; }
        public decimal taxAmtC3 { get; set; }
        public decimal taxblAmtD { get; set; }
        public decimal taxAmtD { get; set; }
        public decimal taxblAmtE { get; set; }
        public decimal taxAmtE { get; set; }
        public decimal taxblAmtF { get; set; }
        public decimal taxAmtF { get; set; }
        public decimal taxblAmtRvat { get; set; }
        public decimal taxAmtRvat { get; set; }
        public decimal taxblAmtIpl1 { get; set; }
        public decimal taxAmtIpl1 { get; set; }
        public decimal taxblAmtIpl2 { get; set; }
        public decimal taxAmtIpl2 { get; set; }
        public decimal taxblAmtTl { get; set; }
        public decimal taxAmtTl { get; set; }
        public decimal taxblAmtEcm { get; set; }
        public decimal taxAmtEcm { get; set; }
        public decimal taxblAmtExeeg { get; set; }
        public decimal taxAmtExeeg { get; set; }
        public decimal taxblAmtTot { get; set; }
        public decimal taxAmtTot { get; set; }
        public decimal taxRtA { get; set; }
        public decimal taxRtB { get; set; }
        public decimal taxRtC1 { get; set; }
        public decimal taxRtC2 { get; set; }
        public decimal taxRtC3 { get; set; }
        public decimal taxRtD { get; set; }
        public decimal taxRtE { get; set; }
        public decimal taxRtF { get; set; }
        public decimal taxRtRvat { get; set; }
        public decimal taxRtIpl1 { get; set; }
        public decimal taxRtIpl2 { get; set; }
        public decimal taxRtTl { get; set; }
        public decimal taxRtEcm { get; set; }
        public decimal taxRtExeeg { get; set; }
        public decimal taxRtTot { get; set; }
        /// <summary>
        /// totAmt, totTaxAmt and totTaxblAmt are separate from taxAmtTot and taxblAmtTot; the type
        /// does not link them.
        /// </summary>
        public decimal totAmt { get; set; }
        public string rfdRsnCd { get; set; }
        /// <summary>
        /// An int that is 0 when unset, while the purchase request's invcNo is a long.
        /// </summary>
        public int orgInvcNo { get; set; }
        public string orgSdcId { get; set; }
        /// <summary>
        /// Not derived from itemList.Count; it stays 0 unless set, even when lines are present.
        /// </summary>
        public int totItemCnt { get; set; }
        public string tpin { get; set; }
        public string bhfId { get; set; }
        public string cisInvcNo { get; set; }
        public string salesTyCd { get; set; }
        public string custTpin { get; set; }
        public string custNm { get; set; }
        public string rcptTyCd { get; set; }
        /// <summary>
        /// These dates, like cnclDt, cnclReqDt and rfdDt, are strings, so no date format is
        /// enforced by the type.
        /// </summary>
        public string cfmDt { get; set; }
        public string salesDt { get; set; }
        public string pmtTyCd { get; set; }
        public string prchrAcptcYn { get; set; }
        public string regrId { get; set; }
        public string regrNm { get; set; }
        public string modrId { get; set; }
        public string modrNm { get; set; }
        public string destnCountryCd { get; set; }
        public string lpoNumber { get; set; }
        public string saleCtyCd { get; set; }
        public string currencyTyCd { get; set; }
        /// <summary>
        /// A string while the amounts are decimal, so the number format of the rate is set by
        /// whoever fills it.
        /// </summary>
        public string exchangeRt { get; set; }
        public string salesSttsCd { get; set; }
        public string cnclDt { get; set; }
        public string cnclReqDt { get; set; }
        public string rfdDt { get; set; }
    }

    public class ZambiaSavePurchaseRequestEntity
    {
        public string tpin { get; set; }
        public string bhfId { get; set; }
        public string regTyCd { get; set; }
        public int orgInvcNo { get; set; }
        /// <summary>
        /// invcNo is a long while orgInvcNo is an int, so a number beyond the Int32 range fits only
        /// invcNo.
        /// </summary>
        public long invcNo { get; set; }
        public string cisInvcNo { get; set; }
        public string spplrBhfId { get; set; }
        public string spplrInvcNo { get; set; }
        public string spplrNm { get; set; }
        public string spplrTpin { get; set; }
        public string pchsTyCd { get; set; }
        public string rcptTyCd { get; set; }
        public string pmtTyCd { get; set; }
        public string pchsSttsCd { get; set; }
        public string cnclReqDt { get; set; }
        public string cnclDt { get; set; }
        public string cfmDt { get; set; }
        public string pchsDt { get; set; }
        public string remark { get; set; }
        public string regrNm { get; set; }
        public string regrId { get; set; }
        public string modrNm { get; set; }
        public string modrId { get; set; }
        /// <summary>
        /// A list property that stays null until set; an empty list and a missing list are
        /// different values.
        /// </summary>
        public List<PurchaseItemList> itemList { get; set; }
        public int totItemCnt { get; set; }
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
    }

    public class ZambiaSaveStockItemRequestEntity
    {
        public string regrId { get; set; }
        public string regrNm { get; set; }
        public string modrNm { get; set; }
        public string modrId { get; set; }
        public List<SaveStockItemList> itemList { get; set; }
        public string tpin { get; set; }
        public string bhfId { get; set; }
        /// <summary>
        /// sarNo and orgSarNo are longs, wider than the int invoice numbers of the sales request.
        /// </summary>
        public long sarNo { get; set; }
        public long orgSarNo { get; set; }
        public string regTyCd { get; set; }
        public string custBhfId { get; set; }
        public string custTpin { get; set; }
        public string custNm { get; set; }
        public string sarTyCd { get; set; }
        public string ocrnDt { get; set; }
        public string remark { get; set; }
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
        public int totItemCnt { get; set; }
    }

    public class ZambiaSaveStockMasterRequestEntity
    {
        public string tpin { get; set; }
        public string bhfId { get; set; }
        public string regrId { get; set; }
        public string regrNm { get; set; }
        public string modrNm { get; set; }
        public string modrId { get; set; }
        /// <summary>
        /// The list is named stockItemList, not itemList as in the other requests, so its JSON
        /// field name differs.
        /// </summary>
        public List<StockItemList> stockItemList { get; set; }
    }

    /// <summary>
    /// dftPrc is the only numeric field; every other field, including those ending in Yn, is a
    /// string.
    /// </summary>
    public class ZambiaSaveItemRequestEntity
    {
        public string tpin { get; set; }
        public string bhfId { get; set; }
        public string itemClsCd { get; set; }
        public string itemCd { get; set; }
        public string vatCatCd { get; set; }
        public string itemTyCd { get; set; }
        public string itemNm { get; set; }
        public string itemStdNm { get; set; }
        public string orgnNatCd { get; set; }
        public string pkgUnitCd { get; set; }
        public string qtyUnitCd { get; set; }
        public decimal dftPrc { get; set; }
        public string iplCatCd { get; set; }
        public string tlCatCd { get; set; }
        public string exciseTxCatCd { get; set; }
        public string useYn { get; set; }
        public string isrcAplcbYn { get; set; }
        public string regrNm { get; set; }
        public string regrId { get; set; }
        public string modrNm { get; set; }
        public string modrId { get; set; }
    }

    public class ZambiaImportItemRequestEntity
    {
        public string tpin { get; set; }
        public string bhfId { get; set; }
        public string taskCd { get; set; }
        public string dclDe { get; set; }
        /// <summary>
        /// Declared with the qualified name of the nested line type, which is the only line type
        /// here defined inside its request.
        /// </summary>
        public List<ZambiaImportItemRequestEntity.ImportItemList> importItemList { get; set; }

        /// <summary>
        /// Nested, so code outside refers to it as ZambiaImportItemRequestEntity.ImportItemList.
        /// </summary>
        public class ImportItemList
        {
            public int itemSeq { get; set; }
            public string hsCd { get; set; }
            public string itemCd { get; set; }
            public string itemClsCd { get; set; }
            public string imptItemSttsCd { get; set; }
            public string remark { get; set; }
            public string modrNm { get; set; }
            public string modrId { get; set; }
        }
    }

    /// <summary>
    /// pkg is a double here but an int in PurchaseItemList and SaveStockItemList, so only sales
    /// lines can carry a fractional package count.
    /// </summary>
    public class SalesItemList
    {
        /// <summary>
        /// vatAmt and vatTaxblAmt are named differently from taxAmt and taxblAmt in the purchase
        /// and stock lines, so they travel under different JSON fields.
        /// </summary>
        public decimal vatAmt { get; set; }
        public decimal vatTaxblAmt { get; set; }
        public int itemSeq { get; set; }
        public string itemNm { get; set; }
        public string vatCatCd { get; set; }
        public string pkgUnitCd { get; set; }
        public double pkg { get; set; }
        public decimal qty { get; set; }
        public string qtyUnitCd { get; set; }
        public decimal prc { get; set; }
        public decimal splyAmt { get; set; }
        public string itemCd { get; set; }
        public string itemClsCd { get; set; }
        public decimal dcRt { get; set; }
        public decimal dcAmt { get; set; }
        public string exciseTxCatCd { get; set; }
        public decimal totAmt { get; set; }
        public decimal exciseTaxblAmt { get; set; }
        public decimal tlTaxblAmt { get; set; }
        public decimal iplTaxblAmt { get; set; }
        public decimal iplAmt { get; set; }
        public decimal tlAmt { get; set; }
        public decimal exciseTxAmt { get; set; }
        /// <summary>
        /// rrp appears only in sales lines.
        /// </summary>
        public decimal rrp { get; set; }
    }

    public class PurchaseItemList
    {
        public int itemSeq { get; set; }
        public string itemNm { get; set; }
        public string pkgUnitCd { get; set; }
        public int pkg { get; set; }
        public decimal qty { get; set; }
        public string qtyUnitCd { get; set; }
        public decimal prc { get; set; }
        public decimal splyAmt { get; set; }
        public string itemCd { get; set; }
        public string itemClsCd { get; set; }
        public decimal dcRt { get; set; }
        public decimal dcAmt { get; set; }
        public string iplCatCd { get; set; }
        public string tlCatCd { get; set; }
        /// <summary>
        /// The excise category is exciseCatCd here but exciseTxCatCd in sales lines; the two names
        /// are separate JSON fields.
        /// </summary>
        public string exciseCatCd { get; set; }
        public string vatCatCd { get; set; }
        public decimal totAmt { get; set; }
        public decimal taxAmt { get; set; }
        public decimal taxblAmt { get; set; }
        public decimal exciseTaxblAmt { get; set; }
        public decimal tlTaxblAmt { get; set; }
        public decimal iplTaxblAmt { get; set; }
        public decimal iplAmt { get; set; }
        public decimal tlAmt { get; set; }
        public decimal exciseTxAmt { get; set; }
    }

    public class SaveStockItemList
    {
        public int itemSeq { get; set; }
        public decimal qty { get; set; }
        public string itemCd { get; set; }
        public string itemClsCd { get; set; }
        public string itemNm { get; set; }
        public string pkgUnitCd { get; set; }
        public decimal prc { get; set; }
        public decimal splyAmt { get; set; }
        public string qtyUnitCd { get; set; }
        public string vatCatCd { get; set; }
        public int pkg { get; set; }
        public decimal taxAmt { get; set; }
        /// <summary>
        /// The stock line carries totDcAmt instead of the dcRt and dcAmt pair of the sales and
        /// purchase lines.
        /// </summary>
        public decimal totDcAmt { get; set; }
        public decimal totAmt { get; set; }
        public decimal taxblAmt { get; set; }
    }
}
