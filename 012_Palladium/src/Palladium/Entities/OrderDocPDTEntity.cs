/*
 * Carries the data of one document line as a mutable, bindable object: identifiers, quantities
 * with their units, unit and line amounts, tax and discount values, weights and free-text fields.
 * Most public properties keep their value in a matching private auto-property. Each setter stores
 * the value first and then calls the inherited OnPropertyChanged with the property name as a
 * string literal, so a listener that reads the property back already sees the new value. The plain
 * auto-properties from ItemCode to the end store values without any notification. No member
 * computes, converts or checks another, so every figure stays exactly as the caller assigned it.
 */
using System;


namespace Palladium.Entities
{
    /// <summary>
    /// Purchase Order Detail Entity
    /// </summary>
    public class OrderDocPDTEntity : BaseEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OrderDocPDTEntity()
        {
        }

        /// <summary>
        /// The backing member is a private auto-property rather than a plain field and serves only
        /// as storage. The empty constructor leaves it null, so OrdPDocID reads null until
        /// something assigns it.
        /// </summary>
        private string _ordPDocID { get; set; }
        public string OrdPDocID
        {
            get { return _ordPDocID; }
            // The setter has no equality check, so assigning the same value twice raises the
            // "OrdPDocID" notification twice. The literal is passed to OnPropertyChanged as
            // written, so it must stay identical to the property name. Renaming the property alone
            // would leave listeners hearing the old name.
            set
            {
                _ordPDocID = value;
                OnPropertyChanged("OrdPDocID");
            }
        }

        /// <summary>
        /// LineNo defaults to 0 and accepts any int, including negatives and numbers already used
        /// by another line. Nothing here enforces order or uniqueness.
        /// </summary>
        private int _lineNo { get; set; }
        public int LineNo
        {
            get { return _lineNo; }
            set
            {
                _lineNo = value;
                OnPropertyChanged("LineNo");
            }
        }

        private string _partNumber { get; set; }
        public string PartNumber
        {
            get { return _partNumber; }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }

        private string _location { get; set; }
        public string Location
        {
            get { return _location; }
            set
            {
                _location = value;
                OnPropertyChanged("Location");
            }
        }

        private string _partDesc { get; set; }
        public string PartDesc
        {
            get { return _partDesc; }
            set
            {
                _partDesc = value;
                OnPropertyChanged("PartDesc");
            }
        }

        private decimal _buyQty { get; set; }
        /// <summary>
        /// BuyQty and BuyQtyRemain are stored independently. Setting BuyQty to 10 leaves
        /// BuyQtyRemain at 0, or at its last value, until it is assigned itself.
        /// </summary>
        public decimal BuyQty
        {
            get { return _buyQty; }
            set
            {
                _buyQty = value;
                OnPropertyChanged("BuyQty");
            }
        }

        private decimal _buyQtyRemain { get; set; }
        public decimal BuyQtyRemain
        {
            get { return _buyQtyRemain; }
            set
            {
                _buyQtyRemain = value;
                OnPropertyChanged("BuyQtyRemain");
            }
        }

        private string _buyUnit { get; set; }
        public string BuyUnit
        {
            get { return _buyUnit; }
            set
            {
                _buyUnit = value;
                OnPropertyChanged("BuyUnit");
            }
        }

        /// <summary>
        /// No unit conversion happens between the buy and stock figures. StockQty is not derived
        /// from BuyQty and BuyUnit, so the caller must set both pairs.
        /// </summary>
        private decimal _stockQty { get; set; }
        public decimal StockQty
        {
            get { return _stockQty; }
            set
            {
                _stockQty = value;
                OnPropertyChanged("StockQty");
            }
        }

        private decimal _stockQtyRemain { get; set; }
        public decimal StockQtyRemain
        {
            get { return _stockQtyRemain; }
            set
            {
                _stockQtyRemain = value;
                OnPropertyChanged("StockQtyRemain");
            }
        }

        private string _stockUnit { get; set; }
        public string StockUnit
        {
            get { return _stockUnit; }
            set
            {
                _stockUnit = value;
                OnPropertyChanged("StockUnit");
            }
        }

        /// <summary>
        /// Type is a byte, so it holds 0 to 255. The setter stores any value in that range without
        /// checking it against a known set.
        /// </summary>
        private byte _type { get; set; }
        public byte Type
        {
            get { return _type; }
            set
            {
                _type = value;
                OnPropertyChanged("Type");
            }
        }

        private decimal _priceEaExc { get; set; }
        public decimal PriceEaExc
        {
            get { return _priceEaExc; }
            set
            {
                _priceEaExc = value;
                OnPropertyChanged("PriceEaExc");
            }
        }

        /// <summary>
        /// LineTotExc is not computed from PriceEaExc and BuyQty. With a price of 2.50 and a
        /// quantity of 4, LineTotExc stays 0 unless code assigns 10.00 itself. The same holds for
        /// LineTaxAmt, EaIncTax and TotIncTax below.
        /// </summary>
        private decimal _lineTotExc { get; set; }
        public decimal LineTotExc
        {
            get { return _lineTotExc; }
            set
            {
                _lineTotExc = value;
                OnPropertyChanged("LineTotExc");
            }
        }

        private decimal _lineTaxAmt { get; set; }
        public decimal LineTaxAmt
        {
            get { return _lineTaxAmt; }
            set
            {
                _lineTaxAmt = value;
                OnPropertyChanged("LineTaxAmt");
            }
        }

        private string _taxCode { get; set; }
        public string TaxCode
        {
            get { return _taxCode; }
            set
            {
                _taxCode = value;
                OnPropertyChanged("TaxCode");
            }
        }

        private decimal _eaIncTax { get; set; }
        public decimal EaIncTax
        {
            get { return _eaIncTax; }
            set
            {
                _eaIncTax = value;
                OnPropertyChanged("EaIncTax");
            }
        }

        private decimal _totIncTax { get; set; }
        public decimal TotIncTax
        {
            get { return _totIncTax; }
            set
            {
                _totIncTax = value;
                OnPropertyChanged("TotIncTax");
            }
        }

        /// <summary>
        /// The setter keeps the array reference it is given, so later writes into that array by the
        /// caller show through TaxObj. Changing the array's contents raises no notification; only
        /// assigning a new array does.
        /// </summary>
        private byte[] _taxObj { get; set; }
        public byte[] TaxObj
        {
            get { return _taxObj; }
            set
            {
                _taxObj = value;
                OnPropertyChanged("TaxObj");
            }
        }

        private string _currency { get; set; }
        public string Currency
        {
            get { return _currency; }
            set
            {
                _currency = value;
                OnPropertyChanged("Currency");
            }
        }

        /// <summary>
        /// IsForeign is not tied to Currency. Setting one does not change the other or switch which
        /// set of amounts is filled in.
        /// </summary>
        private bool _isForeign { get; set; }
        public bool IsForeign
        {
            get { return _isForeign; }
            set
            {
                _isForeign = value;
                OnPropertyChanged("IsForeign");
            }
        }

        /// <summary>
        /// The F-suffixed amounts have their own storage and are never derived from the unsuffixed
        /// ones or from any rate held here.
        /// </summary>
        private decimal _priceEaExcF { get; set; }
        public decimal PriceEaExcF
        {
            get { return _priceEaExcF; }
            set
            {
                _priceEaExcF = value;
                OnPropertyChanged("PriceEaExcF");
            }
        }

        private decimal _lineTotExcF { get; set; }
        public decimal LineTotExcF
        {
            get { return _lineTotExcF; }
            set
            {
                _lineTotExcF = value;
                OnPropertyChanged("LineTotExcF");
            }
        }

        private decimal _lineTaxAmtF { get; set; }
        public decimal LineTaxAmtF
        {
            get { return _lineTaxAmtF; }
            set
            {
                _lineTaxAmtF = value;
                OnPropertyChanged("LineTaxAmtF");
            }
        }

        private decimal _eaIncTaxF { get; set; }
        public decimal EaIncTaxF
        {
            get { return _eaIncTaxF; }
            set
            {
                _eaIncTaxF = value;
                OnPropertyChanged("EaIncTaxF");
            }
        }

        private decimal _totIncTaxF { get; set; }
        public decimal TotIncTaxF
        {
            get { return _totIncTaxF; }
            set
            {
                _totIncTaxF = value;
                OnPropertyChanged("TotIncTaxF");
            }
        }

        /// <summary>
        /// InvField1 to InvField6 and LineField1 to LineField12 are free strings with no length or
        /// format checks. Each is null until assigned.
        /// </summary>
        private string _invField1 { get; set; }
        public string InvField1
        {
            get { return _invField1; }
            set
            {
                _invField1 = value;
                OnPropertyChanged("InvField1");
            }
        }

        private string _invField2 { get; set; }
        public string InvField2
        {
            get { return _invField2; }
            set
            {
                _invField2 = value;
                OnPropertyChanged("InvField2");
            }
        }

        private string _invField3 { get; set; }
        public string InvField3
        {
            get { return _invField3; }
            set
            {
                _invField3 = value;
                OnPropertyChanged("InvField3");
            }
        }

        private string _invField4 { get; set; }
        public string InvField4
        {
            get { return _invField4; }
            set
            {
                _invField4 = value;
                OnPropertyChanged("InvField4");
            }
        }

        private string _invField5 { get; set; }
        public string InvField5
        {
            get { return _invField5; }
            set
            {
                _invField5 = value;
                OnPropertyChanged("InvField5");
            }
        }

        private string _invField6 { get; set; }
        public string InvField6
        {
            get { return _invField6; }
            set
            {
                _invField6 = value;
                OnPropertyChanged("InvField6");
            }
        }

        private string _lineField1 { get; set; }
        public string LineField1
        {
            get { return _lineField1; }
            set
            {
                _lineField1 = value;
                OnPropertyChanged("LineField1");
            }
        }

        private string _lineField2 { get; set; }
        public string LineField2
        {
            get { return _lineField2; }
            set
            {
                _lineField2 = value;
                OnPropertyChanged("LineField2");
            }
        }

        private string _lineField3 { get; set; }
        public string LineField3
        {
            get { return _lineField3; }
            set
            {
                _lineField3 = value;
                OnPropertyChanged("LineField3");
            }
        }

        private string _lineField4 { get; set; }
        public string LineField4
        {
            get { return _lineField4; }
            set
            {
                _lineField4 = value;
                OnPropertyChanged("LineField4");
            }
        }

        private string _lineField5 { get; set; }
        public string LineField5
        {
            get { return _lineField5; }
            set
            {
                _lineField5 = value;
                OnPropertyChanged("LineField5");
            }
        }

        private string _lineField6 { get; set; }
        public string LineField6
        {
            get { return _lineField6; }
            set
            {
                _lineField6 = value;
                OnPropertyChanged("LineField6");
            }
        }

        private string _lineField7 { get; set; }
        public string LineField7
        {
            get { return _lineField7; }
            set
            {
                _lineField7 = value;
                OnPropertyChanged("LineField7");
            }
        }

        private string _lineField8 { get; set; }
        public string LineField8
        {
            get { return _lineField8; }
            set
            {
                _lineField8 = value;
                OnPropertyChanged("LineField8");
            }
        }

        private string _lineField9 { get; set; }
        public string LineField9
        {
            get { return _lineField9; }
            set
            {
                _lineField9 = value;
                OnPropertyChanged("LineField9");
            }
        }

        private string _lineField10 { get; set; }
        public string LineField10
        {
            get { return _lineField10; }
            set
            {
                _lineField10 = value;
                OnPropertyChanged("LineField10");
            }
        }

        private string _lineField11 { get; set; }
        public string LineField11
        {
            get { return _lineField11; }
            set
            {
                _lineField11 = value;
                OnPropertyChanged("LineField11");
            }
        }

        private string _lineField12 { get; set; }
        public string LineField12
        {
            get { return _lineField12; }
            set
            {
                _lineField12 = value;
                OnPropertyChanged("LineField12");
            }
        }
        /// <summary>
        /// LineDiscPerc and LineDiscAmt are independent. A percentage of 10 on a line total of 200
        /// leaves LineDiscAmt unchanged rather than setting it to 20, and LineTotExc is not reduced
        /// either.
        /// </summary>
        private decimal _lineDiscPerc { get; set; }
        public decimal LineDiscPerc
        {
            get { return _lineDiscPerc; }
            set
            {
                _lineDiscPerc = value;
                OnPropertyChanged("LineDiscPerc");
            }
        }
        private decimal _lineDiscAmt { get; set; }
        public decimal LineDiscAmt
        {
            get { return _lineDiscAmt; }
            set
            {
                _lineDiscAmt = value;
                OnPropertyChanged("LineDiscAmt");
            }
        }
        private decimal _lineDiscAmtF { get; set; }
        public decimal LineDiscAmtF
        {
            get { return _lineDiscAmtF; }
            set
            {
                _lineDiscAmtF = value;
                OnPropertyChanged("LineDiscAmtF");
            }
        }

        /// <summary>
        /// DiscountTax is only stored; no amount in this class changes when it flips.
        /// </summary>
        private bool _discountTax { get; set; }
        public bool DiscountTax
        {
            get { return _discountTax; }
            set
            {
                _discountTax = value;
                OnPropertyChanged("DiscountTax");
            }
        }

        private string _ordSODocID { get; set; }
        public string OrdSODocID
        {
            get { return _ordSODocID; }
            set
            {
                _ordSODocID = value;
                OnPropertyChanged("OrdSODocID");
            }
        }

        private string _partExtendedDesc { get; set; }
        public string PartExtendedDesc
        {
            get { return _partExtendedDesc; }
            set
            {
                _partExtendedDesc = value;
                OnPropertyChanged("PartExtendedDesc");
            }
        }

        /// <summary>
        /// ItemWeight and VolumetricWeight use the same store-then-notify setter as the members
        /// above and start at 0.
        /// </summary>
        private decimal _itemWeight { get; set; }
        public decimal ItemWeight 
        { get { return _itemWeight; } 
            set
            {
                _itemWeight = value;
                OnPropertyChanged("ItemWeight");
            }
        }

        private decimal _volumetricWeight { get; set; }
        public decimal VolumetricWeight 
        { get { return _volumetricWeight; } 
            set
            {
                _volumetricWeight = value;
                OnPropertyChanged("VolumetricWeight");
            }
        }

        /// <summary>
        /// From here on the properties are plain auto-properties. Assigning them calls no
        /// OnPropertyChanged, so a bound view is not told when they change.
        /// </summary>
        public string ItemCode { get; set; }
        public string ItemDesc { get; set; }
        public decimal Cost { get; set; }
        public decimal PriceEaInc { get; set; }

        public decimal LineTotInc { get; set; }

        public decimal TotalCost { get; set; }
        public string VendName { get; set; }
        public string SalesName { get; set; }
        public decimal BuyToStock { get; set; }
        public string ProjNumber { get; set; }
        /// <summary>
        /// Price is nullable, so null can mark an absent price, whereas PriceEaExc can only fall
        /// back to 0.
        /// </summary>
        public decimal? Price { get; set; }
        public string UnitOfMeasure { get; set; }
        public string DimProCode { get; set; }
        /// <summary>
        /// TransactionFieldID starts as Guid.Empty until assigned.
        /// </summary>
        public Guid TransactionFieldID { get; set; }
        /// <summary>
        /// SODocItemLineNo is nullable and separate from LineNo. Null means no line number has been
        /// set on it.
        /// </summary>
        public int? SODocItemLineNo { get; set; }
        public string CustDesc { get; set; }
        public string CustName { get; set; }

        public bool IsDimensionExist { get; set; }

        public bool InvSerialType { get; set; }
        public bool Method { get; set; }
        /// <summary>
        /// DimensionExist and IsDimensionExist are separate properties, and setting one leaves the
        /// other unchanged.
        /// </summary>
        public bool DimensionExist { get; set; }
        public string BinCode { get; set; }
        public string BinId { get; set; }
        public decimal StockGRVQtyRemain { get; set; }
        /// <summary>
        /// PutAwayQty is nullable, unlike StockGRVQtyRemain and BuyGRVQtyRemain, so for it null and
        /// 0 are distinct states.
        /// </summary>
        public decimal? PutAwayQty { get; set; }
        public decimal BuyGRVQtyRemain { get; set; }
        public decimal VendPrice { get; set; }
        public string ProcessJobDocID { get; set; }
        /// <summary>
        /// PJDocItemLineNo, like SODocItemLineNo, stays null until assigned and is not linked to
        /// LineNo.
        /// </summary>
        public int? PJDocItemLineNo { get; set; }
    }
}
