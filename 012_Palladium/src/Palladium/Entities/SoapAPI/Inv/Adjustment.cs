/*
 * Holds inventory data as plain mutable records: an adjustment header that owns its lines, item
 * categories, a paging filter, and a wide item enquiry record that owns per-location and
 * per-price-list children. No type here computes anything. Each property reads and writes its
 * backing field or auto-property as is, so totals, amounts and measures stay at whatever a caller
 * last assigned. Most fields start as empty strings, zero, false or new empty lists, and most
 * references to single related records start null, so callers must set those before reading
 * through them.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using NorreLio.Obberen.Common.Settings;

using Palladium.Entities.SoapAPI.AP;

namespace Palladium.Entities.SoapAPI.Inv
{
    /// <summary>
    /// Header of an inventory adjustment. Lines and Total are independent: adding a line with
    /// Amount 10 leaves Total at 0 until the caller assigns it, so any sum of the lines has to be
    /// stored by whoever builds the header.
    /// </summary>
    public class Adjustment
    {
        private string docNumber = string.Empty;
        /// <summary>
        /// Evaluated once per instance at construction. DateTime.Today is the local date at 00:00,
        /// so an object built at 23:59 and read after midnight still carries the earlier day.
        /// </summary>
        private DateTime journalDate = DateTime.Today;
        private string userName = string.Empty;
        private string location = string.Empty;
        private string comment = string.Empty;
        /// <summary>
        /// Initialized to "", which equals string.Empty, so it never starts null, although the
        /// setter still accepts null.
        /// </summary>
        private string accountNumber = "";
        private decimal total = 0;
        /// <summary>
        /// Department is an int here, while both WH document types hold it as a string, so copying
        /// between them needs a conversion.
        /// </summary>
        private int department = 0;
        /// <summary>
        /// Starts as an empty list so Lines.Add works on a new object; assigning null through the
        /// setter makes Lines return null from then on.
        /// </summary>
        private List<AdjustmentLine> lines = new List<AdjustmentLine>();
        /// <summary>
        /// Null by default, meaning no linked adjustment. When set, it refers to another Adjustment
        /// of this same type, so readers must check for null before reaching into its Lines or
        /// fields.
        /// </summary>
        private Adjustment existingIA = null;

        public string DocNumber
        {
            get { return docNumber; }
            set { docNumber = value; }
        }

        public DateTime JournalDate
        {
            get { return journalDate; }
            set { journalDate = value; }
        }

        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        public string AccountNumber
        {
            get { return accountNumber; }
            set { accountNumber = value; }
        }

        public decimal Total
        {
            get { return total; }
            set { total = value; }
        }

        public int Department
        {
            get { return department; }
            set { department = value; }
        }

        /// <summary>
        /// The getter hands out the same list instance, so adding or removing through it changes
        /// this adjustment directly, and the setter swaps the reference without copying the list.
        /// </summary>
        public List<AdjustmentLine> Lines
        {
            get { return lines; }
            set { lines = value; }
        }

        public Adjustment ExistingIA
        {
            get { return existingIA; }
            set { existingIA = value; }
        }
    }

    /// <summary>
    /// One row of an adjustment. Amount is stored, not derived: Quantity 3 with UnitCost 2.50
    /// leaves Amount at 0 until the caller assigns 7.50. Quantity is a decimal, so fractional and
    /// negative values can be held.
    /// </summary>
    public class AdjustmentLine
    {
        /// <summary>
        /// Plain string that nothing here checks against the owning Adjustment's DocNumber; the two
        /// match only if whoever fills them keeps them in step.
        /// </summary>
        private string adjDocID = string.Empty;
        private int lineNo = 0;
        /// <summary>
        /// Part and PartNumber are separate fields. Assigning a Part leaves PartNumber empty, and
        /// the reverse also holds, so code that reads one should not assume the other is set.
        /// </summary>
        private InventoryItem part = null;
        private string partNumber = string.Empty;
        /// <summary>
        /// A long that defaults to 0, whereas the WH document lines refer to bins by string code.
        /// </summary>
        private long binid = 0;
        private decimal quantity = 0;
        private decimal unitCost = 0;
        private decimal amount = 0;

        public string AdjDocID
        {
            get { return adjDocID; }
            set { adjDocID = value; }
        }

        public int LineNo
        {
            get { return lineNo; }
            set { lineNo = value; }
        }

        public InventoryItem Part
        {
            get { return part; }
            set { part = value; }
        }

        public string PartNumber 
        {
            get { return partNumber; }
            set { partNumber = value; }
        }

        public long Binid
        {
            get { return binid; }
            set { binid = value; }
        }

        public decimal Quantity
        { 
            get { return quantity; }
            set { quantity = value; }
        }

        public decimal UnitCost
        {
            get { return unitCost; }
            set { unitCost = value; }
        }

        public decimal Amount
        {
            get { return amount; }
            set { amount = value; }
        }
    }

    /// <summary>
    /// Item category record. MinimumMarginPerc and UseMinimumMarginPerc are stored separately.
    /// Setting a percentage does not turn the flag on, and turning the flag on without a percentage
    /// leaves the value at 0.
    /// </summary>
    public class Category
    {
        private string name = string.Empty;
        private string description = string.Empty;
        private bool inActive = false;

        private decimal minimumMarginPerc = 0;
        private bool    useMinimumMarginPerc = false;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public bool InActive
        {
            get { return inActive; }
            set { inActive = value; }
        }

        public decimal MinimumMarginPerc
        {
            get { return minimumMarginPerc; }
            set { minimumMarginPerc = value; }

        }

        public bool UseMinimumMarginPerc
        {
            get { return useMinimumMarginPerc; }
            set { useMinimumMarginPerc = value; }
        }
    }

    /// <summary>
    /// Paging request made of auto-properties with no initializers. PageIndex and PageSize start at
    /// 0, IsAllRecords at false and ValueList at null, unlike the list fields elsewhere in this
    /// file, which start empty. Nothing here checks PageSize against zero or reconciles
    /// IsAllRecords with the paging values.
    /// </summary>
    public class InventoryFilter
    {
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        /// <summary>
        /// Null until assigned, so a caller adding values must create the list first.
        /// </summary>
        public List<string> ValueList { get; set; }
        public bool IsAllRecords { get; set; }
    }

    /// <summary>
    /// Wide item record in which every aggregate is stored apart from its children. Two
    /// ItemLocations with OnHandQuantity 5 and 7 leave TotalOnHandQuantity at 0 unless 12 is
    /// assigned, and W 2, H 3, D 4 leave Cube at 0.
    /// </summary>
    public class InventoryItemEnquiry
    {
        private string number = string.Empty;
        private string description = string.Empty;

        /// <summary>
        /// Defaults to InventoryPart, so a new record reports that type even if the caller never
        /// sets Type.
        /// </summary>
        private mEnums.PL_InvItemType type = mEnums.PL_InvItemType.InventoryPart;

        /// <summary>
        /// Null until assigned, so reading Category.Name on a new record throws
        /// NullReferenceException.
        /// </summary>
        private Category category = null;
        private string accountSet = string.Empty;

        private string expAccount = "";
        private decimal costOnPO = 0;
        /// <summary>
        /// Starts true, as allowPriceChange does, while the other bool fields in this class start
        /// false.
        /// </summary>
        private bool useLastPPOnPO = true;
        /// <summary>
        /// An int, while the stock quantities further down are decimal. Assigning a decimal
        /// quantity needs an explicit cast, which truncates toward zero: 2.7m becomes 2.
        /// </summary>
        private int reorderQuantity = 0;

        /// <summary>
        /// Unlike most strings in this class, the buy unit codes start at "EA" and BuyToStock
        /// starts at 1 rather than 0, so an untouched record already carries non-empty unit values.
        /// </summary>
        private string buyUnit = "EA";
        private string buyStockUnit = "EA";
        private decimal buyToStock = 1;

        private bool allowPriceChange = true;
        private decimal lastPPPerUnit = 0;
        /// <summary>
        /// Set to DateTime.Now at construction, which is local time including the time of day,
        /// unlike Adjustment.JournalDate, which uses DateTime.Today. Each instance keeps its own
        /// creation moment until Updated is assigned.
        /// </summary>
        private DateTime updated = DateTime.Now;

        private bool useBOM = false;
        /// <summary>
        /// Starts at 1 rather than 0, and as an int it cannot hold fractional quantities.
        /// </summary>
        private int bomQuantity = 1;
        private string additionalInfo = string.Empty;

        private bool inActive = false;

        /// <summary>
        /// The Total fields below are flat values, not sums over ItemLocations; nothing here keeps
        /// them in step with the per-location figures.
        /// </summary>
        private decimal totalAvailableQuantity = 0;
        private decimal totalAllocatedQuantity = 0;
        private decimal totalOnHandQuantity = 0;
        private decimal totalOnHandValue = 0;
        private decimal totalOnPurchaseOrder = 0;

        private decimal totalOpeningQuantity = 0;
        private decimal totalOpeningValue = 0;

        private decimal valueYearStart = 0;
        private decimal quantityYearStart = 0;

        /// <summary>
        /// Year-to-date and last-year figures are separate pairs of fields; nothing here rolls one
        /// into the other.
        /// </summary>
        private decimal amountSoldYTD = 0;
        private decimal amountSoldLY = 0;
        private decimal quantitySoldYTD = 0;
        private decimal quantitySoldLY = 0;
        private decimal costOfGoodsYTD = 0;
        private decimal costOfGoodsLY = 0;
        /// <summary>
        /// Transaction counts use long, while the money and quantity figures use decimal.
        /// </summary>
        private long transactionCountYTD = 0;
        private long transactionCountLY = 0;

        private bool autoBuild = false;

        /// <summary>
        /// Six generic text slots, empty by default; this class gives them no further meaning.
        /// </summary>
        private string field01 = string.Empty;
        private string field02 = string.Empty;
        private string field03 = string.Empty;
        private string field04 = string.Empty;
        private string field05 = string.Empty;
        private string field06 = string.Empty;

        private string barCode = string.Empty;
        private decimal standardCost = 0;
        private string binLocation = string.Empty;
        private bool useItemNumberConvention = false;

        /// <summary>
        /// Sell-side units mirror the buy side, with "EA" codes and SellFromStock starting at 1
        /// instead of 0.
        /// </summary>
        private string sellUnit = "EA";
        private string sellStockUnit = "EA";
        private decimal sellFromStock = 1;

        private string itemSegment1 = string.Empty;
        private string itemSegment2 = string.Empty;
        private string itemSegment3 = string.Empty;
        private string itemSegment4 = string.Empty;
        private string itemNumberConvention = string.Empty;
        private bool isSerialType = false;
        private string serialType = string.Empty;
        private string itemSerialOrLOTType = string.Empty;
        private decimal repairCharge = 0;
        private string barCode2 = string.Empty;
        private bool voucherCodeEnabled = false;
        private string voucherCode = string.Empty;
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        private decimal defaultSalesQuantity = 1;
        private string extendedDesc = string.Empty;

        private bool extDescOnSI = false;
        private bool extDescOnSO = false;
        private bool extDescOnSQ = false;
        private bool extDescOnSFHQ = false;
        private bool extDescOnCR = false;
        private bool extDescOnPI = false;
        private bool extDescOnPO = false;
        private bool extDescOnPQ = false;
        private bool webstoreItem = false;
        private string dimensionProfileCode = "";

        /// <summary>
        /// The four child lists start empty so callers can Add to them directly; their setters swap
        /// the reference without copying.
        /// </summary>
        private List<ItemLocation> itemLocations = new List<ItemLocation>();
        private List<ItemPricelist> itemPricelists = new List<ItemPricelist>();
        private List<ItemVendor> itemVendors = new List<ItemVendor>();
        private List<ItemImage> itemImages = new List<ItemImage>();
        private string bOMNotes = string.Empty;
        private bool invExtDescOnBRQ = false;

        private decimal mass = 0;
        private decimal volumetricweight = 0;
        private string unitofmeasure = string.Empty;
        /// <summary>
        /// W, H and D back the one-letter properties below. Cube, VolumetricWeight and Factor are
        /// not derived from them, so each must be assigned on its own.
        /// </summary>
        private decimal decW = 0;
        private decimal decH = 0;
        private decimal decD = 0;
        private decimal cube = 0;
        private decimal factor = 0;

        /// <summary>
        /// Auto-properties with no initializers: the decimals start at 0, the bools at false and
        /// InvWCCode at null, not empty like the backing-field strings above.
        /// </summary>
        public decimal OrderLeadTime { get; set; }
        public decimal SafetyFactorPer { get; set; }
        public decimal DaysSalesInStock { get; set; }
        public decimal MinOrderQty { get; set; }
        public decimal NewDailySales { get; set; }
        /// <summary>
        /// Old and current min and max levels are separate values. Nothing here copies MinLevel
        /// into OldMinLevel or checks MinLevel against MaxLevel.
        /// </summary>
        public decimal OldMinLevel { get; set; }
        public decimal MinLevel { get; set; }
        public decimal OldMaxLevel { get; set; }
        public decimal MaxLevel { get; set; }
        public decimal EconomicOrderQty { get; set; }
        public bool IsPallet { get; set; }
        public bool DimProSales { get; set; }
        public bool DimProPurchases { get; set; }
        public string InvWCCode { get; set; }
        public decimal Selling { get; set; }

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public mEnums.PL_InvItemType Type
        {
            get { return type; }
            set { type = value; }
        }

        public Category Category
        {
            get { return category; }
            set { category = value; }
        }

        public string AccountSet
        {
            get { return accountSet; }
            set { accountSet = value; }
        }

        public string ExpAccount
        {
            get { return expAccount; }
            set { expAccount = value; }
        }

        public decimal CostOnPO
        {
            get { return costOnPO; }
            set { costOnPO = value; }
        }

        public bool UseLastPPOnPO
        {
            get { return useLastPPOnPO; }
            set { useLastPPOnPO = value; }
        }

        public int ReorderQuantity
        {
            get { return reorderQuantity; }
            set { reorderQuantity = value; }
        }

        public string BuyUnit
        {
            get { return buyUnit; }
            set { buyUnit = value; }
        }

        public string BuyStockUnit
        {
            get { return buyStockUnit; }
            set { buyStockUnit = value; }
        }

        public decimal BuyToStock
        {
            get { return buyToStock; }
            set { buyToStock = value; }
        }

        public bool AllowPriceChange
        {
            get { return allowPriceChange; }
            set { allowPriceChange = value; }
        }

        public decimal LastPPPerUnit
        {
            get { return lastPPPerUnit; }
            set { lastPPPerUnit = value; }
        }

        public DateTime Updated
        {
            get { return updated; }
            set { updated = value; }

        }

        public bool UseBOM
        {
            get { return useBOM; }
            set { useBOM = value; }
        }

        public int BOMQuantity
        {
            get { return bomQuantity; }
            set { bomQuantity = value; }
        }

        public string AdditionalInfo
        {
            get { return additionalInfo; }
            set { additionalInfo = value; }
        }

        public bool InActive
        {
            get { return inActive; }
            set { inActive = value; }
        }

        public decimal TotalAvailableQuantity
        {
            get { return totalAvailableQuantity; }
            set { totalAvailableQuantity = value; }
        }

        public decimal TotalAllocatedQuantity
        {
            get { return totalAllocatedQuantity; }
            set { totalAllocatedQuantity = value; }
        }

        public decimal TotalOnHandQuantity
        {
            get { return totalOnHandQuantity; }
            set { totalOnHandQuantity = value; }
        }

        public decimal TotalOnHandValue
        {
            get { return totalOnHandValue; }
            set { totalOnHandValue = value; }
        }

        public decimal TotalOnPurchaseOrder
        {
            get { return totalOnPurchaseOrder; }
            set { totalOnPurchaseOrder = value; }
        }

        public decimal TotalOpeningQuantity
        {
            get { return totalOpeningQuantity; }
            set { totalOpeningQuantity = value; }
        }

        public decimal TotalOpeningValue
        {
            get { return totalOpeningValue; }
            set { totalOpeningValue = value; }
        }

        public decimal ValueYearStart
        {
            get { return valueYearStart; }
            set { valueYearStart = value; }
        }

        public decimal QuantityYearStart
        {
            get { return quantityYearStart; }
            set { quantityYearStart = value; }
        }

        public decimal AmountSoldYTD
        {
            get { return amountSoldYTD; }
            set { amountSoldYTD = value; }
        }

        public decimal AmountSoldLY
        {
            get { return amountSoldLY; }
            set { amountSoldLY = value; }
        }

        public decimal QuantitySoldYTD
        {
            get { return quantitySoldYTD; }
            set { quantitySoldYTD = value; }
        }

        public decimal QuantitySoldLY
        {
            get { return quantitySoldLY; }
            set { quantitySoldLY = value; }
        }

        public decimal CostOfGoodsYTD
        {
            get { return costOfGoodsYTD; }
            set { costOfGoodsYTD = value; }
        }

        public decimal CostOfGoodsLY
        {
            get { return costOfGoodsLY; }
            set { costOfGoodsLY = value; }
        }

        public long TransactionCountYTD
        {
            get { return transactionCountYTD; }
            set { transactionCountYTD = value; }
        }

        public long TransactionCountLY
        {
            get { return transactionCountLY; }
            set { transactionCountLY = value; }
        }

        public bool AutoBuild
        {
            get { return autoBuild; }
            set { autoBuild = value; }
        }

        public string Field01
        {
            get { return field01; }
            set { field01 = value; }
        }

        public string Field02
        {
            get { return field02; }
            set { field02 = value; }
        }

        public string Field03
        {
            get { return field03; }
            set { field03 = value; }
        }

        public string Field04
        {
            get { return field04; }
            set { field04 = value; }
        }

        public string Field05
        {
            get { return field05; }
            set { field05 = value; }
        }

        public string Field06
        {
            get { return field06; }
            set { field06 = value; }
        }

        public string BarCode
        {
            get { return barCode; }
            set { barCode = value; }
        }

        public decimal StandardCost
        {
            get { return standardCost; }
            set { standardCost = value; }
        }

        public string BinLocation
        {
            get { return binLocation; }
            set { binLocation = value; }
        }

        public bool UseItemNumberConvention
        {
            get { return useItemNumberConvention; }
            set { useItemNumberConvention = value; }
        }

        public string SellUnit
        {
            get { return sellUnit; }
            set { sellUnit = value; }
        }

        public string SellStockUnit
        {
            get { return sellStockUnit; }
            set { sellStockUnit = value; }
        }

        public decimal SellFromStock
        {
            get { return sellFromStock; }
            set { sellFromStock = value; }
        }

        public string ItemSegment1
        {
            get { return itemSegment1; }
            set { itemSegment1 = value; }
        }

        public string ItemSegment2
        {
            get { return itemSegment2; }
            set { itemSegment2 = value; }
        }

        public string ItemSegment3
        {
            get { return itemSegment3; }
            set { itemSegment3 = value; }
        }

        public string ItemSegment4
        {
            get { return itemSegment4; }
            set { itemSegment4 = value; }
        }

        public string ItemNumberConvention
        {
            get { return itemNumberConvention; }
            set { itemNumberConvention = value; }
        }

        public bool IsSerialType
        {
            get { return isSerialType; }
            set { isSerialType = value; }
        }

        public string SerialType
        {
            get { return serialType; }
            set { serialType = value; }
        }

        public string ItemSerialOrLOTType
        {
            get { return itemSerialOrLOTType; }
            set { itemSerialOrLOTType = value; }
        }

        public decimal RepairCharge
        {
            get { return repairCharge; }
            set { repairCharge = value; }
        }

        public string BarCode2
        {
            get { return barCode2; }
            set { barCode2 = value; }
        }

        public bool VoucherCodeEnabled
        {
            get { return voucherCodeEnabled; }
            set { voucherCodeEnabled = value; }
        }

        public string VoucherCode
        {
            get { return voucherCode; }
            set { voucherCode = value; }
        }

        public decimal DefaultSalesQuantity
        {
            get { return defaultSalesQuantity; }
            set { defaultSalesQuantity = value; }
        }

        public string ExtendedDesc
        {
            get { return extendedDesc; }
            set { extendedDesc = value; }
        }

        public bool ExtDescOnSI
        {
            get { return extDescOnSI; }
            set { extDescOnSI = value; }
        }

        public bool ExtDescOnSO
        {
            get { return extDescOnSO; }
            set { extDescOnSO = value; }
        }

        public bool ExtDescOnSQ
        {
            get { return extDescOnSQ; }
            set { extDescOnSQ = value; }
        }

        public bool ExtDescOnSFHQ
        {
            get { return extDescOnSFHQ; }
            set { extDescOnSFHQ = value; }
        }

        public bool ExtDescOnCR
        {
            get { return extDescOnCR; }
            set { extDescOnCR = value; }
        }

        public bool ExtDescOnPI
        {
            get { return extDescOnPI; }
            set { extDescOnPI = value; }
        }

        public bool ExtDescOnPO
        {
            get { return extDescOnPO; }
            set { extDescOnPO = value; }
        }

        public bool ExtDescOnPQ
        {
            get { return extDescOnPQ; }
            set { extDescOnPQ = value; }
        }

        public bool WebstoreItem
        {
            get { return webstoreItem; }
            set { webstoreItem = value; }
        }

        public string DimensionProfileCode
        {
            get { return dimensionProfileCode; }
            set { dimensionProfileCode = value; }
        }

        public List<ItemLocation> ItemLocations
        {
            get { return itemLocations; }
            set { itemLocations = value; }
        }

        public List<ItemPricelist> ItemPricelists
        {
            get { return itemPricelists; }
            set { itemPricelists = value; }
        }

        public List<ItemVendor> ItemVendors
        {
            get { return itemVendors; }
            set { itemVendors = value; }
        }

        public List<ItemImage> ItemImages
        {
            get { return itemImages; }
            set { itemImages = value; }
        }

        public string BOMNotes
        {
            get { return bOMNotes; }
            set { bOMNotes = value; }
        }

        public bool InvExtDescOnBRQ
        {
            get { return invExtDescOnBRQ; }
            set { invExtDescOnBRQ = value; }
        }

        public decimal Mass
        {
            get { return mass; }
            set { mass = value; }
        }

        public decimal VolumetricWeight
        {
            get { return volumetricweight; }
            set { volumetricweight = value; }
        }

        public string UnitOfMeasure
        {
            get { return unitofmeasure; }
            set { unitofmeasure = value; }
        }

        public decimal W
        {
            get { return decW; }
            set { decW = value; }
        }

        public decimal H
        {
            get { return decH; }
            set { decH = value; }
        }

        public decimal D
        {
            get { return decD; }
            set { decD = value; }
        }

        public decimal Cube
        {
            get { return cube; }
            set { cube = value; }
        }

        public decimal Factor
        {
            get { return factor; }
            set { factor = value; }
        }

        /// <summary>
        /// Auto-property that starts null, unlike ItemLocations, which starts empty. The two lists
        /// are separate and hold different types, so filling one leaves the other untouched.
        /// </summary>
        public List<InvLocEntity> Locations { get; set; }
    }

    /// <summary>
    /// Per-location stock figures for an item. QuantityAvailable is stored, not computed from
    /// OnHandQuantity and QuantityAllocated, so 10 on hand with 4 allocated still leaves it at 0
    /// until the caller assigns a value.
    /// </summary>
    public class ItemLocation
    {
        private string number = string.Empty;
        private string name = string.Empty;

        private decimal quantityAvailable = 0;
        private decimal quantityAllocated = 0;
        private decimal onHandQuantity = 0;
        private decimal onHandValue = 0;
        private decimal quantityOnPurchaseOrder = 0;
        private decimal openingQuantity = 0;
        private decimal openingValue = 0;
        /// <summary>
        /// An int like the item-level ReorderQuantity, while the other quantities in this class are
        /// decimal.
        /// </summary>
        private int reorderQuantity = 0;

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public decimal QuantityAvailable
        {
            get { return quantityAvailable; }
            set { quantityAvailable = value; }
        }

        public decimal QuantityAllocated
        {
            get { return quantityAllocated; }
            set { quantityAllocated = value; }
        }

        public decimal OnHandQuantity
        {
            get { return onHandQuantity; }
            set { onHandQuantity = value; }
        }

        public decimal OnHandValue
        {
            get { return onHandValue; }
            set { onHandValue = value; }
        }

        public decimal QuantityOnPurchaseOrder
        {
            get { return quantityOnPurchaseOrder; }
            set { quantityOnPurchaseOrder = value; }
        }

        public decimal OpeningQuantity
        {
            get { return openingQuantity; }
            set { openingQuantity = value;  }
        }

        public decimal OpeningValue
        {
            get { return openingValue; }
            set { openingValue = value;  }
        }

        public int ReorderQuantity
        {
            get { return reorderQuantity; }
            set { reorderQuantity = value; }
        }

        /// <summary>
        /// Auto-properties that default to 0; nothing checks MinLevel against MaxLevel.
        /// </summary>
        public decimal MaxLevel { get; set; }
        public decimal MinLevel { get; set; }
    }

    /// <summary>
    /// One price-list entry for an item. sellingPrice has no initializer, but as a decimal field it
    /// starts at 0.
    /// </summary>
    public class ItemPricelist
    {
        private string number = string.Empty;
        private string name = string.Empty;
        private decimal sellingPrice;

        public string Number
        {
            get { return number; }
            set { number = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public decimal SellingPrice
        { 
            get { return sellingPrice; }
            set { sellingPrice = value; }
        }
    }
}
