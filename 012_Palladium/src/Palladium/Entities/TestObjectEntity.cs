/*
 * Holds one editable line item with number, location, description, quantity, unit, price,
 * discount, amount, tax code and tax. Those eleven properties, plus BillingMethod, raise
 * PropertyChanged on every assignment, so a bound grid refreshes as they change. The rest are
 * plain auto-properties covering stock, weight, margin, cost and tax settings, and they raise
 * nothing. No value is derived from another; Amount, Tax and MarginPercentage hold whatever was
 * last assigned.
 */
namespace Palladium.Entities
{
    public class TestObjectEntity : BaseEntity
    {
        /// <summary>
        /// These fields have no access modifier, so they are private, and each is changed only
        /// through its notifying property.
        /// </summary>
        int _lineNumber;
        string _number;
        string _location;
        string _description;
        decimal _qty;
        string _unit;
        decimal _amount;
        decimal _price;
        string _taxCode;
        decimal _tax;
        decimal _discount;

        public int LineNumber
        {
            get { return _lineNumber; }
            set
            {
                _lineNumber = value;
                OnPropertyChanged("LineNumber");
            }
        }
        public string Number
        {
            get { return _number; }
            set
            {
                _number = value;
                OnPropertyChanged("Number");
            }
        }
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
                OnPropertyChanged("Description");
            }
        }
        public decimal Qty
        {
            get { return _qty; }
            set
            {
                _qty = value;
                OnPropertyChanged("Qty");
            }
        }
        public string Unit
        {
            get { return _unit; }
            set
            {
                _unit = value;
                OnPropertyChanged("Unit");
            }
        }
        public decimal Price
        {
            get { return _price; }
            set
            {
                _price = value;
                OnPropertyChanged("Price");
            }
        }
        public decimal Discount
        {
            get { return _discount; }
            set
            {
                _discount = value;
                OnPropertyChanged("Discount");
            }
        }
        /// <summary>
        /// Stored as set, so changing Qty, Price or Discount does not recalculate Amount.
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
        public string TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }
        /// <summary>
        /// Tax is kept separately from TaxCode, and setting the code does not update the amount.
        /// </summary>
        public decimal Tax 
        {
            get { return _tax; }
            set
            {
                _tax = value;
                OnPropertyChanged("Tax");
            }
        }

        /// <summary>
        /// Typed as object, so any value is accepted. BaseEntity.Clone leaves the copy pointing at
        /// the same instance.
        /// </summary>
        public object TaxObject { get; set; }

        /// <summary>
        /// From here to BillingMethod the members raise no notifications, so bound views do not
        /// refresh when they change.
        /// </summary>
        public decimal StockQty { get; set; }
        public string DiscountTax { get; set; }
        public string SellStockUnit { get; set; }
        public byte InvType { get; set; }

        public bool IsInserted { get; set; }
        public decimal ItemWeight { get; set; }

        public decimal VolumetricWeight { get; set; }
        public string UnitOfMeasureWeight { get; set; }

        /// <summary>
        /// MarginPercentage, Cost and IsMarginOverride are stored independently, and the flag does
        /// not stop either value from being set.
        /// </summary>
        public decimal MarginPercentage { get; set; }
        public decimal Cost { get; set; }
        public bool IsMarginOverride { get; set; }
        public decimal BuyoutCost { get; set; }
        public bool IsDelCost { get; set; }
        public bool IsUseMTV { get; set; }
        /// <summary>
        /// A decimal threshold with no range check, and nothing here uses it alongside IsUseMTV.
        /// </summary>
        public decimal MinTaxAmount { get; set; }

        /// <summary>
        /// BillingMethod is backed by a private auto-property rather than a field, and its setter
        /// notifies like the first eleven properties.
        /// </summary>
        private int _billingMethod { get; set; }
        public int BillingMethod
        {
            get { return _billingMethod; }
            set
            {
                _billingMethod = value;
                OnPropertyChanged("BillingMethod");
            }
        }
    }
}
