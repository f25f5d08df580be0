/*
 * Gathers one eTIMS transaction into a single object: sale, purchase and stock movement fields sit
 * side by side, so a filler sets only the group it needs and the rest stay null or zero.
 */
using System.Collections.Generic;

namespace Palladium.Entities
{
    /// <summary>
    /// An eTIMS sale, purchase or stock movement: the header, its tax totals per class A to E, and its lines.
    /// </summary>
    public class KenyaCountryTransactionETIMSHelperEntity
    {
        public string tin { get; set; }
        public string bhfId { get; set; }
        public string invcNo { get; set; }
        public string orgInvcNo { get; set; }
        public string trdInvcNo { get; set; }
        public string custTin { get; set; }
        public string custNm { get; set; }
        public string custBhfId { get; set; }
        public string salesTyCd { get; set; }
        public string rcptTyCd { get; set; }
        public string pmtTyCd { get; set; }
        public string salesSttsCd { get; set; }
        /// <summary>
        /// Dates are kept as strings, so the class checks no format; whatever text is set is what
        /// gets carried.
        /// </summary>
        public string cfmDt { get; set; }
        public string salesDt { get; set; }
        public string pchsTyCd { get; set; }
        public string pchsSttsCd { get; set; }
        public string pchsDt { get; set; }
        public string regTyCd { get; set; }
        public string spplrTin { get; set; }
        public string spplrBhfId { get; set; }
        public string spplrNm { get; set; }
        public string spplrInvcNo { get; set; }
        public string prchrAcptcYn { get; set; }
        /// <summary>
        /// sarNo and orgSarNo are ints, so an unset movement number reads as 0, not null.
        /// </summary>
        public int sarNo { get; set; }
        public int orgSarNo { get; set; }
        public string sarTyCd { get; set; }
        public string ocrnDt { get; set; }
        public string rsdQty { get; set; }
        public decimal totItemCnt { get; set; }
        /// <summary>
        /// Each tax class A to E has its own triple of taxable amount, rate and tax amount.
        /// </summary>
        public decimal taxblAmtA { get; set; }
        public decimal taxRtA { get; set; }
        public decimal taxAmtA { get; set; }
        public decimal taxblAmtB { get; set; }
        public decimal taxRtB { get; set; }
        public decimal taxAmtB { get; set; }
        public decimal taxblAmtC { get; set; }
        public decimal taxRtC { get; set; }
        public decimal taxAmtC { get; set; }
        public decimal taxblAmtD { get; set; }
        public decimal taxRtD { get; set; }
        public decimal taxAmtD { get; set; }
        public decimal taxblAmtE { get; set; }
        public decimal taxRtE { get; set; }
        public decimal taxAmtE { get; set; }
        /// <summary>
        /// The totals are stored values; nothing here sums the per-class amounts into them, so they
        /// agree only if the filler sets them to agree.
        /// </summary>
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
        /// <summary>
        /// Both reference members default to null; itemList is not created here, so no line can be
        /// added before a list is assigned.
        /// </summary>
        public Receipt receipt { get; set; }
        public List<KenyaETIMSItemsEntity> itemList { get; set; }
        public string regrId { get; set; }
        public string regrNm { get; set; }
        public string modrId { get; set; }
        public string modrNm { get; set; }
    }
}
