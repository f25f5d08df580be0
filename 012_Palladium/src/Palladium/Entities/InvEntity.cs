/*
 * Carries an inventory item's full record as settable properties: identity, units, costs and
 * prices, running totals, dimensions, stock-level settings, tax-authority fields and document
 * flags. No property calls OnPropertyChanged, validates input or derives one value from another.
 * Every value, including totals and computed-looking fields, is exactly what the loading code or a
 * caller assigned. Value-type properties that are never set default to zero, false or
 * DateTime.MinValue. The nullable ones stay null, so a reader can tell an absent value from a real
 * zero.
 */
using NorreLio.Obberen.Common.Settings;
using System;
using mEnums = NorreLio.Obberen.Common.Settings.mEnums;

namespace Palladium.Entities
{
    public class InvEntity : BaseEntity
    {
        #region Constructor
        public InvEntity()
        {
        }
        #endregion

        #region AutoGen Properties
        public string PartNumber { get; set; }
        public string Desc { get; set; }
        public string ErrorMsg { get; set; }
        /// <summary>
        /// Type is a byte and holds only 0 to 255; assigning an int needs an explicit cast, and in
        /// an unchecked context (byte)300 gives 44.
        /// </summary>
        public Byte Type { get; set; }
        public string Category { get; set; }
        public string ExpAcct { get; set; }
        public decimal CostOnPO { get; set; }
        public bool UseLPPOnPO { get; set; }
        /// <summary>
        /// ReorderQty is an int and holds whole units only, unlike the decimal ManQty and Qty.
        /// </summary>
        public int ReorderQty { get; set; }
        public string BuyUnit { get; set; }
        public string StockUnit { get; set; }
        public string Unit { get; set; }
        public decimal BuyToStock { get; set; }
        public decimal ManQty { get; set; }
        public decimal Qty { get; set; }
        public bool AllowPriceChg { get; set; }
        /// <summary>
        /// DateLastSale, LastPurchase and LastUpdated are non-nullable, so an item never sold or
        /// bought still reads DateTime.MinValue rather than null; check for that value before
        /// showing or comparing them.
        /// </summary>
        public DateTime DateLastSale { get; set; }
        public DateTime LastPurchase { get; set; }
        public decimal LastPPUnit { get; set; }
        public DateTime LastUpdated { get; set; }
        public bool UseBOM { get; set; }
        public int BOMQty { get; set; }
        public string AddInfo { get; set; }
        public bool IsInactive { get; set; }
        /// <summary>
        /// The Sum totals are independent: SumAvail is not computed from SumOnHand or SumAlloc, and
        /// nothing recalculates any of them when another changes.
        /// </summary>
        public Decimal SumAvail { get; set; }
        public Decimal SumAlloc { get; set; }
        public Decimal SumManuf { get; set; }
        public Decimal SumOnHand { get; set; }
        public Decimal SumValue { get; set; }
        public Decimal SumOnOrder { get; set; }
        public Decimal SumOpenQty { get; set; }
        public Decimal SumOpenValue { get; set; }
        public Decimal SumValYearStart { get; set; }
        public Decimal SumQtyYearStart { get; set; }
        public Decimal SumAmtSoldYTD { get; set; }
        public Decimal SumAmtSoldLY { get; set; }
        public Decimal SumQtySoldYTD { get; set; }
        public Decimal SumQtySoldLY { get; set; }
        public Decimal SumCOGSYTD { get; set; }
        public Decimal SumCOGSLY { get; set; }
        /// <summary>
        /// The transaction counts are longs, unlike the decimal amounts around them, so they hold
        /// whole counts only.
        /// </summary>
        public long SumNumTransYTD { get; set; }
        public long SumNumTransLY { get; set; }
        public bool AutoBuild { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string BarCode { get; set; }
        public Decimal StandardCost { get; set; }
        public bool IsItemNumConvUsed { get; set; }
        public string SellUnit { get; set; }
        public string SellStockUnit { get; set; }
        public decimal SellFromStock { get; set; }
        public string ItemSegment1 { get; set; }
        public string ItemSegment2 { get; set; }
        public string ItemSegment3 { get; set; }
        public string ItemSegment4 { get; set; }
        public string InvNumConv { get; set; }
        public bool IsSerialType { get; set; }
        public int InvSerialType { get; set; }
        public string SerialType { get; set; }
        public decimal RepairCharge { get; set; }
        /// <summary>
        /// BarCode2 is a separate property from BarCode, so setting one does not touch the other.
        /// </summary>
        public string BarCode2 { get; set; }
        public bool IsVoucherEnabled { get; set; }
        public string VoucherCode { get; set; }
        public decimal DefaultSaleQty { get; set; }
        public string ExtendedDesc { get; set; }
        /// <summary>
        /// Each IsInvExtDescOn flag is stored independently of ExtendedDesc, so a flag can be true
        /// while ExtendedDesc is null or empty.
        /// </summary>
        public bool IsInvExtDescOnSI { get; set; }
        public bool IsInvExtDescOnSO { get; set; }
        public bool IsInvExtDescOnSQ { get; set; }
        public bool IsInvExtDescOnSFHQ { get; set; }
        public bool IsInvExtDescOnCR { get; set; }
        public bool IsInvExtDescOnPI { get; set; }
        public bool IsInvExtDescOnPO { get; set; }
        public bool IsInvExtDescOnPQ { get; set; }
        public bool IsWebstoreItem { get; set; }
        public string DimensionProfile { get; set; }
        public string RSTTerminalSync { get; set; }
        /// <summary>
        /// DecimalQuantity is an int stored as given; nothing here limits its range or applies it
        /// to the quantity properties.
        /// </summary>
        public int DecimalQuantity { get; set; }
        public string BOMNotes { get; set; }
        public bool InvExtDescOnBRQ { get; set; }

        #region dimensions
        public decimal Mass { get; set; }
        public decimal VolumetricWeight { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Depth { get; set; }
        /// <summary>
        /// Cube and VolumetricWeight are stored values, not computed from Width, Height, Depth or
        /// Factor, so changing a dimension leaves them as they were.
        /// </summary>
        public decimal Cube { get; set; }
        public decimal Factor { get; set; }
        public bool IsInclInvForecast { get; set; }
        public bool IsPallet { get; set; }
        public bool IsDimProSales { get; set; }
        public bool IsDimProPurchases { get; set; }
        #endregion

        #region WCAT


        public bool Select { get; set; }
        public decimal Selling { get; set; }


        #endregion
        public bool ShowZeroSellingPrice { get; set; }
        public decimal GPCalc { get; set; }
        public string DimProCode { get; set; }
        public bool IsUpsellItem { get; set; }
        public bool IsSerialDimension { get; set; }
        public string InvWCCode { get; set; }
        /// <summary>
        /// IsExclCommission is a nullable bool with three states: true, false, and null for not
        /// set.
        /// </summary>
        public bool? IsExclCommission { get; set; }

        #region
        public string VendorName { get; set; }
        public decimal VendorPrice { get; set; }
        #endregion
        /// <summary>
        /// Price is nullable, so null (no price set) and 0 are distinct states; it is independent
        /// of Selling, CashPrice and PriceStockUnit.
        /// </summary>
        public Decimal? Price { get; set; }

        #region Bin Values
        public decimal Value { get; set; }
        public decimal OnHand { get; set; }
        public string Location { get; set; }
        public bool IsAutoBuildSameLoc { get; set; }
        /// <summary>
        /// IsAllowAdjustKitCompOnDoc and AllowAdjustKitCompOnDoc further down are two independent
        /// flags, so code reading one will not see a value written to the other.
        /// </summary>
        public bool IsAllowAdjustKitCompOnDoc { get; set; }
        public decimal AutoBuildLRC { get; set; }
        public decimal AutoBuildSC { get; set; }
        public decimal AutoBuildMALocDef { get; set; }
        public decimal AutoBuildMALocation { get; set; }
        public decimal AutoBuildMAMain { get; set; }
        #endregion
        /// <summary>
        /// imgData stays null until assigned; the array reference is stored as given, so later
        /// changes made to that same array elsewhere show through this property.
        /// </summary>
        public byte[] imgData { get; set; }

        #region Stock Setting
        public bool IsMethod { get; set; }
        public decimal MaxLevel { get; set; }
        public decimal OrderLeadTime { get; set; }
        public decimal SafetyFactorPer { get; set; }
        public decimal DaysSalesinStock { get; set; }
        public decimal MinimumOrderQuantity { get; set; }
        public decimal NewDailySales { get; set; }
        /// <summary>
        /// OldMinLevel and OldMaxLevel are not filled automatically when MinimumLevel or MaxLevel
        /// change; whoever needs the previous levels must copy them before overwriting.
        /// </summary>
        public decimal OldMinLevel { get; set; }
        public decimal MinimumLevel { get; set; }
        public decimal OldMaxLevel { get; set; }
        public decimal EconomicOrderQty { get; set; }
        public decimal LastManCost { get; set; }
        #endregion

        public string AcctSet { get; set; }
        /// <summary>
        /// BinId is a nullable long, so a missing bin reads null rather than 0, while BinCode stays
        /// a separate string.
        /// </summary>
        public Nullable<long> BinId { get; set; }
        public string BinCode { get; set; }

        public string SubCategory { get; set; }

        public string SubCategoryGroup { get; set; }

        #region Multi Currency
        public string VendCurrency { get; set; }
        /// <summary>
        /// CashPrice is nullable, so an absent cash price is null rather than 0.
        /// </summary>
        public Nullable<decimal> CashPrice { get; set; }
        #endregion

        #region POS
        public string POSDesc { get; set; }
        #endregion

        #region HSCode
        public string HSCode { get; set; }
        /// <summary>
        /// HSDesc here and HSDescription further down are separate properties holding separate
        /// values.
        /// </summary>
        public string HSDesc { get; set; }
        #endregion

        #region URA
        public string URACode { get; set; }
        #endregion

        #region
        public string ZambiaItemClass { get; set; }
        public bool IsApproveInv { get; set; }
        public string ZambiaRemark { get; set; }
        #endregion

        #region

        public string KenyaItemCounter { get; set; }
        public string KenyaItemClassification { get; set; }
        public string KenyaItemCountryCode { get; set; }

        #endregion

        public bool IsZRAESDEnable { get; set; }

        #region ZRA
        public string strZMBItemCodeCounter { get; set; }
        public string strZmbItemCode { get; set; }
        public string strZmbClsCode { get; set; }
        public string strZmbClsName { get; set; }
        public string UserName { get; set; }
        public string strZmbClsLvl { get; set; }
        public int intZmbClsLvl { get; set; }

        public string ZambiaItemType { get; set; }
        public string ZambiaCountryCode { get; set; }
        public int intZambiaItemType { get; set; }
        #endregion

        #region  Min Tax values
        public decimal MinTaxValue { get; set; }
        public bool IsUsedMTV { get; set; }
        #endregion

        #region Import
        public string taskCd { get; set; }
        /// <summary>
        /// hsCd is separate from HSCode, and each holds only its own assigned value.
        /// </summary>
        public string hsCd { get; set; }
        public int itemSeq { get; set; }
        public bool isImportedItem { get; set; }
        public string dclDe { get; set; }
        public string orgnNatCd { get; set; }
        public string exptNatCd { get; set; }
        public int pkg { get; set; }
        public string pkgUnitCd { get; set; }
        public string qtyUnitCd { get; set; }
        public decimal totWt { get; set; }
        public decimal netWt { get; set; }
        public string agntNm { get; set; }
        public decimal invcFcurAmt { get; set; }
        public string invcFcurCd { get; set; }
        public decimal invcFcurExcrt { get; set; }
        #endregion

        #region Kenya API 
        public string KenyaItemCode { get; set; }
        public string KenyaItemClassificationCode { get; set; }
        public string KenyaItemTypeCD { get; set; }
        #endregion

        #region PC Price list
        public decimal Discount { get; set; }
        public decimal PriceStockUnit { get; set; }
        #endregion

        #region PC Upload Invoices

        /// <summary>
        /// Description is independent of Desc, CustDesc and POSDesc, and each holds its own string.
        /// </summary>
        public string Description { get; set; }

        public string CustDesc { get; set; }

        public string PriceList { get; set; }

        /// <summary>
        /// StartDate and FinishDate are non-nullable, so an unset one reads DateTime.MinValue, and
        /// no ordering between them is enforced here.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime FinishDate { get; set; }

        public string TaxName { get; set; }

        public string TaxCode { get; set; }

        public decimal Rate { get; set; }

        public bool IsIncluded { get; set; }
        #endregion

        #region IFRS
        public decimal BudgetQty { get; set; }
        public string BudgetFrequency { get; set; }

        public bool PrintComp { get; set; }
        public bool SumComp { get; set; }
        public decimal Density { get; set; }

        public bool IsSuperseded { get; set; }
        public string SupersededBy { get; set; }
        /// <summary>
        /// SupersessionDate is nullable, unlike the other dates, so an item never superseded can
        /// carry null; this class does not keep it consistent with IsSuperseded or SupersededBy.
        /// </summary>
        public DateTime? SupersessionDate { get; set; }
        public bool PendingApproval { get; set; }
        public bool DefaultUOM { get; set; }
        public string SupersededDescription { get; set; }
        public string OldPartNumber { get; set; }
        /// <summary>
        /// DiscPerc is nullable and separate from the non-nullable Discount, so null marks that no
        /// percentage was given.
        /// </summary>
        public decimal? DiscPerc { get; set; }
        public bool AllowAdjustKitCompOnDoc { get; set; }
        public string HSDescription { get; set; }
        public string CommodityCode { get; set; }
        #endregion

        public string ConversionType { get; set; }
        /// <summary>
        /// ConversionFactor and ConversionFactorActual are two stored values; neither is derived
        /// from the other or from BuyToStock or SellFromStock.
        /// </summary>
        public decimal ConversionFactor { get; set; }
        public decimal ConversionFactorActual { get; set; }
        public string StockUnitDefault { get; set; }

        /// <summary>
        /// SumAmtSoldYTDFormatted is a separate string, so assigning SumAmtSoldYTD does not refresh
        /// it.
        /// </summary>
        public string SumAmtSoldYTDFormatted { get; set; }
        public bool bitSalesInvoice { get; set; }
        public bool bitSalesOrder { get; set; }
        public bool bitSalesQuote { get; set; }
        public bool bitFreehandQuote { get; set; }
        public bool bitUseProportionateQty { get; set; }
        public bool bitPOS { get; set; }
        #endregion
    }
}
