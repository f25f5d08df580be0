/*
 * Models one editable document line on a BaseEntity subclass. Fourteen properties store into a
 * private backing field and then pass their own name to the inherited OnPropertyChanged. The many
 * auto-properties further down make no such call, so changing one of them gives no notification.
 * No setter computes anything: Qty, Price, DiscountPercentage, Tax and Amount are independent, so
 * editing one leaves the others as they were.
 */
using System;
using System.Collections.Generic;

namespace Palladium.Entities
{
    public class WorkshopJobsEntity:BaseEntity
    {
        /// <summary>
        /// Each notifying setter stores first and notifies second, so a listener reading the
        /// property during the call sees the new value. There is no equality check, so assigning
        /// the same value still notifies.
        /// </summary>
        private int _lineNumber;
        public int LineNumber
        {
            get { return _lineNumber; }
            set
            {
                _lineNumber = value;
                OnPropertyChanged("LineNumber");
            }
        }
        /// <summary>
        /// _location is declared ahead of _number but backs Location; field order has no effect in
        /// C#.
        /// </summary>
        private string _location;
        private string _number;
        public string Number { get 
            {
                return _number;
            } 
            set 
            {
                _number = value;
                OnPropertyChanged("Number");
            }
        }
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
        /// <summary>
        /// The explicit = 0 matches decimal's default, so a new line starts at zero.
        /// </summary>
        private decimal _qty = 0;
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
        private decimal _openQty = 0;
        public decimal OpenQty
        {
            get
            {
                return _openQty;
            }
            set
            {
                _openQty = value;
                OnPropertyChanged("OpenQty");
            }
        }
        private string _unit;
        public string Unit {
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
        /// <summary>
        /// _amount backs Amount and _type backs Type further down. _price, used by Price just
        /// below, is declared later, which C# allows for fields.
        /// </summary>
        private decimal _amount = 0;
        private byte _type;

        public decimal Price {
            get 
            {
                return _price ;
            } 
            set 
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }
        private decimal _discountPercentage = 0;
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
        /// <summary>
        /// MarginPercentage is an auto-property, so it changes without notification, and nothing
        /// here links it to Price or Cost.
        /// </summary>
        public decimal MarginPercentage { get; set; }
        private decimal _price;
        private string _taxCode;
        public string TaxCode {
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
        private decimal _tax = 0;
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

        /// <summary>
        /// Amount is only what was last assigned. Setting Qty, Price, DiscountPercentage or Tax
        /// does not recompute it, so code that edits those must also set Amount if the total is to
        /// follow.
        /// </summary>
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
        /// TaxObject, like VoucherCode, is typed object, so readers must cast back to whatever type
        /// was assigned.
        /// </summary>
        public object TaxObject { get; set; }
        public byte Type { get { return _type; } set { _type = value; OnPropertyChanged("Type"); } }
        public bool IsAllowChngPrice { get; set; }
        public decimal SellQty { get; set; }
        /// <summary>
        /// Inv1 to Inv6 and Line1 to Line12 are independent strings with no notification.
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
        /// <summary>
        /// Discount is stored apart from DiscountPercentage, and neither is derived from the other.
        /// </summary>
        public decimal Discount { get; set; }
        public bool IsDiscountTAX { get; set; }
        public string ProjectName { get; set; }
        public decimal StockQty { get; set; }
        public string StockUnit { get; set; }
        public decimal OrigSOQtyStock { get; set; }
        public string SerialOrLot { get; set; }
        public bool IsInventorySerial { get; set; }
        /// <summary>
        /// Nothing in this class copies Price, DiscountPercentage or quantities into the Orig
        /// fields, so they hold only what a caller saved.
        /// </summary>
        public decimal OrigPrice { get; set; }
        public decimal OrigDiscountPercent { get; set; }
        public decimal SellFromStock { get; set; }
        public decimal RemainOnSO { get; set; }
        public decimal Cost { get; set; }
        public decimal OrigQtyRemain { get; set; }
        public bool IsCancelItemOrder { get; set; }
        public decimal ImageCount { get; set; }
        public string SalesPerson { get; set; }
        public bool IsVoucherEnabled { get; set; }
        public object VoucherCode { get; set; }
        public string DimensionProfile { get; set; }
        public bool IsCostPriceDefault { get; set; }
        public bool IsCostPriceOverride { get; set; }
        public decimal CostPriceValue { get; set; }
        public decimal CostPriceTotal { get; set; }
        public decimal SOQty { get; set; }
        public decimal SOQtyRemain { get; set; }
        public string Extended { get; set; }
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
        /// UserData starts null and is an auto-property, so neither reassigning it nor changing the
        /// list gives notification.
        /// </summary>
        public List<Entities.SerialNumberEntity> UserData { get; set; }
        public string REName { get; set; }
        public Guid TransactionFieldGUID { get; set; }
        /// <summary>
        /// _isVisible starts true, so every new line is visible until IsVisible is set to false.
        /// </summary>
        private bool _isVisible = true;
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
        public decimal QuotedQty { get; set; }
        public decimal JobQty { get; set; }
        public int TransactionType { get; set; }
    }
}
