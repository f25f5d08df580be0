/*
 * Flat copy of one stock item's master row for a work-in-progress report. It covers identity and
 * descriptions, account set, purchase and stock units, costs, last-sale and last-purchase dates,
 * and stock and sales totals for this year and last. It also holds barcodes, item segments, serial
 * settings, extended-description flags per document type, and webstore and voucher flags. Every
 * member is an auto-property without logic, so each value is exactly what the loader assigned.
 */
using System;

namespace Palladium.Entities.Manufacturing
{
   public class RptManWorkInProgresstblInvReportEntity
   {
        #region Contract
        //tblInv
        public string strPartNumber
		{ get; set; }
        public string strDesc	
		{ get; set; }
        /// <summary>
        /// A byte, so intType ranges from 0 to 255.
        /// </summary>
        public byte intType	
		{ get; set; }
        public string strCategory	
		{ get; set; }
        public string strAcctSet	
		{ get; set; }
		/// <summary>
		/// Declared as string, so intExpAcct holds text rather than a number.
		/// </summary>
		public string intExpAcct	
		{ get; set; }
        public decimal decCostOnPO	
		{ get; set; }
		public bool bitUseLPPOnPO	
		{ get; set; }
        public int intReorderQty	
		{ get; set; }
        public string strBuyUnit	
		{ get; set; }
        public string strStockUnit	
		{ get; set; }
        /// <summary>
        /// decBuyToStock is stored as given; no unit conversion uses it in this class.
        /// </summary>
        public decimal decBuyToStock	
		{ get; set; }
        public bool bitAllowPriceChg	
		{ get; set; }
        /// <summary>
        /// The date fields are non-nullable, so a row with no date holds DateTime.MinValue.
        /// </summary>
        public DateTime dteDateLastSale	
		{ get; set; }
        public DateTime dteLastPurchase	
		{ get; set; }
        public decimal decLastPPUnit	
		{ get; set; }
        public DateTime dteLastUpdated	
		{ get; set; }
        public bool bitUseBOM	
		{ get; set; }
        public int intBOMQty	
		{ get; set; }
        public string strAddInfo	
		{ get; set; }
        public bool bitInactive	
		{ get; set; }
        /// <summary>
        /// The decSum fields are stored totals; nothing here derives decSumAvail from decSumOnHand
        /// and decSumAlloc.
        /// </summary>
        public decimal decSumAvail	
		{ get; set; }
        public decimal decSumAlloc	
		{ get; set; }
        public decimal decSumOnHand	
		{ get; set; }
        public decimal decSumValue	
		{ get; set; }
        public decimal decSumOnOrder	
		{ get; set; }
        public decimal decSumOpenQty	
		{ get; set; }
        public decimal decSumOpenValue	
		{ get; set; }
        public decimal decSumValYearStart	
		{ get; set; }
        public decimal decSumQtyYearStart	
		{ get; set; }
        public decimal decSumAmtSoldYTD	
		{ get; set; }
        public decimal decSumAmtSoldLY	
		{ get; set; }
        public decimal decSumQtySoldYTD	
		{ get; set; }
        public decimal decSumQtySoldLY	
		{ get; set; }
        public decimal decSumCOGSYTD	
		{ get; set; }
        public decimal decSumCOGSLY	
		{ get; set; }
        /// <summary>
        /// Transaction counts are long, while intReorderQty and intBOMQty are int.
        /// </summary>
        public long intSumNumTransYTD	
		{ get; set; }
		public long intSumNumTransLY	
		{ get; set; }
        public bool bitAutoBuild	
		{ get; set; }
        /// <summary>
        /// Six generic text fields with no fixed meaning in this class.
        /// </summary>
        public string strField1
		{ get; set; }
        public string strField2	
		{ get; set; }
        public string strField3	
		{ get; set; }
        public string strField4	
		{ get; set; }
        public string strField5	
		{ get; set; }
        public string strField6	
		{ get; set; }
        public string strBarCode	
		{ get; set; }
        public decimal decStandardCost	
		{ get; set; }
        public string strBinLoc	
		{ get; set; }
        public bool bitItemNumConvUsed	
		{ get; set; }
        public string strSellUnit	
		{ get; set; }
        public string strSellStockUnit	
		{ get; set; }
        public decimal decSellFromStock	
		{ get; set; }
        /// <summary>
        /// Four segments held separately; nothing here joins them into strPartNumber.
        /// </summary>
        public string strItemSegment1	
		{ get; set; }
        public string strItemSegment2	
		{ get; set; }
        public string strItemSegment3	
		{ get; set; }
        public string strItemSegment4	
		{ get; set; }
        public string strInvNumConv	
		{ get; set; }
        public bool bitInvSerialType	
		{ get; set; }
        public string strInvSerialType	
		{ get; set; }
        public decimal decRepairCharge	
		{ get; set; }
        public string strBarCode2	
		{ get; set; }
		public decimal decDefSaleQty	
		{ get; set; }
        public string strExtendedDesc	
		{ get; set; }
        /// <summary>
        /// One independent flag per document kind, all tied to strExtendedDesc.
        /// </summary>
        public bool bitInvExtDescOnSI	
		{ get; set; }
        public bool bitInvExtDescOnSO	
		{ get; set; }
        public bool bitInvExtDescOnSQ	
		{ get; set; }
        public bool bitInvExtDescOnSFHQ	
		{ get; set; }
        public bool bitInvExtDescOnCR	
		{ get; set; }
        public bool bitInvExtDescOnPI	
		{ get; set; }
        public bool bitInvExtDescOnPO	
		{ get; set; }
        public bool bitInvExtDescOnPQ	
		{ get; set; }
        public bool bitWebstoreItem	
		{ get; set; }
		public decimal decSumManuf	
		{ get; set; }
		public bool bitVoucherEnabled	
		{ get; set; }
        #endregion
    }
}
