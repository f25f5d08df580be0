/*
 * Models one line of a sales document grid. It holds the item and location, quantities, unit,
 * price, discount and margin, tax, amount, serial or lot, bin and salesperson, plus many flags and
 * references that tie the line to quotes, orders, deliveries, goods received and requisitions.
 * Properties with private fields call OnPropertyChanged with their own name after storing the
 * value; the rest are auto-properties and raise no notification. Nothing here derives one value
 * from another, so Amount, Tax and the cost figures are set by callers, who must keep them
 * consistent with Qty, Price and DiscountPercentage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Palladium.Entities
{
    public class SalesEntity : BaseEntity
    {
        /// <summary>
        /// LineNumber, RowId, DocLineNumber, SOLineNo, DALineNo and GRVLineNo are separate values,
        /// and setting one leaves the others unchanged.
        /// </summary>
        private int _lineNumber;
        public int LineNumber
        {
            get { return _lineNumber; }
            set { _lineNumber = value;
            OnPropertyChanged("LineNumber");
            }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so a fresh line's Number is never null
        /// unless a caller assigns null.
        /// </summary>
        private string _number = string.Empty;
        public string Number
        {
            get { return _number; }
            set { _number = value;
            OnPropertyChanged("Number");
            }
        }
       
        private string _location;
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }
        private string _description;
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }

        /// <summary>
        /// Qty, OpenQty, SellQty, StockQty, SOQty and the other quantity members are independent,
        /// and nothing here keeps them in step.
        /// </summary>
        private decimal _qty;
        public decimal Qty
        {
            get { return _qty; }
            set
            {
                _qty = value;
                OnPropertyChanged("Qty");
            }
        }

        private decimal _openQty;
        public decimal OpenQty
        {
            get { return _openQty; }
            set
            {
                _openQty = value;
                OnPropertyChanged("OpenQty");
            }
        }

        private string _unit;

        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;
                OnPropertyChanged("Unit");
            }
        }

        /// <summary>
        /// Price is not linked to Amount. For example, setting Qty to 2 and Price to 10 leaves
        /// Amount unchanged until a caller sets it to 20.
        /// </summary>
        private decimal _price;

        public decimal Price
        {
            get { return _price; }
            set
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }
                
        /// <summary>
        /// No range check is applied, so any decimal value is accepted. Discount further down is a
        /// separate value that is not derived from this percentage.
        /// </summary>
        private decimal _discountPercentage;

        public decimal DiscountPercentage
        {
            get { return _discountPercentage; }
            set
            {
                _discountPercentage = value;
                OnPropertyChanged("DiscountPercentage");
            }
        }


        private decimal _marginPercentage;

        public decimal MarginPercentage
        {
            get { return _marginPercentage; }
            set
            {
                _marginPercentage = value;
                OnPropertyChanged("MarginPercentage");
            }
        }
        private string _taxCode;

        public string TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }
        private decimal _tax;

        public decimal Tax
        {
            get { return _tax; }
            set
            {
                _tax = value;
                OnPropertyChanged("Tax");
            }
        }
        private decimal _amount;

        public decimal Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// The tax data is typed as object here and as a byte array in TaxObjectByte. The two are
        /// independent, and setting one does not fill in the other.
        /// </summary>
        public object TaxObject { get; set; }

        /// <summary>
        /// Type is a byte, so it holds 0 to 255. TypeDesc below is separate text and is not derived
        /// from it.
        /// </summary>
        private byte _type;

        public byte Type
        {
            get { return _type; }
            set {
                _type = value;
                OnPropertyChanged("Type");
            }
        }
        /// <summary>
        /// IsAllowChngPrice and the auto-properties that follow raise no change notification when
        /// set.
        /// </summary>
        public bool IsAllowChngPrice { get; set; }

        public decimal SellQty { get; set; }

        /// <summary>
        /// Inv1 to Inv6 and Line1 to Line12 are eighteen independent text slots with no value
        /// checks.
        /// </summary>
        public string Inv1 { get; set; }

        public string Inv2 { get; set; }

        public string Inv3 { get; set; }

        public string Inv4 { get; set; }

        public string Inv5 { get; set; }

        public string Inv6 { get; set; }

        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public string Line3 { get; set; }

        public string Line4 { get; set; }

        public string Line5 { get; set; }

        public string Line6 { get; set; }

        public string Line7 { get; set; }

        public string Line8 { get; set; }

        public string Line9 { get; set; }

        public string Line10 { get; set; }

        public string Line11 { get; set; }

        public string Line12 { get; set; }

        public decimal Discount { get; set; }

        public bool IsDiscountTAX { get; set; }

        public string ProjectName { get; set; }

        public decimal StockQty { get; set; }

        public string StockUnit { get; set; }

        public decimal OrigSOQtyStock { get; set; }

        private string _serialOrLot;

        public string SerialOrLot
        {
            get { return _serialOrLot; }
            set { 
                _serialOrLot = value;
                OnPropertyChanged("SerialOrLot");
            }
        }

        private bool _isInventorySerial;

        public bool IsInventorySerial
        {
            get { return _isInventorySerial; }
            set
            {
                _isInventorySerial = value;
                OnPropertyChanged("IsInventorySerial");
            }
        }

        private bool _isMethod;

        public bool IsMethod
        {
            get { return _isMethod; }
            set
            {
                _isMethod = value;
                OnPropertyChanged("IsMethod");
            }
        }

        /// <summary>
        /// OrigPrice and OrigDiscountPercent are not updated when Price or DiscountPercentage
        /// change, so they keep whatever a caller last stored.
        /// </summary>
        public decimal OrigPrice { get; set; }

        public decimal OrigDiscountPercent { get; set; }

        public decimal SellFromStock { get; set; }

        public decimal RemainOnSO { get; set; }

        public decimal Cost { get; set; }

        public decimal OrigQtyRemain { get; set; }

        public bool IsCancelItemOrder { get; set; }

        public decimal ImageCount { get; set; }

        private string _salesPerson;
        public string SalesPerson
        {
            get { return _salesPerson; }
            set
            {
                _salesPerson = value;
                OnPropertyChanged("SalesPerson");
            }
        }

        public bool IsVoucherEnabled { get; set; }

        /// <summary>
        /// VoucherCode is typed as object, so readers must cast it to its actual type.
        /// </summary>
        public object VoucherCode { get; set; }

        public string DimensionProfile { get; set; }

        public bool IsCostPriceDefault { get; set; }

        public bool IsCostPriceOverride { get; set; }

        public decimal CostPriceValue { get; set; }

        public decimal CostPriceTotal { get; set; }

        public decimal SOQty { get; set; }

        public decimal SOQtyRemain { get; set; }

        /// <summary>
        /// Starts as an empty string, so a fresh line's Extended text is never null unless set to
        /// null.
        /// </summary>
        private string _extended = String.Empty;

        public string Extended
        {
            get { return _extended; }
            set
            {
                _extended = value;
                OnPropertyChanged("Extended");
            }
        }

        /// <summary>
        /// PreviousSalesperson is not updated when SalesPerson is set; a caller must copy the old
        /// value across itself.
        /// </summary>
        public string PreviousSalesperson { get; set; }

        public bool IsSOToSI { get; set; }

        public bool IsSQToSI { get; set; }

        public string SODocNum { get; set; }

        public string SQDocNum { get; set; }

        public bool IsMarginOverride { get; set; }

        public Guid DimensionGUID { get; set; }

        public decimal ItemWeight { get; set; }

        public decimal VolumetricWeight { get; set; }

        public string UnitOfMeasureWeight { get; set; }

        public bool IsContainerItem { get; set; }

        public bool IsUpsellItem { get; set; }

        public bool IsUpsellItemLaunched { get; set; }

        public bool IsCostDel { get; set; }

        public int BillingMethod { get; set; }

        public bool IsSerialDimension { get; set; }

        /// <summary>
        /// UserData is null until assigned, and UserDataFromRequisition further down is a separate
        /// list.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }

        public string REName { get; set; }

        public Guid TransactionFieldGUID { get; set; }

        /// <summary>
        /// ContainerItemGUID is nullable, unlike DimensionGUID and TransactionFieldGUID, so an
        /// absent value reads as null.
        /// </summary>
        public Guid? ContainerItemGUID { get; set; }

        public bool IsApplyEmbeddedTypeQuantity { get; set; }

        public string Stage { get; set; }

        public bool IsApplyDiscountRow { get; set; }

        /// <summary>
        /// CashPrice is nullable, so no cash price (null) stays distinct from a cash price of zero;
        /// CashAmount is not nullable and defaults to 0.
        /// </summary>
        public decimal? CashPrice { get; set; }

        public decimal CashAmount { get; set; }

        public bool IsCashAmountApplied { get; set; }

        public bool IsCashPrice { get; set; }

        public decimal AmountIncTax { get; set; }

        public string OrigDocID { get; set; }

        public bool IsFromInvoice { get; set; }

        public bool IsUseMTV { get; set; }

        public decimal MinTaxAmount { get; set; }

        public int DocLineNumber { get; set; }

        public string HSCode { get; set; }

        public string HSDesc { get; set; }

        public bool IsPriceTaxInclusive { get; set; }

        /// <summary>
        /// Defaults to true, so a newly built line is visible until set otherwise.
        /// </summary>
        private bool _isVisible = true;

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        private decimal _quotedQty;

        public decimal QuotedQty
        {
            get { return _quotedQty; }
            set
            {
                _quotedQty = value;
                OnPropertyChanged("QuotedQty");
            }
        }

        private decimal _jobQty;

        public decimal JobQty
        {
            get { return _jobQty; }
            set
            {
                _jobQty = value;
                OnPropertyChanged("JobQty");
            }
        }

        private decimal _invoicedQty;

        public decimal InvoicedQty
        {
            get { return _invoicedQty; }
            set
            {
                _invoicedQty = value;
                OnPropertyChanged("InvoicedQty");
            }
        }

        /// <summary>
        /// IsNewInConvert and IsNewInAdjust both start true on every new instance until a caller
        /// clears them.
        /// </summary>
        private bool _isNewInConvert = true;

        public bool IsNewInConvert
        {
            get { return _isNewInConvert; }
            set
            {
                _isNewInConvert = value;
                OnPropertyChanged("IsNewInConvert");
            }
        }

        private string _typeDesc;

        public string TypeDesc
        {
            get { return _typeDesc; }
            set
            {
                _typeDesc = value;
                OnPropertyChanged("TypeDesc");
            }
        }

        private bool _isNewInAdjust = true;

        public bool IsNewInAdjust
        {
            get { return _isNewInAdjust; }
            set
            {
                _isNewInAdjust = value;
                OnPropertyChanged("IsNewInAdjust");
            }
        }

        public long ProcessDocDTID { get; set; }

        /// <summary>
        /// UsedQty notifies on change, but AmountForUsedQty and QtyFromReqvisition do not.
        /// </summary>
        private decimal _usedQty;

        public decimal UsedQty
        {
            get { return _usedQty; }
            set {
                _usedQty = value;
                OnPropertyChanged("UsedQty");
            }
        }

        public decimal AmountForUsedQty { get; set; }

        public decimal QtyFromReqvisition { get; set; }

        private bool _isVisibleUsedQtyTooltip;

        public bool IsVisibleUsedQtyTooltip
        {
            get { return _isVisibleUsedQtyTooltip; }
            set { 
                _isVisibleUsedQtyTooltip = value;
                OnPropertyChanged("IsVisibleUsedQtyTooltip");
            }
        }

        /// <summary>
        /// BinId is typed as object, so readers must cast it. BinLocation and BinCode are separate
        /// strings not derived from it.
        /// </summary>
        private object _binId;

        public object BinId
        {
            get { return _binId; }
            set { 
                _binId = value;
                OnPropertyChanged("BinId");
            }
        }

        private string _binLocation;

        public string BinLocation
        {
            get { return _binLocation; }
            set { 
                _binLocation = value;
                OnPropertyChanged("BinLocation");
            }
        }

        private string _binCode;
        public string BinCode
        {
            get { return _binCode; }
            set { 
                _binCode = value; 
                OnPropertyChanged("BinCode");
            }
        }

        private int _rowId;

        public int RowId
        {
            get { return _rowId; }
            set { _rowId = value;
            OnPropertyChanged("RowId");
            }
        }

        /// <summary>
        /// OldQty and OldLocation are not filled in automatically when Qty or Location change; a
        /// caller must store the earlier value before overwriting.
        /// </summary>
        private decimal _oldQty;

        public decimal OldQty
        {
            get { return _oldQty; }
            set { 
                _oldQty = value;
                OnPropertyChanged("OldQty");
            }
        }

        private string _oldLocation;

        public string OldLocation
        {
            get { return _oldLocation; }
            set { 
                _oldLocation = value;
                OnPropertyChanged("OldLocation");
            }
        }

        private Guid _upsellItemGuid;

        public Guid UpsellItemGuid
        {
            get { return _upsellItemGuid; }
            set { _upsellItemGuid = value;
            OnPropertyChanged("UpsellItemGuid");
            }
        }

        private bool _isDAToSI;

        public bool IsDAToSI
        {
            get { return _isDAToSI; }
            set { _isDAToSI = value;
            OnPropertyChanged("IsDAToSI");
            }
        }

        private string _dADocNum;

        public string DADocNum
        {
            get { return _dADocNum; }
            set { 
                _dADocNum = value;
                OnPropertyChanged("DADocNum");
            }
        }

        public byte[] TaxObjectByte { get; set; }

        public string ExistingProcessJobNumber { get; set; }

        public List<SerialNumberEntity> UserDataFromRequisition { get; set; }

        public bool IsDeletedRow { get; set; }

        public bool AllowEditing { get; set; }

        private string _salesDecimalQty;

        public string SalesDecimalQty
        {
            get { return _salesDecimalQty; }
            set
            {
                _salesDecimalQty = value;
                OnPropertyChanged("SalesDecimalQty");
            }
        }

        public bool IsAutoBuild { get; set; }

        /// <summary>
        /// DALineNo and GRVLineNo are nullable, so an absent line reads as null, while SOLineNo is
        /// an int that defaults to 0.
        /// </summary>
        public int? DALineNo { get; set; }

        public bool IsFromGRV { get; set; }

        public string GRVDocNum { get; set; }

        public int? GRVLineNo { get; set; }

        public int SOLineNo { get; set; }

        /// <summary>
        /// DateTime.Now is evaluated as each instance is constructed, so a new line holds its local
        /// creation time until a caller overwrites it.
        /// </summary>
        private DateTime _timeStamp = DateTime.Now;

        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set
            {
                _timeStamp = value;
                OnPropertyChanged("TimeStamp");
            }
        }

        private string _usedQtyColumnTooltip;

        public string UsedQtyColumnTooltip
        {
            get { return _usedQtyColumnTooltip; }
            set
            {
                _usedQtyColumnTooltip = value;
                OnPropertyChanged("UsedQtyColumnTooltip");
            }
        }

    }
}
