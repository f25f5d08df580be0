/*
 * Holds one inventory item record used by bulk quotation request fill data: descriptive fields,
 * purchasing and selling units, summary stock and sales figures, planning levels, document display
 * flags and supersession details. It is not a BaseEntity, so it has no change notification, and
 * every member is a plain auto-property with no checks; value types start at zero or false and the
 * nullable dates start as null.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class BulkReqforQuotationUFillData5Entity
    {
        public string strPartNumber { get; set; }
        public string strDesc { get; set; }
        /// <summary>
        /// A byte, so any value from 0 to 255 is accepted.
        /// </summary>
        public byte intType { get; set; }
        public string strCategory { get; set; }
        /// <summary>
        /// Typed as string, so it is stored and compared as text rather than as a number.
        /// </summary>
        public string intExpAcct { get; set; }
        public decimal decCostOnPO { get; set; }
        public bool bitUseLPPOnPO { get; set; }
        public int intReorderQty { get; set; }
        /// <summary>
        /// strBuyUnit, strStockUnit and decBuyToStock are independent setters; nothing here keeps
        /// them consistent, so set them together.
        /// </summary>
        public string strBuyUnit { get; set; }
        public string strStockUnit { get; set; }
        public decimal decBuyToStock { get; set; }
        public bool bitAllowPriceChg { get; set; }
        /// <summary>
        /// Nullable dates: null means no date is held, so callers must check HasValue before
        /// reading Value.
        /// </summary>
        public DateTime? dteDateLastSale { get; set; }
        public DateTime? dteLastPurchase { get; set; }
        public decimal decLastPPUnit { get; set; }
        public DateTime? dteLastUpdated { get; set; }
        public bool bitUseBOM { get; set; }
        public int intBOMQty { get; set; }
        public string strAddInfo { get; set; }
        public bool bitInactive { get; set; }
        /// <summary>
        /// The decSum fields below are all decimals with no checks, so negative values are kept as
        /// set; the two transaction counts are long rather than int.
        /// </summary>
        public decimal decSumAvail { get; set; }
        public decimal decSumAlloc { get; set; }
        public decimal decSumOnHand { get; set; }
        public decimal decSumValue { get; set; }
        public decimal decSumOnOrder { get; set; }
        public decimal decSumOpenQty { get; set; }
        public decimal decSumOpenValue { get; set; }
        public decimal decSumValYearStart { get; set; }
        public decimal decSumQtyYearStart { get; set; }
        public decimal decSumAmtSoldYTD { get; set; }
        public decimal decSumAmtSoldLY { get; set; }
        public decimal decSumQtySoldYTD { get; set; }
        public decimal decSumQtySoldLY { get; set; }
        public decimal decSumCOGSYTD { get; set; }
        public decimal decSumCOGSLY { get; set; }
        public long intSumNumTransYTD { get; set; }
        public long intSumNumTransLY { get; set; }
        public bool bitAutoBuild { get; set; }
        /// <summary>
        /// Six numbered string fields with no checks on content or length.
        /// </summary>
        public string strField1 { get; set; }
        public string strField2 { get; set; }
        public string strField3 { get; set; }
        public string strField4 { get; set; }
        public string strField5 { get; set; }
        public string strField6 { get; set; }
        public string strBarCode { get; set; }
        public decimal decStandardCost { get; set; }
        public bool bitItemNumConvUsed { get; set; }
        public string strSellUnit { get; set; }
        public string strSellStockUnit { get; set; }
        public decimal decSellFromStock { get; set; }
        public string strItemSegment1 { get; set; }
        public string strItemSegment2 { get; set; }
        public string strItemSegment3 { get; set; }
        public string strItemSegment4 { get; set; }
        public string strInvNumConv { get; set; }
        public bool bitInvSerialType { get; set; }
        public string strInvSerialType { get; set; }
        public decimal decRepairCharge { get; set; }
        public string strBarCode2 { get; set; }
        public bool bitVoucherEnabled { get; set; }
        public string strVoucherCode { get; set; }
        public decimal decDefSaleQty { get; set; }
        public string strExtendedDesc { get; set; }
        /// <summary>
        /// One bool per document code for the extended description, with bitInvExtDescOnBRQ
        /// declared further down; each flag is independent of the others and of strExtendedDesc.
        /// </summary>
        public bool bitInvExtDescOnSI { get; set; }
        public bool bitInvExtDescOnSO { get; set; }
        public bool bitInvExtDescOnSQ { get; set; }
        public bool bitInvExtDescOnSFHQ { get; set; }
        public bool bitInvExtDescOnCR { get; set; }
        public bool bitInvExtDescOnPI { get; set; }
        public bool bitInvExtDescOnPO { get; set; }
        public bool bitInvExtDescOnPQ { get; set; }
        public bool bitWebstoreItem { get; set; }
        public string strDimProCode { get; set; }
        public string strRSTTerminalSync { get; set; }
        /// <summary>
        /// An int with no range check, so a negative value is accepted here.
        /// </summary>
        public int intDecimalQuantity { get; set; }
        public string strBOMNotes { get; set; }
        public bool bitInvExtDescOnBRQ { get; set; }
        /// <summary>
        /// Mass, volumetric weight, unit of measure and three dimension decimals, plus decCube, are
        /// separate setters; decCube is not computed from decW, decH and decD here.
        /// </summary>
        public decimal decMass { get; set; }
        public decimal decVolumetricWeight { get; set; }
        public string strUnitOfMeasure { get; set; }
        public decimal decW { get; set; }
        public decimal decH { get; set; }
        public decimal decD { get; set; }
        public decimal decCube { get; set; }
        public decimal decFactor { get; set; }
        /// <summary>
        /// Planning figures follow, including old and new minimum and maximum levels held side by
        /// side; none is derived from another in this class.
        /// </summary>
        public decimal decMaxLevel { get; set; }
        public decimal decOrderLeadTime { get; set; }
        public decimal decSafetyFactorPer { get; set; }
        public decimal decDaysSalesinStock { get; set; }
        public decimal decMinimumOrderQuantity { get; set; }
        public decimal decNewDailySales { get; set; }
        public decimal decOldMinLevel { get; set; }
        public decimal decMinimumLevel { get; set; }
        public decimal decOldMaxLevel { get; set; }
        public decimal decEconomicOrderQty { get; set; }
        public bool bitPallet { get; set; }
        public bool bitInclInvForecast { get; set; }
        public bool bitDimProSales { get; set; }
        public bool bitDimProPurchases { get; set; }
        public string strInvWCCode { get; set; }
        public decimal decLastManCost { get; set; }
        public bool bitAutoBuildSameLoc { get; set; }
        public string strFileName { get; set; }
        public string strSubCategory { get; set; }
        public decimal decSumManuf { get; set; }
        public string strSubCategoryGroup { get; set; }
        public bool bitExclCommission { get; set; }
        public string strPOSDesc { get; set; }
        public bool bitOtherCmp { get; set; }
        /// <summary>
        /// bitIsSuperseded, strSupersededBy, strSupersededDescription and dtesupersessiondate are
        /// independent, so a record can carry a supersession date while the flag is false.
        /// </summary>
        public bool bitIsSuperseded { get; set; }
        public string strSupersededBy { get; set; }
        public bool bitPrintComp { get; set; }
        /// <summary>
        /// Two more nullable timestamps; null means none is stored.
        /// </summary>
        public DateTime? dteRowUpdated { get; set; }
        public bool bitSumComp { get; set; }
        public DateTime? dteWebStoreItemUpdated { get; set; }
        public bool bitAllowAdjustKitCompOnDoc { get; set; }
        public decimal decDensity { get; set; }
        public string strSupersededDescription { get; set; }
        public DateTime? dtesupersessiondate { get; set; }
        /// <summary>
        /// Remaining flags and strings, including strAcctSet and strBinLoc, carry no defaults
        /// beyond false and null.
        /// </summary>
        public bool bitPendingApproval { get; set; }
        public bool bitDefaultUOM { get; set; }
        public string strAcctSet { get; set; }
        public string strBinLoc { get; set; }
    }
}
