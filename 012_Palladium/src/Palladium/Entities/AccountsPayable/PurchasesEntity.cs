/*
 * Holds one line of a purchase document as a mutable row object derived from BaseEntity. Core row
 * fields are backed by private fields, and their setters call the inherited OnPropertyChanged with
 * the property's own name, so bound views see each assignment. These include part, location,
 * quantities, unit, price, discount, margin, tax, amount, type, serial data, salesperson, bin and
 * PO number. The many auto-properties carry source-document links, costing, weight, upsell, cash
 * and journal data, but they raise no change notification. The class performs no calculation, so
 * callers must keep amounts, tax and quantities consistent themselves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesEntity : BaseEntity
    {

        /// <summary>
        /// _lineNumber starts at 0 and _partNumber at an empty string, so a new row reports
        /// LineNumber 0 and a non-null PartNumber until a caller assigns them.
        /// </summary>
        private int _lineNumber;
        private string _partNumber = string.Empty;
        public int LineNumber
        {
            get
            {
                return _lineNumber;
            }
            set
            {
                _lineNumber = value;
                // The setter calls OnPropertyChanged on every assignment without comparing old and
                // new values, so assigning the same number again still signals listeners.
                OnPropertyChanged("LineNumber");
            }
        }
        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
            set
            {
                // Assigning null here replaces the empty-string default, so PartNumber can still
                // be null after construction if a caller sets it that way.
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }

        private string _location;
        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }
        private string _description;
        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        private decimal _qty;
        /// <summary>
        /// Qty and RemainingQty are stored separately, and nothing in this class keeps RemainingQty
        /// at or below Qty, so any relation between them is maintained by the code that sets them.
        /// </summary>
        public decimal Qty
        {
            get
            {
                return _qty;
            }
            set
            {
                _qty = value;
                OnPropertyChanged("Qty");
            }
        }

        /// <summary>
        /// Backing field for RemainingQty; its name differs from the property, so trace assignments
        /// through RemainingQty rather than by the field name.
        /// </summary>
        private decimal _openQty;
        public decimal RemainingQty
        {
            get
            {
                return _openQty;
            }
            // Change notification is raised under the property name "RemainingQty".
            // Listeners that filter by property name must use "RemainingQty" to see this value change.
            set
            {
                _openQty = value;
                OnPropertyChanged("RemainingQty");
            }
        }

        private string _unit;
        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
                OnPropertyChanged("Unit");
            }
        }

        private decimal _amount;
        /// <summary>
        /// Backs Type; as a byte it can only hold values from 0 to 255, so a wider integer code
        /// must be cast before it is assigned.
        /// </summary>
        private byte _type;
        private decimal _discountPercentage;
        private decimal _marginPercentage;
        private decimal _price;
        private string _taxCode;
        private decimal _tax;

        private decimal _quotedQty;
        private decimal _jobQty;
        private decimal _invoicedQty;
        private decimal _usedQty;

        private bool _isNewInConvert = true;
        private bool _isNewInAdjust = true;

        private string _typeDesc;

        /// <summary>
        /// _extended starts as an empty string, so Extended reads as "" rather than null on a new
        /// row until a caller assigns something else.
        /// </summary>
        private string _extended = string.Empty;

        private bool _isVisibleUsedQtyTooltip;

        private object _binId;
        private string _binLocation;
        private string _binCode;

        private int _rowId;
        private decimal _oldQty;
        private string _oldLocation;

        private bool _isDAToSI;
        private string _salesDecimalQty;
        private decimal _lPPBuyUnit;
        /// <summary>
        /// _isVisible defaults to true, so every new row is shown until a caller sets IsVisible to
        /// false.
        /// </summary>
        private bool _isVisible = true;

        /// <summary>
        /// Provide Upsell Item Guid 
        /// </summary>
        private System.Guid _upsellItemGuid;

        /// <summary>
        /// Price, DiscountPercentage, MarginPercentage, Tax and Amount are independent stored
        /// values. Setting Price does not recompute Amount or Tax, so the caller must assign each
        /// one, and each assignment raises its own notification.
        /// </summary>
        public decimal Price
        {
            get
            {
                return _price;
            }
            set
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }
        public decimal DiscountPercentage
        {
            get
            {
                return _discountPercentage;
            }
            set
            {
                _discountPercentage = value;
                OnPropertyChanged("DiscountPercentage");
            }
        }
        public decimal MarginPercentage
        {
            get
            {
                return _marginPercentage;
            }
            set
            {
                _marginPercentage = value;
                OnPropertyChanged("MarginPercentage");
            }
        }
        /// <summary>
        /// Changing TaxCode does not update Tax or TaxObject; the code is just a string, and the
        /// matching rate or amount must be set separately.
        /// </summary>
        public string TaxCode
        {
            get
            {
                return _taxCode;
            }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }

        public decimal Tax
        {
            get
            {
                return _tax;
            }
            set
            {
                _tax = value;
                OnPropertyChanged("Tax");
            }
        }
        public decimal Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }

        /// <summary>
        /// Typed as object, so readers must cast it to whatever type the caller stored. As an
        /// auto-property, assigning it raises no change notification.
        /// </summary>
        public object TaxObject { get; set; }
        public byte Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }
        /// <summary>
        /// From here most members are auto-properties: they store values without calling
        /// OnPropertyChanged, so a view bound to one of them keeps showing the old value until
        /// something else refreshes it.
        /// </summary>
        public bool IsAllowChngPrice { get; set; }
        public decimal SellQty { get; set; }
        /// <summary>
        /// Inv1 to Inv6 and Line1 to Line12 are fixed numbered string slots that start as null.
        /// Nothing here validates or limits their content.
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
        public decimal OrigPOStockQty { get; set; }

        private string _serialOrLot;
        public string SerialOrLot
        {
            get
            {
                return _serialOrLot;
            }
            set
            {
                _serialOrLot = value;
                OnPropertyChanged("SerialOrLot");
            }
        }

        private bool _isInventorySerial;
        public bool IsInventorySerial
        {
            get
            {
                return _isInventorySerial;
            }
            set
            {
                _isInventorySerial = value;
                OnPropertyChanged("IsInventorySerial");
            }
        }

        private bool _isMethod;
        public bool IsMethod
        {
            get
            {
                return _isMethod;
            }
            set
            {
                _isMethod = value;
                OnPropertyChanged("IsMethod");
            }
        }

        /// <summary>
        /// OrigPrice, OrigDiscountPercent and OrigQtyRemain are not linked to Price,
        /// DiscountPercentage or RemainingQty. They change only when assigned directly, so they
        /// keep their values while the live fields are edited.
        /// </summary>
        public decimal OrigPrice { get; set; }
        public decimal OrigDiscountPercent { get; set; }
        public decimal SellFromStock { get; set; }
        /// <summary>
        /// RemainOnPOStockQty is nullable, so null is distinct from zero, and readers must check
        /// HasValue before using it.
        /// </summary>
        public decimal? RemainOnPOStockQty { get; set; }
        public decimal Cost { get; set; }
        public decimal OrigQtyRemain { get; set; }
        public bool IsCancelItemOrder { get; set; }
        public decimal ImageCount { get; set; }

        private string _salesPerson;
        public string SalesPerson
        {
            get
            {
                return _salesPerson;
            }
            set
            {
                _salesPerson = value;
                OnPropertyChanged("SalesPerson");
            }
        }
        public bool IsVoucherEnabled { get; set; }
        public object VoucherCode { get; set; }
        public string DimensionProfile { get; set; }
        public bool IsCostPriceDefault { get; set; }
        public bool IsCostPriceOverride { get; set; }
        public decimal CostPriceValue { get; set; }
        public decimal CostPriceTotal { get; set; }
        public decimal SOQty { get; set; }
        public decimal SOQtyRemain { get; set; }
        public string Extended
        {
            get
            {
                return _extended;
            }
            set
            {
                _extended = value;
                OnPropertyChanged("Extended");
            }
        }      

        /// <summary>
        /// Assigning SalesPerson does not copy the old value into PreviousSalesperson, so a caller
        /// that needs the earlier name must store it here before overwriting SalesPerson.
        /// </summary>
        public string PreviousSalesperson 
        { 
            get; 
            set; 
        }
        public bool IsSOToSI { get; set; }
        public bool IsSQToSI { get; set; }
        public string SODocNum { get; set; }
        public string SOCustName { get; set; }
        /// <summary>
        /// SODocItemLineNo, PJDocItemLineNo and GRVDocItemLineNo are nullable ints, so a row can
        /// hold no line number for a linked document; null and 0 are different values.
        /// </summary>
        public int? SODocItemLineNo { get; set; }
        public string SQDocNum { get; set; }
        public bool IsMarginOverride { get; set; }
        /// <summary>
        /// Guid members such as DimensionGUID and TransactionFieldGUID default to Guid.Empty, not
        /// null, so a check for an unset value must compare against Guid.Empty.
        /// </summary>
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
        /// UserData starts as null, so code that adds serial-number entries must create the list
        /// first.
        /// </summary>
        public List<SerialNumberEntity> UserData { get; set; }
        public string REName { get; set; }
        public Guid TransactionFieldGUID { get; set; }

        /// <summary>
        /// Output payload to indiicate whether current row is child item based on container item
        /// </summary>
        public Guid? ContainerItemGUID { get; set; }
        /// <summary>
        /// Output payload to indiicate embedded item type is appliable
        /// </summary>
        public bool IsApplyEmbeddedTypeQuantity { get; set; }

        public string Stage { get; set; }

        /// <summary>
        /// Provide Upsell Item Guid 
        /// </summary>
        public System.Guid UpsellItemGUID
        {
            get
            {
                return _upsellItemGuid;
            }
            set
            {
                // _upsellItemGuid defaults to Guid.Empty and is notified under "UpsellItemGUID".
                // Unlike ContainerItemGUID, this value is not nullable.
                _upsellItemGuid = value;
                OnPropertyChanged("UpsellItemGUID");
            }
        }

        public bool IsApplyDiscountRow { get; set; }
        /// <summary>
        /// CashPrice is nullable while CashAmount is not, so an unset cash price reads as null but
        /// an unset cash amount reads as 0. IsCashPrice and IsCashAmountApplied are separate flags
        /// that are not tied to either value.
        /// </summary>
        public decimal? CashPrice { get; set; }
        public decimal CashAmount { get; set; }
        public bool IsCashAmountApplied { get; set; }
        public bool IsCashPrice { get; set; }
        public decimal AmountIncTax { get; set; }
        public string OrigDocID { get; set; }
        /// <summary>
        /// To identify data is from document purchase invoice or not.
        /// </summary>
        public bool IsFromInvoice { get; set; }
        /// <summary>
        /// The field used for 7.5.0 (PO,UV,BackOrder) to identify which field has breakdown.
        /// </summary>
        public object BinId
        {
            get
            {
                return _binId;
            }
            set
            {
                // BinId is typed object, so any identifier type can be stored and readers must
                // cast it. BinLocation and BinCode are separate strings and are not derived from
                // it.
                _binId = value;
                OnPropertyChanged("BinId");
            }
        }
        public string BinLocation
        {
            get
            {
                return _binLocation;
            }
            set
            {
                _binLocation = value;
                OnPropertyChanged("BinLocation");
            }
        }
        public string BinCode
        {
            get
            {
                return _binCode;
            }
            set
            {
                _binCode = value;
                OnPropertyChanged("BinCode");
            }
        }
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }
        /// <summary>
        /// Backed by _poDocNo, which is declared at the end of the class. Field order does not
        /// matter in C#, so the getter and setter use it like any other field, notifying under
        /// "PODocNo".
        /// </summary>
        public string PODocNo
        {
            get
            {
                return _poDocNo;
            }
            set
            {
                _poDocNo = value;
                OnPropertyChanged("PODocNo");
            }
        }
        public decimal BuyToStock { get; set; }
        public decimal LPPBuyUnit { get; set; }
        public decimal FixedCost { get; set; }
        public bool IsUseLPP { get; set; }
        /// <summary>
        /// RowId, OldQty and OldLocation are auto-properties with their own hidden storage,
        /// separate from the private _rowId, _oldQty and _oldLocation fields declared above.
        /// Assigning one never changes the other.
        /// </summary>
        public int RowId { get; set; }
        public string Bin { get; set; }
        public decimal OldQty { get; set; }
        public decimal BuyQty { get; set; }
        public string POVendName { get; set; }
        public string OldLocation { get; set; }
        public string Reason { get; set; }
        /// <summary>
        /// imgTaxObj holds raw bytes and is stored independently of TaxObject; assigning one does
        /// not update the other.
        /// </summary>
        public byte[] imgTaxObj { get; set; }
        /// <summary>
        /// TransactionDate is a non-nullable DateTime, so a row whose date was never assigned reads
        /// as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TransactionDate { get; set; }
        public string DocumentNumber { get; set; }
        public string UserName { get; set; }
        public string ItemCategory { get; set; }
        public string AccountSet { get; set; }
        public string ItemType { get; set; }
        public long JourID { get; set; }
        public string ProcessJobDocID { get; set; }
        public int? PJDocItemLineNo { get; set; }
        public int? GRVDocItemLineNo { get; set; }
        private string _poDocNo;
    }
}
