/*
 * Carries one inventory item's data for editing screens, lists, kits, price lists, budgeting and
 * webstore use. Most members are plain auto-properties, but a subset wrap backing fields and call
 * the inherited OnPropertyChanged with their own name on every set, whether or not the value
 * changed. The one link between members is that setting PartNumber also sets IsEditingAllow, so
 * both notices fire in that order. No constructor exists, so every list member starts null and
 * every date starts at its default. Several backing fields are public, and writes through them
 * skip the notices.
 */
using System;
using System.Collections.Generic;
using Palladium.Entities.Inventory;

namespace Palladium.Entities
{
    /// <summary>
    /// Inventory item record used for editing, lists, kits, price lists and budgeting; several
    /// properties raise change notices for data binding.
    /// </summary>
    public class InventoryEntity : BaseEntity
    {
        /// <summary>
        /// Starts null, and _isEditingAllow starts false, so a new item is not editable until
        /// PartNumber is given a non-empty value through the property.
        /// </summary>
        private string _partNumber;
        /// <summary>
        /// Editing is allowed only while a part number is present; null or empty turns it off.
        /// </summary>
        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;
                // The notice for PartNumber is raised before IsEditingAllow changes, so listeners
                // see the new part number first.
                OnPropertyChanged("PartNumber");
                // IsNullOrEmpty counts whitespace as present. Assigning " " turns editing on,
                // while null or "" turns it off. Each branch goes through the IsEditingAllow
                // setter, so a second notice always follows the PartNumber one.
                if (string.IsNullOrEmpty(value))
                    IsEditingAllow = false;
                else
                    IsEditingAllow = true;
            }
        }
        public string Description { get; set; }
        /// <summary>
        /// Type is a byte, so only values from 0 to 255 fit.
        /// </summary>
        public Byte Type { get; set; }
        public string Category { get; set; }
        public string SubCategory { get; set; }
        public string SubCategoryGroup { get; set; }
        public String CategoryDesc { get; set; }
        public String SubCategoryDesc { get; set; }
        public String SubCategoryGroupDesc { get; set; }
        public string ExpAcct { get; set; }
        public decimal CostOnPO { get; set; }
        public Boolean IsUseLPPOnPO { get; set; }
        /// <summary>
        /// ReorderQty is an int while most other quantities here are decimal, so it holds whole
        /// units only.
        /// </summary>
        public int ReorderQty { get; set; }
        public string BuyUnit { get; set; }
        public string StockUnit { get; set; }
        public decimal BuyToStock { get; set; }
        public Boolean IsAllowPriceChg { get; set; }
        /// <summary>
        /// These dates are not nullable, so an unset one holds DateTime.MinValue rather than null.
        /// Supersessiondate further down uses null for unset instead.
        /// </summary>
        public DateTime DateLastSale { get; set; }
        public DateTime LastPurchase { get; set; }
        public decimal LastPPUnit { get; set; }
        public DateTime LastUpdated { get; set; }
        public Boolean IsUseBOM { get; set; }
        public decimal BOMQty { get; set; }
        public string AddInfo { get; set; }
        public Boolean IsInactive { get; set; }
        public Boolean IsPendingApproval { get; set; }
        /// <summary>
        /// The Sum figures are plain auto-properties, so changing one raises no notice. Only the
        /// wrapped properties further down do.
        /// </summary>
        public decimal SumAvail { get; set; }
        public decimal SumAlloc { get; set; }
        public decimal SumManuf { get; set; }
        public decimal SumOnHand { get; set; }
        public decimal SumValue { get; set; }
        public decimal SumOnOrder { get; set; }
        public decimal SumOpenQty { get; set; }
        public decimal SumOpenValue { get; set; }
        public decimal SumValYearStart { get; set; }
        public decimal SumQtyYearStart { get; set; }
        public decimal SumAmtSoldYTD { get; set; }
        public decimal SumAmtSoldLY { get; set; }
        public decimal SumQtySoldYTD { get; set; }
        public decimal SumQtySoldLY { get; set; }
        public decimal SumCOGSYTD { get; set; }
        public decimal SumCOGSLY { get; set; }
        public decimal LastManCost { get; set; }
        /// <summary>
        /// Transaction counts use long, so they hold whole numbers only.
        /// </summary>
        public long SumNumTransYTD { get; set; }
        public Boolean IsAutoBuild { get; set; }
        /// <summary>
        /// Selected is a plain flag with no notice, unlike IsVisible below.
        /// </summary>
        public Boolean Selected { get; set; }

        public long SumNumTransLY { get; set; }

        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string BarCode { get; set; }
        public decimal StandardCost { get; set; }
        public Boolean IsItemNumConvUsed { get; set; }
        public string SellUnit { get; set; }
        public string SellStockUnit { get; set; }
        public decimal SellFromStock { get; set; }
        public string ItemSegment1 { get; set; }
        public string ItemSegment2 { get; set; }
        public string ItemSegment3 { get; set; }
        public string ItemSegment4 { get; set; }
        public string InvNumConv { get; set; }
        public Boolean IsInvSerialType { get; set; }
        public string InvSerialType { get; set; }
        public decimal RepairCharge { get; set; }
        public string BarCode2 { get; set; }
        public string BinCode { get; set; }       
        public Boolean IsVoucherEnabled { get; set; }
        public string VoucherCode { get; set; }
        public decimal DefSaleQty { get; set; }
        public string ExtendedDesc { get; set; }
        public Boolean IsInvExtDescOnSI { get; set; }
        public Boolean IsInvExtDescOnSO { get; set; }
        public Boolean IsInvExtDescOnSQ { get; set; }
        public Boolean IsInvExtDescOnSFHQ { get; set; }
        public Boolean IsInvExtDescOnCR { get; set; }
        public Boolean IsInvExtDescOnPI { get; set; }
        public Boolean IsInvExtDescOnPO { get; set; }
        public Boolean IsInvExtDescOnPQ { get; set; }
        public Boolean IsWebstoreItem { get; set; }
        /// <summary>
        /// Public field starting at true, so items are shown until hidden; the IsVisible property
        /// wraps it and raises the notice.
        /// </summary>
        public Boolean _isVisible = true;
        /// <summary>
        /// The setter raises the IsVisible notice on every assignment, even when the new value
        /// equals the old one.
        /// </summary>
        public Boolean IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        public string DimProCode { get; set; }
        public String RSTTerminalSync { get; set; }
        public int DecimalQuantity { get; set; }
        public string BOMNotes { get; set; }
        public Boolean IsInvExtDescOnBRQ { get; set; }
        public decimal Mass { get; set; }
        public decimal VolumetricWeight { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal Width { get; set; }
        public decimal Height { get; set; }
        public decimal Depth { get; set; }
        public decimal Cube { get; set; }
        public decimal Factor { get; set; }
        public decimal MaxLevel { get; set; }
        public decimal OrderLeadTime { get; set; }
        public decimal SafetyFactorPer { get; set; }
        public decimal DaysSalesinStock { get; set; }
        public decimal MinimumOrderQuantity { get; set; }
        public decimal NewDailySales { get; set; }
        public decimal OldMinLevel { get; set; }
        public decimal MinimumLevel { get; set; }
        public decimal OldMaxLevel { get; set; }
        public decimal EconomicOrderQty { get; set; }
        public Boolean IsInclInvForecastOld { get; set; }
        public Boolean IsInclInvForecast { get; set; }
        public Boolean IsPallet { get; set; }
        public Boolean IsDimProSales { get; set; }
        public Boolean IsDimProPurchases { get; set; }
        /// <summary>
        /// No initializer, so ImgData is null until assigned.
        /// </summary>
        public byte[] ImgData { get; set; }
        /// <summary>
        /// TotalRows and TotalPages carry list-level totals on an item row; they do not describe
        /// the item itself.
        /// </summary>
        public int TotalRows { get; set; }
        public int TotalPages { get; set; }
        public bool IsSerialDimensionExist { get; set; }
        /// <summary>
        /// Public backing field; writing to it directly skips the Location change notice.
        /// </summary>
        public string _location;
        /// <summary>
        /// Each set raises the Location notice. defLocation and OldLocation are separate plain
        /// strings that do not follow it.
        /// </summary>
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }
        /// <summary>
        /// Child items of this item; no initializer, so it can be null.
        /// </summary>
        public List<InventoryEntity> InventoryEntityList { get; set; }
        public string defLocation { get; set; }

        public string WCCode { get; set; }
        /// <summary>
        /// These backing fields are public; setting them directly bypasses the change notices their
        /// properties raise.
        /// </summary>
        public decimal _manufactureQty;
        /// <summary>
        /// Each setter stores first and then raises its notice, so a listener reading the property
        /// inside the notice sees the new value.
        /// </summary>
        public decimal ManufactureQty
        {
            get { return _manufactureQty; }
            set { _manufactureQty = value; OnPropertyChanged("ManufactureQty"); }
        }

        public decimal _manufactureValue;
        public decimal ManufactureValue
        {
            get { return _manufactureValue; }
            set { _manufactureValue = value; OnPropertyChanged("ManufactureValue"); }
        }

        public decimal _manufacture;
        public decimal Manufacture
        {
            get { return _manufacture; }
            set { _manufacture = value; OnPropertyChanged("Manufacture"); }
        }
        /// <summary>
        /// For Check Journaly Type For Manufacture
        /// </summary>
        private Boolean _isJournalType = false;     
        /// <summary>
        /// OldLocation and OldQty are plain properties. Nothing in this class copies Location or a
        /// quantity into them.
        /// </summary>
        public string OldLocation { get; set; }
        public decimal OldQty { get; set; }

        public string Bin { get; set; }

        public long BinId { get; set; }

        public decimal ReverseQty { get; set; }
        public string SerialLot { get; set; }
        public string HSCode { get; set; }
        public string HSDescription { get; set; }
        public string URACode { get; set; }
        public string KenyaItemCode { get; set; }
        public string KenyaItemCodeCounter { get; set; }
        public string KenyaItemClassificationName { get; set; }

        public string KenyaCountryCode { get; set; }
        public string CommodityCode { get; set; }

        public String strZmbItemCode { get; set; }
        public String strZmbClsName { get; set; }
        public String strZmbClsCode { get; set; }
        public String strZambiaInvCountryOriginCode { get; set; }
        public int   intZambiaItemType { get; set; }
        /// <summary>
        /// UserData, like the other lists here, has no initializer, so code must check for null
        /// before adding to it.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

        private long _id;
        /// <summary>
        /// ID, Desc and Unit pass their own names as string literals, so renaming one of these
        /// properties means updating its literal too.
        /// </summary>
        public long ID
        {
            get { return _id; }
            set { _id = value; OnPropertyChanged("ID"); }
        }

        private string _desc;
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; OnPropertyChanged("Desc"); }
        }


        /// <summary>
        /// Assigned nowhere in this class and exposed by no property.
        /// </summary>
        private string _category;


        private string _unit;
        public string Unit
        {
            get { return _unit; }
            set { _unit = value; OnPropertyChanged("Unit"); }
        }

        private int _budgetFrequency;
        public int BudgetFrequency
        {
            get { return _budgetFrequency; }
            set { _budgetFrequency = value; OnPropertyChanged("BudgetFrequency"); }
        }

        private decimal _budgetQty;
        public decimal BudgetQty
        {
            get { return _budgetQty; }
            set { _budgetQty = value; OnPropertyChanged("BudgetQty"); }
        }

        /// <summary>
        /// The field name differs from the property name BudgetFreq, which matches its element
        /// type. The notice uses the property name, not the field name.
        /// </summary>
        private List<BudgetFreq> _budgetFreqText;
        public List<BudgetFreq> BudgetFreq
        {
            get { return _budgetFreqText; }
            set { _budgetFreqText = value; OnPropertyChanged("BudgetFreq"); }
        }

        private BudgetFreq _selectedBudgetFreqText;
        /// <summary>
        /// SelectedBudgetFreqText is a separate reference. Setting BudgetFreq neither clears it nor
        /// checks that it belongs to the new list.
        /// </summary>
        public BudgetFreq SelectedBudgetFreqText
        {
            get { return _selectedBudgetFreqText; }
            set { _selectedBudgetFreqText = value; OnPropertyChanged("SelectedBudgetFreqText"); }
        }
        /// <summary>
        /// TotalCount is a plain int, separate from TotalRows and TotalPages, and nothing here
        /// keeps the three in step.
        /// </summary>
        public int TotalCount { get; set; }

        public string ImagePath { get; set; }
        public bool SyncInventoryImages { get; set; }
        public List<string> ProductImagesPath { get; set; }
        /// <summary>
        /// Nullable, so an unset image id is null rather than 0.
        /// </summary>
        public int? ImageId { get; set; }

        public bool IsTaxExempted { get; set; }
        public List<WebstoreAttributeEntity> ParentAttributes { get; set; }
        public string POSDesc { get; set; }
        public List<RelatedItemEntity> RelatedItems { get; set; }
        public Boolean IsOverrideTax { get; set; }
        public String OverridingTaxCode { get; set; }
         public List<InvItemDescriptionBuilderEntity> InvDescriptionList { get; set; }

         /// <summary>
         /// Unlike the wrapped properties around it, IsJournalType raises no notice when set; it
         /// only reads and writes _isJournalType.
         /// </summary>
         public Boolean IsJournalType
        {
            get { return _isJournalType; }
            set { _isJournalType = value; }
        }     
        public decimal MovingAvgCost { get; set; }
        private string _billingMethods;
        /// <summary>
        /// BillingMethods is held as one string and raises its notice on every set.
        /// </summary>
        public string BillingMethods
        {
            get { return _billingMethods; }
            set { _billingMethods = value; OnPropertyChanged("BillingMethods"); }
        }
        /// <summary>
        /// Public fields rather than properties, so they raise no notice and property-only binding
        /// skips them.
        /// </summary>
        public string ItemCode;
        public string ItemDescription;
        public decimal Quantity;
        public string TaxCode { get; set; }
        private string _minCharge;
        /// <summary>
        /// MinCharge is a string, not a decimal, so any arithmetic on it needs parsing first, and
        /// an empty or null value must be handled.
        /// </summary>
        public string MinCharge
        {
            get { return _minCharge; }
            set { _minCharge = value; OnPropertyChanged("MinCharge"); }
        }
        public int RowID { get; set; }
        /// <summary>
        /// Set by PartNumber as well as directly; a later PartNumber assignment overwrites a manual
        /// value.
        /// </summary>
        private bool _isEditingAllow;
        public bool IsEditingAllow
        {
            get { return _isEditingAllow; }
            set { _isEditingAllow = value; OnPropertyChanged("IsEditingAllow"); }
        }

        public Boolean IsTrackExpiryDate { get; set; }
        #region Inventory(Item)Price List
        /// <summary>
        /// These price list members hold one price row's values on the item itself. Selling and
        /// CashPrice are independent, so setting one does not change the other.
        /// </summary>
        public string CustVendID { get; set; }
        public string Pricelist { get; set; }
        public decimal Selling { get; set; }
        /// <summary>
        /// Distinct from IsInclInvForecast; here it holds the item shipping detail flag.
        /// </summary>
        public bool InclInvForecast { get; set; }  // For Item shipping detail is boolean value
        public bool IsMethod { get; set; }
        /// <summary>
        /// Nullable so a missing cash price differs from a price of zero.
        /// </summary>
        public decimal? CashPrice { get; set; }
        public bool IsStockUnit { get; set; }
        /// <summary>
        /// uidPriceBasedID is a non-nullable Guid, so until assigned it holds Guid.Empty.
        /// </summary>
        public Guid uidPriceBasedID { get; set; }
        public string FromUnit { get; set; }
        #endregion

        #region Kit
        /// <summary>
        /// Kit members are plain auto-properties; numbers start at 0 and flags at false until
        /// loaded.
        /// </summary>
        public int LineNumber { get; set; }
        public string BOMNumber { get; set; }
        public int MaxNumber { get; set; }
        public bool IsSuperseded { get; set; }
        public bool IsAutoBuildSameLoc { get; set; }
        /// <summary>
        /// TransferOrder and GoodsInTransit are decimal quantities, so fractional amounts are kept
        /// exactly.
        /// </summary>
        public decimal TransferOrder { get; set; }
        public decimal GoodsInTransit { get; set; }
        public bool IsAllowAdjustKitCompOnDoc { get; set; }
        public bool IsPrintComp { get; set; }
        public bool IsSumComp { get; set; }
        public bool IsDefaultUOM { get; set; }
        #endregion

        #region Uom
        public decimal Density { get; set; }
        #endregion

        #region Super Session Inventory Item
        /// <summary>
        /// SupersededBy and SupersededDescription are independent strings. Nothing here keeps them
        /// consistent with IsSuperseded or Supersessiondate.
        /// </summary>
        public string SupersededBy { get; set; }
        public string SupersededDescription { get; set; }
        /// <summary>
        /// Null when the item has not been superseded.
        /// </summary>
        public DateTime? Supersessiondate { get; set; }
        #endregion

        #region Live Sell KIT
        /// <summary>
        /// CycleBillingSelling is a plain decimal with no notice, starting at 0.
        /// </summary>
        public decimal CycleBillingSelling { get; set; }
        #endregion
        /// <summary>
        /// Public backing field; assign through DisplayValue so bound views refresh.
        /// </summary>
        public string _displayValue;
        public string DisplayValue
        {
            get { return _displayValue; }
            set
            {
                _displayValue = value;
                OnPropertyChanged("DisplayValue");
            }
        }
    }
}
