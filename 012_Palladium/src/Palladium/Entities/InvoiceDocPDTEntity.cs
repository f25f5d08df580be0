/*
 * Holds one line of a document: part, location, quantities in buy and stock units, prices and tax
 * with and without an F suffix, discounts, weights and free-text fields. Almost every public
 * property wraps a private member; after storing the value, it passes its own name to the
 * inherited OnPropertyChanged. The members from LastPPUnit to BinId are bare auto-properties that
 * make no such call. Setters never compare old and new values, so assigning the same value still
 * notifies. Nothing here derives one amount from another, so whoever sets quantities or prices
 * must also set the totals and tax figures.
 */
using System;

namespace Palladium.Entities
{
    public class InvoiceDocPDTEntity : BaseEntity
    {
        public InvoiceDocPDTEntity()
        {
        }

        #region PROPERTIES

        /// <summary>
        /// _TransactionFieldID is the only true field among the backing members, and it reads
        /// Guid.Empty until TransactionFieldID is set.
        /// </summary>
        private System.Guid _TransactionFieldID;
        /// <summary>
        /// Each backing member from here to _ordPGDocID is itself a private auto-property, so the
        /// public wrappers below read and write through a second property rather than a field;
        /// reflection asked for non-public properties will list these too.
        /// </summary>
        private string _invPDocID { get; set; }
        private int _lineNo { get; set; }
        private int? _ordPGDocItemLineNo { get; set; }
        private string _partNumber { get; set; }
        private string _location { get; set; }
        private string _partDesc { get; set; }
        private decimal _buyQty { get; set; }
        private string _buyUnit { get; set; }
        private decimal _stockQty { get; set; }
        private string _stockUnit { get; set; }
        private byte _type { get; set; }
        private decimal _priceEaExc { get; set; }
        private decimal _lineTotExc { get; set; }
        private decimal _lineTaxAmt { get; set; }
        private string _taxCode { get; set; }
        private decimal _eaIncTax { get; set; }
        private decimal _totIncTax { get; set; }
        private byte[] _taxObj { get; set; }
        private string _currency { get; set; }
        private bool _isForeign { get; set; }
        private decimal _priceEaExcF { get; set; }
        private decimal _lineTotExcF { get; set; }
        private decimal _lineTaxAmtF { get; set; }
        private decimal _eaIncTaxF { get; set; }
        private decimal _totIncTaxF { get; set; }
        private string _invField1 { get; set; }
        private string _invField2 { get; set; }
        private string _invField3 { get; set; }
        private string _invField4 { get; set; }
        private string _invField5 { get; set; }
        private string _invField6 { get; set; }
        private string _lineField1 { get; set; }
        private string _lineField2 { get; set; }
        private string _lineField3 { get; set; }
        private string _lineField4 { get; set; }
        private string _lineField5 { get; set; }
        private string _lineField6 { get; set; }
        private string _lineField7 { get; set; }
        private string _lineField8 { get; set; }
        private string _lineField9 { get; set; }
        private string _lineField10 { get; set; }
        private string _lineField11 { get; set; }
        private string _lineField12 { get; set; }
        private decimal _lineDiscPerc { get; set; }
        private decimal _lineDiscAmt { get; set; }
        private decimal _lineDiscAmtF { get; set; }
        private bool _discountTax { get; set; }
        private string _ordSODocID { get; set; }
        private string _partExtendedDesc { get; set; }
        private decimal _itemWeight { get; set; }
        private decimal _volumetricWeight { get; set; }
        private bool _from { get; set; }
        private string _ordPGDocID { get; set; }

        /// <summary>
        /// Every wrapper below follows this shape: store, then notify with a literal name. Renaming
        /// a property without changing its string leaves the notification under the old name.
        /// </summary>
        public Guid TransactionFieldID
        {
            get { return _TransactionFieldID; }
            set { _TransactionFieldID = value; OnPropertyChanged("TransactionFieldID"); }
        }

        public string InvPDocID
        {
            get { return _invPDocID; }
            set { _invPDocID = value; OnPropertyChanged("InvPDocID"); }
        }
        
        /// <summary>
        /// LineNo is a non-nullable int that starts at 0, whereas OrdPGDocItemLineNo is int? and
        /// stays null until set, so null and 0 remain distinct only for the latter.
        /// </summary>
        public int LineNo
        {
            get { return _lineNo; }
            set { _lineNo = value; OnPropertyChanged("LineNo"); }
        }

        public int? OrdPGDocItemLineNo
        {
            get { return _ordPGDocItemLineNo; }
            set { _ordPGDocItemLineNo = value; OnPropertyChanged("OrdPGDocItemLineNo"); }
        }

        public string PartNumber
        {
            get { return _partNumber; }
            set { _partNumber = value; OnPropertyChanged("PartNumber"); }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; OnPropertyChanged("Location"); }
        }

        public string PartDesc
        {
            get { return _partDesc; }
            set { _partDesc = value; OnPropertyChanged("PartDesc"); }
        }

        /// <summary>
        /// BuyQty and StockQty are stored separately, each with its own unit string; setting one
        /// does not convert or update the other, e.g. BuyQty = 2 leaves StockQty at whatever it
        /// held.
        /// </summary>
        public decimal BuyQty
        {
            get { return _buyQty; }
            set { _buyQty = value; OnPropertyChanged("BuyQty"); }
        }

        public string BuyUnit
        {
            get { return _buyUnit; }
            set { _buyUnit = value; OnPropertyChanged("BuyUnit"); }
        }

        public decimal StockQty
        {
            get { return _stockQty; }
            set { _stockQty = value; OnPropertyChanged("StockQty"); }
        }

        public string StockUnit
        {
            get { return _stockUnit; }
            set { _stockUnit = value; OnPropertyChanged("StockUnit"); }
        }

        /// <summary>
        /// Type is a byte, so it only holds 0 to 255; a wider value must be cast, and an unchecked
        /// cast wraps, e.g. 300 becomes 44.
        /// </summary>
        public byte Type
        {
            get { return _type; }
            set { _type = value; OnPropertyChanged("Type"); }
        }

        /// <summary>
        /// Setting PriceEaExc does not recalculate LineTotExc, LineTaxAmt, EaIncTax or TotIncTax;
        /// each is stored as given.
        /// </summary>
        public decimal PriceEaExc
        {
            get { return _priceEaExc; }
            set { _priceEaExc = value; OnPropertyChanged("PriceEaExc"); }
        }

        public decimal LineTotExc
        {
            get { return _lineTotExc; }
            set { _lineTotExc = value; OnPropertyChanged("LineTotExc"); }
        }

        public decimal LineTaxAmt
        {
            get { return _lineTaxAmt; }
            set { _lineTaxAmt = value; OnPropertyChanged("LineTaxAmt"); }
        }

        public string TaxCode
        {
            get { return _taxCode; }
            set { _taxCode = value; OnPropertyChanged("TaxCode"); }
        }

        public decimal EaIncTax
        {
            get { return _eaIncTax; }
            set { _eaIncTax = value; OnPropertyChanged("EaIncTax"); }
        }

        public decimal TotIncTax
        {
            get { return _totIncTax; }
            set { _totIncTax = value; OnPropertyChanged("TotIncTax"); }
        }

        /// <summary>
        /// The setter stores the array reference it receives, so writing into that array later
        /// changes what TaxObj returns without any OnPropertyChanged call; assign a new array to
        /// get a notification.
        /// </summary>
        public byte[] TaxObj
        {
            get { return _taxObj; }
            set { _taxObj = value; OnPropertyChanged("TaxObj"); }
        }

        /// <summary>
        /// Currency and IsForeign are independent: IsForeign is not derived from Currency, and
        /// neither changes which amounts are read.
        /// </summary>
        public string Currency
        {
            get { return _currency; }
            set { _currency = value; OnPropertyChanged("Currency"); }
        }

        public bool IsForeign
        {
            get { return _isForeign; }
            set { _isForeign = value; OnPropertyChanged("IsForeign"); }
        }

        /// <summary>
        /// The F-suffixed amounts from here to TotIncTaxF are stored apart from their unsuffixed
        /// namesakes, so assigning PriceEaExc leaves PriceEaExcF unchanged.
        /// </summary>
        public decimal PriceEaExcF
        {
            get { return _priceEaExcF; }
            set { _priceEaExcF = value; OnPropertyChanged("PriceEaExcF"); }
        }

        public decimal LineTotExcF
        {
            get { return _lineTotExcF; }
            set { _lineTotExcF = value; OnPropertyChanged("LineTotExcF"); }
        }

        public decimal LineTaxAmtF
        {
            get { return _lineTaxAmtF; }
            set { _lineTaxAmtF = value; OnPropertyChanged("LineTaxAmtF"); }
        }

        public decimal EaIncTaxF
        {
            get { return _eaIncTaxF; }
            set { _eaIncTaxF = value; OnPropertyChanged("EaIncTaxF"); }
        }

        public decimal TotIncTaxF
        {
            get { return _totIncTaxF; }
            set { _totIncTaxF = value; OnPropertyChanged("TotIncTaxF"); }
        }

        /// <summary>
        /// InvField1 to InvField6 and LineField1 to LineField12 are untyped text slots with no
        /// validation; null is accepted and kept as given.
        /// </summary>
        public string InvField1
        {
            get { return _invField1; }
            set { _invField1 = value; OnPropertyChanged("InvField1"); }
        }

        public string InvField2
        {
            get { return _invField2; }
            set { _invField2 = value; OnPropertyChanged("InvField2"); }
        }

        public string InvField3
        {
            get { return _invField3; }
            set { _invField3 = value; OnPropertyChanged("InvField3"); }
        }

        public string InvField4
        {
            get { return _invField4; }
            set { _invField4 = value; OnPropertyChanged("InvField4"); }
        }

        public string InvField5
        {
            get { return _invField5; }
            set { _invField5 = value; OnPropertyChanged("InvField5"); }
        }

        public string InvField6
        {
            get { return _invField6; }
            set { _invField6 = value; OnPropertyChanged("InvField6"); }
        }

        public string LineField1
        {
            get { return _lineField1; }
            set { _lineField1 = value; OnPropertyChanged("LineField1"); }
        }

        public string LineField2
        {
            get { return _lineField2; }
            set { _lineField2 = value; OnPropertyChanged("LineField2"); }
        }

        public string LineField3
        {
            get { return _lineField3; }
            set { _lineField3 = value; OnPropertyChanged("LineField3"); }
        }

        public string LineField4
        {
            get { return _lineField4; }
            set { _lineField4 = value; OnPropertyChanged("LineField4"); }
        }

        public string LineField5
        {
            get { return _lineField5; }
            set { _lineField5 = value; OnPropertyChanged("LineField5"); }
        }

        public string LineField6
        {
            get { return _lineField6; }
            set { _lineField6 = value; OnPropertyChanged("LineField6"); }
        }

        public string LineField7
        {
            get { return _lineField7; }
            set { _lineField7 = value; OnPropertyChanged("LineField7"); }
        }

        public string LineField8
        {
            get { return _lineField8; }
            set { _lineField8 = value; OnPropertyChanged("LineField8"); }
        }

        public string LineField9
        {
            get { return _lineField9; }
            set { _lineField9 = value; OnPropertyChanged("LineField9"); }
        }

        public string LineField10
        {
            get { return _lineField10; }
            set { _lineField10 = value; OnPropertyChanged("LineField10"); }
        }

        public string LineField11
        {
            get { return _lineField11; }
            set { _lineField11 = value; OnPropertyChanged("LineField11"); }
        }

        public string LineField12
        {
            get { return _lineField12; }
            set { _lineField12 = value; OnPropertyChanged("LineField12"); }
        }
        /// <summary>
        /// LineDiscPerc and LineDiscAmt are independent stores. Entering a percentage does not fill
        /// in the amount: 10 with a line total of 200 leaves LineDiscAmt at its previous value
        /// rather than 20.
        /// </summary>
        public decimal LineDiscPerc
        {
            get { return _lineDiscPerc; }
            set { _lineDiscPerc = value; OnPropertyChanged("LineDiscPerc"); }
        }

        public decimal LineDiscAmt
        {
            get { return _lineDiscAmt; }
            set { _lineDiscAmt = value; OnPropertyChanged("LineDiscAmt"); }
        }

        public decimal LineDiscAmtF
        {
            get { return _lineDiscAmtF; }
            set { _lineDiscAmtF = value; OnPropertyChanged("LineDiscAmtF"); }
        }

        /// <summary>
        /// DiscountTax is only a stored flag; no setter in this class consults it.
        /// </summary>
        public bool DiscountTax
        {
            get { return _discountTax; }
            set { _discountTax = value; OnPropertyChanged("DiscountTax"); }
        }

        public string OrdSODocID
        {
            get { return _ordSODocID; }
            set { _ordSODocID = value; OnPropertyChanged("OrdSODocID"); }
        }

        public string PartExtendedDesc
        {
            get { return _partExtendedDesc; }
            set { _partExtendedDesc = value; OnPropertyChanged("PartExtendedDesc"); }
        }

        /// <summary>
        /// ItemWeight and VolumetricWeight are per-line values with no unit or rounding applied
        /// here.
        /// </summary>
        public decimal ItemWeight
        {
            get { return _itemWeight; }
            set { _itemWeight = value; OnPropertyChanged("ItemWeight"); }
        }

        public decimal VolumetricWeight
        {
            get { return _volumetricWeight; }
            set { _volumetricWeight = value; OnPropertyChanged("VolumetricWeight"); }
        }

        /// <summary>
        /// From is a plain bool stored as given; nothing in this class reads it.
        /// </summary>
        public bool From
        {
            get { return _from; }
            set { _from = value; OnPropertyChanged("From"); }
        }

        public string OrdPGDocID
        {
            get { return _ordPGDocID; }
            set { _ordPGDocID = value; OnPropertyChanged("OrdPGDocID"); }
        }

        /// <summary>
        /// From LastPPUnit down, properties are auto-implemented, so setting them makes no
        /// OnPropertyChanged call. Moving one into the notifying group needs a backing member and a
        /// setter shaped like those above.
        /// </summary>
        public decimal LastPPUnit
        {
            get;
            set;
        }

        /// <summary>
        /// BuyQtyRemain and StockQtyRemain are not tied to BuyQty or StockQty; nothing here
        /// subtracts or caps them, so they may exceed those quantities or go negative.
        /// </summary>
        public decimal BuyQtyRemain { get; set; }
        public decimal StockQtyRemain { get; set; }

        public string CustDesc { get; set; }
        public string ProjNumber { get; set; }

        /// <summary>
        /// IsInvSerialType, IsMethod and IsDimensionExist start as false and are stored as given.
        /// </summary>
        public bool IsInvSerialType { get; set; }

        public bool IsMethod { get; set; }

        public bool IsDimensionExist { get; set; }
        public string UnitOfMeasure { get; set; }
        /// <summary>
        /// DimProCode, BinCode and BinId are strings with no format check; BinId is text, not a
        /// numeric or Guid value.
        /// </summary>
        public string DimProCode { get; set; }
        public string BinCode { get; set; }
        public string BinId { get; set; }
        #endregion

    }
}
