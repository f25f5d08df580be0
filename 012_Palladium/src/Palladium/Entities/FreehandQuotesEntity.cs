using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Freehand Quotes Entity
    /// </summary>
    public class FreehandQuotesEntity : BaseEntity
    {
        /// <summary>
        /// OrdDocID and LineNo are plain properties and raise no notification, unlike the bound
        /// fields below.
        /// </summary>
        public string OrdDocID { get; set; }
        public int LineNo { get; set; }
        /// <summary>
        /// Only properties backed by these fields raise change events. The derived totals further
        /// down are plain auto-properties.
        /// </summary>
        private decimal _tax;
        private decimal _amount;
        private string _partnumber;
        private string _location;
        private decimal _markup;
        private decimal _price;
        private string _salesName;
        private string _vendName;
        private decimal _qty;
        private string _partDesc;
        private string _unit;
        private decimal _cost;
        private decimal _discountPercentage;
        private string _taxCode;
        /// <summary>
        /// Gets and sets Part number
        /// </summary>
        public string PartNumber { get { return _partnumber; } set { _partnumber = value; OnPropertyChanged("PartNumber"); } }
        /// <summary>
        /// Gets and Sets Location
        /// </summary>
        public string Location { get { return _location; } set { _location = value; OnPropertyChanged("Location"); } }
        /// <summary>
        /// Gets and sets Description
        /// </summary>
        public string PartDesc { get { return _partDesc; } set { _partDesc = value; OnPropertyChanged("PartDesc"); } }
        /// <summary>
        /// Gets and sets QTY
        /// </summary>
        public decimal Qty { get { return _qty; } set { _qty = value; OnPropertyChanged("Qty"); } }
        /// <summary>
        /// Gets and Sets Unit
        /// </summary>
        public string Unit { get { return _unit; } set { _unit = value; OnPropertyChanged("Unit"); } }
        /// <summary>
        /// Gets and sets Cost
        /// </summary>
        public decimal Cost { get { return _cost; } set { _cost = value; OnPropertyChanged("Cost"); } }
        /// <summary>
        /// Gets and sets Markup
        /// </summary>
        public decimal MarkUp { get { return _markup; } set { _markup = value; OnPropertyChanged("MarkUp"); } }
        /// <summary>
        /// Gets and sets Price
        /// </summary>
        public decimal Price { get { return _price; } set { _price = value; OnPropertyChanged("Price"); } }
        /// <summary>
        /// Gets and sets Line Disc
        /// </summary>
        public decimal DiscountPercentage { get { return _discountPercentage; } set { _discountPercentage = value; OnPropertyChanged("DiscountPercentage"); } }
        /// <summary>
        /// Gets and Sets per unit price ExTax 
        /// </summary>
        public decimal PriceEaExc { get; set; }
        /// <summary>
        /// Gets and sets Line Total ExTax
        /// </summary>
        public decimal LineTotExc { get; set; }
        /// <summary>
        /// Gets and Sets Line Tax
        /// </summary>
        public decimal LineTaxAmt { get; set; }
        /// <summary>
        /// Gets and Sets Price per unit IncTax
        /// </summary>
        public decimal PriceEaInc { get; set; }
        /// <summary>
        /// Gets and Sets Line Total IncTax
        /// </summary>
        public decimal LineTotInc { get; set; }
        /// <summary>
        /// Gets and sets LineTaxCode
        /// </summary>
        public string TaxCode
        {
            // Every notifying setter here raises its event even when the value is unchanged.
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }
        /// <summary>
        /// Gets and sets Tax
        /// </summary>
        public decimal Tax
        {
            get { return _tax; }
            set
            {
                // Setting Tax does not recalculate LineTaxAmt or any line total. Those are
                // assigned separately and can disagree with Tax.
                _tax = value;
                OnPropertyChanged("Tax");
            }
        }
        /// <summary>
        /// Gets and sets Amount
        /// </summary>
        public decimal Amount
        {
            get { return _amount; }
            set
            {
                // Amount is stored as given. No total on this class is derived from it here.
                _amount = value;
                OnPropertyChanged("Amount");
            }
        }
        /// <summary>
        /// Gets and sets Tax Object
        /// </summary>
        public object TaxObj { get; set; }
        /// <summary>
        /// Gets and sets Tax Currency
        /// </summary>
        public string Currency { get; set; }
        /// <summary>
        /// Flag for foreign type
        /// </summary>
        public bool IsForeign { get; set; }
        /// <summary>
        /// Gets and Sets per unit price ExTax 
        /// </summary>
        public decimal PriceEaExcF { get; set; }
        /// <summary>
        /// Gets and sets Line Total ExTax
        /// </summary>
        public decimal LineTotExcF { get; set; }
        /// <summary>
        /// Gets and Sets Line Tax
        /// </summary>
        public decimal LineTaxAmtF { get; set; }
        /// <summary>
        /// Gets and Sets Price per unit IncTax
        /// </summary>
        public decimal EaIncTaxF { get; set; }
        /// <summary>
        /// Gets and Sets Line Total IncTax
        /// </summary>
        public decimal TotIncTaxF { get; set; }
        /// <summary>
        /// Gets and Sets Total Cost
        /// </summary>
        public decimal TotalCost { get; set; }
        /// <summary>
        /// Free-form invoice and line fields with no rules applied here. An unset field stays null.
        /// </summary>
        public string InvField1 { get; set; }
        public string InvField2 { get; set; }
        public string InvField3 { get; set; }
        public string InvField4 { get; set; }
        public string InvField5 { get; set; }
        public string InvField6 { get; set; }
        public string LineField1 { get; set; }
        public string LineField2 { get; set; }
        public string LineField3 { get; set; }
        public string LineField4 { get; set; }
        public string LineField5 { get; set; }
        public string LineField6 { get; set; }
        public string LineField7 { get; set; }
        public string LineField8 { get; set; }
        public string LineField9 { get; set; }
        public string LineField10 { get; set; }
        public string LineField11 { get; set; }
        public string LineField12 { get; set; }
        /// <summary>
        /// The discount amounts are set independently of DiscountPercentage and LineDiscPerc.
        /// Nothing here keeps them consistent.
        /// </summary>
        public decimal Discount { get; set; }
        public decimal LineDiscPerc { get; set; }
        public decimal LineDiscAmt { get; set; }
        /// <summary>
        /// The "F" members mirror the base-currency amounts in the foreign currency named by
        /// Currency. They are filled separately and not converted here.
        /// </summary>
        public decimal LineDiscAmtF { get; set; }
        /// <summary>
        /// Gets and Sets Vendor Name
        /// </summary>
        public string VendName
        {
            get { return _vendName; }
            set
            {
                _vendName = value;
                OnPropertyChanged("VendName");
            }
        }
        /// <summary>
        /// Gets and sets LineDiscountTaxableInclusive
        /// </summary>
        public bool IsDiscountTax { get; set; }
        /// <summary>
        /// Gets and sets ProjectNumber
        /// </summary>
        public string ProjectNumber { get; set; }
        /// <summary>
        /// Get and Set IsCurrencyDifferes
        /// </summary>
        public bool IsCurrencyDifferes { get; set; }
        /// <summary>
        /// Gets and sets Number of Images
        /// </summary>
        public int ImageCount { get; set; }
        /// <summary>
        /// Gets and sets SalesName
        /// </summary>
        public string SalesName
        {
            get { return _salesName; }
            set
            {
                _salesName = value;
                OnPropertyChanged("SalesName");
            }
        }
        /// <summary>
        /// Gets and sets Previous sales person number
        /// </summary>
        public string PreviousSalesPerson { get; set; }
        /// <summary>
        /// Gets and sets Extended Desc
        /// </summary>
        public string PartExtendedDesc { get; set; }
        /// <summary>
        /// Gets and sets Item Weight
        /// </summary>
        public decimal ItemWeight { get; set; }
        /// <summary>
        /// Gets and sets CP_Override
        /// </summary>
        public bool IsContPriceOverride { get; set; }
        /// <summary>
        /// Gets and sets CP_Default
        /// </summary>
        public bool IsContPriceDefault { get; set; }
        // Gets and Sets Cost Price Value
        public decimal CostPriceValue { get; set; }
        // Gets and Sets Cost Price Total
        public decimal CostPriceTotal { get; set; }
        //Gets and sets Volumetric Weight
        public decimal VolumetricWeight { get; set; }
        //Gets and sets Unit Of Measuremnt
        public string UnitOfMeasureWeight { get; set; }
        // To identify the main container item
        public bool IsContainerItem { get; set; }
        // to identify the implicit upsell item
        public bool IsUpsellItem { get; set; }
        public bool IsUpsellItemLaunched { get; set; }
        public bool IsDelCost { get; set; }
        public int BillingMethod { get; set; }
        /// <summary>
        /// A line is visible by default. This is the only flag in the class that starts true.
        /// </summary>
        private bool _isVisible = true;
        /// <summary>
        /// The nullable Guids stay null until assigned. A null ContainerItemID or UpsellItemGuid
        /// means no link is recorded.
        /// </summary>
        public Guid? TransactionFieldID { get; set; }
        public Guid? ContainerItemID { get; set; }
        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                // Raises "IsVisible" on every set, so a bound view refreshes even when the value
                // repeats.
                _isVisible = value;
                OnPropertyChanged("IsVisible");
            }
        }

        /// <summary>
        /// Usef to identify upsell line item
        /// </summary>
        public Guid? UpsellItemGuid { get; set; }
        /// <summary>
        /// to identify Minimum Tax Value is used
        /// </summary>
        public bool IsUseMTV { get; set; }
        /// <summary>
        /// Gets and sets Minimum Tax Amount.
        /// </summary>
        public Decimal MinTaxAmount { get; set; }

        /// <summary>
        /// Used to decide whether line item price is Exc or Inc.
        /// True - Price is Inclusive of tax 
        /// False - Price is Exclusive of the tax.
        /// </summary>
        public bool IsPriceTaxInclusive { get; set; }

    }
}
