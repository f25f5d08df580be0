/*
 * Holds one sale record: seller identity, receipt and payment type codes, and dates kept as
 * strings. It also has five lettered tax bands, overall totals, a remark and a list of lines.
 */
using System.Collections.Generic;

namespace Palladium.Entities.Kenya
{
    public class SaleList
    {
        public string spplrTin { get; set; } // Seller tax ID number
        public string spplrNm { get; set; } // Seller name
        public string spplrBhfId { get; set; } // Seller head office code
        public int spplrInvcNo { get; set; } // Seller invoice number
        public string rcptTyCd { get; set; }
        public string pmtTyCd { get; set; }
        /// <summary>
        /// The dates are strings, so nothing here parses or checks their format.
        /// </summary>
        public string cfmDt { get; set; }
        public string salesDt { get; set; }
        public string stockRlsDt { get; set; }
        public int totItemCnt { get; set; }
        /// <summary>
        /// Bands A to E each keep their taxable amount, rate and tax amount in separate fields. The
        /// total fields are plain properties and are not computed from the bands.
        /// </summary>
        public decimal taxblAmtA { get; set; }
        public decimal taxblAmtB { get; set; }
        public decimal taxblAmtC { get; set; }
        public decimal taxblAmtD { get; set; }
        public decimal taxblAmtE { get; set; }
        public decimal taxRtA { get; set; }
        public decimal taxRtB { get; set; }
        public decimal taxRtC { get; set; }
        public decimal taxRtD { get; set; }
        public decimal taxRtE { get; set; }
        public decimal taxAmtA { get; set; }
        public decimal taxAmtB { get; set; }
        public decimal taxAmtC { get; set; }
        public decimal taxAmtD { get; set; }
        public decimal taxAmtE { get; set; }
        public decimal totTaxblAmt { get; set; }
        public decimal totTaxAmt { get; set; }
        public decimal totAmt { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// The lines use the PurchasesItemList type, and the list stays null unless it is set.
        /// </summary>
        public List<PurchasesItemList> itemList { get; set; } // PurchasesItemList
    }
}
