/*
 * Holds one line's values (InvDocID, LineNo, part, quantity, price, tax, currency, discount,
 * stock, billing-date and source-document members) and performs no calculation; every figure is
 * stored exactly as assigned. The first group of members pairs a private auto-property with a
 * public property whose setter stores the value and then calls the inherited OnPropertyChanged
 * with that property's name as a literal string. The later group, from ProjNumber onward, is plain
 * auto-properties that raise nothing, except BinIdString, which also copies its value into BinID.
 * Callers fill the object through these setters, and nothing here requires any order of assignment
 * or keeps related values consistent.
 */
using DevExpress.XtraScheduler;
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Every notifying setter in this class calls OnPropertyChanged, inherited from BaseEntity,
    /// with a hand-written string; renaming a public property without changing its string leaves
    /// the call reporting the old name.
    /// </summary>
    public class InvoiceDocDTEntity : BaseEntity
    {
        /// <summary>
        /// The only plain backing field in the class; it stays null until BinIdString is first
        /// assigned, and a direct assignment to BinID never flows back into it.
        /// </summary>
        private string _binIdString;
        /// <summary>
        /// Assigns nothing, so a new instance has language defaults: null for strings and arrays, 0
        /// for decimal, int and byte members, false for bools, null for nullable members, and
        /// Guid.Empty for TransactionFieldGUID. No notification fires during construction.
        /// </summary>
        public InvoiceDocDTEntity()
        {
        }

        /// <summary>
        /// The backing members are private auto-properties, not fields, and only their public
        /// property reads them; assigning _invDocID directly inside the class changes InvDocID with
        /// no OnPropertyChanged call.
        /// </summary>
        private string _invDocID { get; set; }
        public string InvDocID
        {
            get
            {
                return _invDocID;
            }
            set
            {
                _invDocID = value;
                // The call comes after the store, so a handler that reads InvDocID sees the new
                // value; it fires on every assignment, even when the same value is assigned again.
                OnPropertyChanged("InvDocID");
            }
        }

        private int _lineNo { get; set; }

        /// <summary>
        /// An int with no range check; zero, negative values and the same number on two lines are
        /// all accepted.
        /// </summary>
        public int LineNo
        {
            get
            {
                return _lineNo;
            }
            set
            {
                _lineNo = value;
                OnPropertyChanged("LineNo");
            }
        }

        private string _partNumber { get; set; }

        public string PartNumber
        {
            get
            {
                return _partNumber;
            }
            set
            {
                _partNumber = value;
                OnPropertyChanged("PartNumber");
            }
        }

        private string _location { get; set; }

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


        private string _partDesc { get; set; }

        public string PartDesc
        {
            get
            {
                return _partDesc;
            }
            set
            {
                _partDesc = value;
                OnPropertyChanged("PartDesc");
            }
        }

        private decimal _qty { get; set; }

        /// <summary>
        /// No sign or scale check; it is not linked to StockQty or SOQty, and changing it does not
        /// touch any total.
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

        private string _unit { get; set; }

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

        private byte _type { get; set; }

        /// <summary>
        /// Being a byte, it holds only 0 to 255; a caller converting a larger int must cast, and in
        /// the default unchecked context (byte)256 yields 0.
        /// </summary>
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

        private decimal _priceEaExc { get; set; }

        public decimal PriceEaExc
        {
            get
            {
                return _priceEaExc;
            }
            set
            {
                _priceEaExc = value;
                OnPropertyChanged("PriceEaExc");
            }
        }

        private decimal _lineTotExc { get; set; }

        /// <summary>
        /// Not derived from Qty and PriceEaExc: with Qty 3 and PriceEaExc 10 this still reads
        /// whatever was last assigned, 0 on a new instance.
        /// </summary>
        public decimal LineTotExc
        {
            get
            {
                return _lineTotExc;
            }
            set
            {
                _lineTotExc = value;
                OnPropertyChanged("LineTotExc");
            }
        }

        private decimal _lineTaxAmt { get; set; }

        /// <summary>
        /// Stored independently of TaxRate, TaxCode and the exclusive and inclusive totals;
        /// assigning TaxRate does not change this amount.
        /// </summary>
        public decimal LineTaxAmt
        {
            get
            {
                return _lineTaxAmt;
            }
            set
            {
                _lineTaxAmt = value;
                OnPropertyChanged("LineTaxAmt");
            }
        }

        private decimal _priceEaInc { get; set; }

        public decimal PriceEaInc
        {
            get
            {
                return _priceEaInc;
            }
            set
            {
                _priceEaInc = value;
                OnPropertyChanged("PriceEaInc");
            }
        }

        private decimal _lineTotInc { get; set; }

        public decimal LineTotInc
        {
            get
            {
                return _lineTotInc;
            }
            set
            {
                _lineTotInc = value;
                OnPropertyChanged("LineTotInc");
            }
        }

        private string _taxCode { get; set; }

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

        private decimal _taxRate { get; set; }

        public decimal TaxRate
        {
            get
            {
                return _taxRate;
            }
            set
            {
                _taxRate = value;
                OnPropertyChanged("TaxRate");
            }
        }

        private byte[] _taxObj { get; set; }

        /// <summary>
        /// The getter returns the held array reference itself, so changing an element through it
        /// alters this object with no notification; only assigning an array through the setter
        /// raises TaxObj.
        /// </summary>
        public byte[] TaxObj
        {
            get
            {
                return _taxObj;
            }
            set
            {
                _taxObj = value;
                OnPropertyChanged("TaxObj");
            }
        }

        private string _currency { get; set; }

        public string Currency
        {
            get
            {
                return _currency;
            }
            set
            {
                _currency = value;
                OnPropertyChanged("Currency");
            }
        }

        private bool _isForeign { get; set; }

        /// <summary>
        /// Nothing in this class ties IsForeign to the members ending in F; they are stored and
        /// notified the same way whatever this flag holds.
        /// </summary>
        public bool IsForeign
        {
            get
            {
                return _isForeign;
            }
            set
            {
                _isForeign = value;
                OnPropertyChanged("IsForeign");
            }
        }

        private decimal _priceEaExcF { get; set; }
        /// <summary>
        /// The members ending in F mirror the price, total and tax members above but are separate
        /// values; assigning one never updates its counterpart, so each side must be set on its
        /// own.
        /// </summary>
        public decimal PriceEaExcF
        {
            get
            {
                return _priceEaExcF;
            }
            set
            {
                _priceEaExcF = value;
                OnPropertyChanged("PriceEaExcF");
            }
        }

        private decimal _lineTotExcF { get; set; }
        public decimal LineTotExcF
        {
            get
            {
                return _lineTotExcF;
            }
            set
            {
                _lineTotExcF = value;
                OnPropertyChanged("LineTotExcF");
            }
        }

        private decimal _lineTaxAmtF { get; set; }
        public decimal LineTaxAmtF
        {
            get
            {
                return _lineTaxAmtF;
            }
            set
            {
                _lineTaxAmtF = value;
                OnPropertyChanged("LineTaxAmtF");
            }
        }

        private decimal _eaIncTaxF { get; set; }
        public decimal EaIncTaxF
        {
            get
            {
                return _eaIncTaxF;
            }
            set
            {
                _eaIncTaxF = value;
                OnPropertyChanged("EaIncTaxF");
            }
        }

        private decimal _totIncTaxF { get; set; }
        public decimal TotIncTaxF
        {
            get
            {
                return _totIncTaxF;
            }
            set
            {
                _totIncTaxF = value;
                OnPropertyChanged("TotIncTaxF");
            }
        }

        private string _invField1 { get; set; }
        /// <summary>
        /// The six InvField and twelve LineField strings carry no rules in this class; each stores
        /// any string, null included, and notifies under its own name.
        /// </summary>
        public string InvField1
        {
            get
            {
                return _invField1;
            }
            set
            {
                _invField1 = value;
                OnPropertyChanged("InvField1");
            }
        }


        private string _invField2 { get; set; }
        public string InvField2
        {
            get
            {
                return _invField2;
            }
            set
            {
                _invField2 = value;
                OnPropertyChanged("InvField2");
            }
        }

        private string _invField3 { get; set; }
        public string InvField3
        {
            get
            {
                return _invField3;
            }
            set
            {
                _invField3 = value;
                OnPropertyChanged("InvField3");
            }
        }

        private string _invField4 { get; set; }
        public string InvField4
        {
            get
            {
                return _invField4;
            }
            set
            {
                _invField4 = value;
                OnPropertyChanged("InvField4");
            }
        }

        private string _invField5 { get; set; }
        public string InvField5
        {
            get
            {
                return _invField5;
            }
            set
            {
                _invField5 = value;
                OnPropertyChanged("InvField5");
            }
        }

        private string _invField6 { get; set; }
        public string InvField6
        {
            get
            {
                return _invField6;
            }
            set
            {
                _invField6 = value;
                OnPropertyChanged("InvField6");
            }
        }

        private string _lineField1 { get; set; }
        /// <summary>
        /// Same pattern as InvField1 to InvField6; every LineField setter notifies only its own
        /// name.
        /// </summary>
        public string LineField1
        {
            get
            {
                return _lineField1;
            }
            set
            {
                _lineField1 = value;
                OnPropertyChanged("LineField1");
            }
        }

        private string _lineField2 { get; set; }
        public string LineField2
        {
            get
            {
                return _lineField2;
            }
            set
            {
                _lineField2 = value;
                OnPropertyChanged("LineField2");
            }
        }

        private string _lineField3 { get; set; }
        public string LineField3
        {
            get
            {
                return _lineField3;
            }
            set
            {
                _lineField3 = value;
                OnPropertyChanged("LineField3");
            }
        }

        private string _lineField4 { get; set; }
        public string LineField4
        {
            get
            {
                return _lineField4;
            }
            set
            {
                _lineField4 = value;
                OnPropertyChanged("LineField4");
            }
        }

        private string _lineField5 { get; set; }
        public string LineField5
        {
            get
            {
                return _lineField5;
            }
            set
            {
                _lineField5 = value;
                OnPropertyChanged("LineField5");
            }
        }

        private string _lineField6 { get; set; }
        public string LineField6
        {
            get
            {
                return _lineField6;
            }
            set
            {
                _lineField6 = value;
                OnPropertyChanged("LineField6");
            }
        }

        private string _lineField7 { get; set; }
        public string LineField7
        {
            get
            {
                return _lineField7;
            }
            set
            {
                _lineField7 = value;
                OnPropertyChanged("LineField7");
            }
        }

        private string _lineField8 { get; set; }
        public string LineField8
        {
            get
            {
                return _lineField8;
            }
            set
            {
                _lineField8 = value;
                OnPropertyChanged("LineField8");
            }
        }

        private string _lineField9 { get; set; }
        public string LineField9
        {
            get
            {
                return _lineField9;
            }
            set
            {
                _lineField9 = value;
                OnPropertyChanged("LineField9");
            }
        }

        private string _lineField10 { get; set; }
        public string LineField10
        {
            get
            {
                return _lineField10;
            }
            set
            {
                _lineField10 = value;
                OnPropertyChanged("LineField10");
            }
        }

        private string _lineField11 { get; set; }
        public string LineField11
        {
            get
            {
                return _lineField11;
            }
            set
            {
                _lineField11 = value;
                OnPropertyChanged("LineField11");
            }
        }

        private string _lineField12 { get; set; }
        public string LineField12
        {
            get
            {
                return _lineField12;
            }
            set
            {
                _lineField12 = value;
                OnPropertyChanged("LineField12");
            }
        }

        private decimal _lineDiscPerc { get; set; }
        /// <summary>
        /// Accepted without a range check, so 150 or -5 are stored as given, and LineDiscAmt is not
        /// computed from it.
        /// </summary>
        public decimal LineDiscPerc
        {
            get
            {
                return _lineDiscPerc;
            }
            set
            {
                _lineDiscPerc = value;
                OnPropertyChanged("LineDiscPerc");
            }
        }

        private decimal _lineDiscAmt { get; set; }
        public decimal LineDiscAmt
        {
            get
            {
                return _lineDiscAmt;
            }
            set
            {
                _lineDiscAmt = value;
                OnPropertyChanged("LineDiscAmt");
            }
        }

        private decimal _lineDiscAmtF { get; set; }
        public decimal LineDiscAmtF
        {
            get
            {
                return _lineDiscAmtF;
            }
            set
            {
                _lineDiscAmtF = value;
                OnPropertyChanged("LineDiscAmtF");
            }
        }

        private bool _discountTax { get; set; }
        /// <summary>
        /// Only a stored flag; setting it does not alter LineTaxAmt or any other tax member.
        /// </summary>
        public bool DiscountTax
        {
            get
            {
                return _discountTax;
            }
            set
            {
                _discountTax = value;
                OnPropertyChanged("DiscountTax");
            }
        }

        private decimal _stockQty { get; set; }
        /// <summary>
        /// Kept apart from Qty, and no conversion is made between Unit and StockUnit.
        /// </summary>
        public decimal StockQty
        {
            get
            {
                return _stockQty;
            }
            set
            {
                _stockQty = value;
                OnPropertyChanged("StockQty");
            }
        }

        private string _stockUnit { get; set; }
        public string StockUnit
        {
            get
            {
                return _stockUnit;
            }
            set
            {
                _stockUnit = value;
                OnPropertyChanged("StockUnit");
            }
        }

        private decimal _standardCost { get; set; }
        public decimal StandardCost
        {
            get
            {
                return _standardCost;
            }
            set
            {
                _standardCost = value;
                OnPropertyChanged("StandardCost");
            }
        }

        private decimal _lastPPUnit { get; set; }
        public decimal LastPPUnit
        {
            get
            {
                return _lastPPUnit;
            }
            set
            {
                _lastPPUnit = value;
                OnPropertyChanged("LastPPUnit");
            }
        }

        private string _salesName { get; set; }
        public string SalesName
        {
            get
            {
                return _salesName;
            }
            set
            {
                _salesName = value;
                OnPropertyChanged("SalesName");
            }
        }

        private decimal _cOGS { get; set; }
        public decimal COGS
        {
            get
            {
                return _cOGS;
            }
            set
            {
                _cOGS = value;
                OnPropertyChanged("COGS");
            }
        }

        private decimal _sOQty { get; set; }
        public decimal SOQty
        {
            get
            {
                return _sOQty;
            }
            set
            {
                _sOQty = value;
                OnPropertyChanged("SOQty");
            }
        }

        private decimal _sOQtyRemain { get; set; }
        /// <summary>
        /// No check ties this to SOQty; a remaining quantity larger than SOQty, or below zero, is
        /// accepted.
        /// </summary>
        public decimal SOQtyRemain
        {
            get
            {
                return _sOQtyRemain;
            }
            set
            {
                _sOQtyRemain = value;
                OnPropertyChanged("SOQtyRemain");
            }
        }

        private string _partExtendedDesc { get; set; }
        public string PartExtendedDesc
        {
            get
            {
                return _partExtendedDesc;
            }
            set
            {
                _partExtendedDesc = value;
                OnPropertyChanged("PartExtendedDesc");
            }
        }

        private decimal _itemWeight { get; set; }
        public decimal ItemWeight
        {
            get
            {
                return _itemWeight;
            }
            set
            {
                _itemWeight = value;
                OnPropertyChanged("ItemWeight");
            }
        }

        private decimal _volumetricWeight { get; set; }
        public decimal VolumetricWeight
        {
            get
            {
                return _volumetricWeight;
            }
            set
            {
                _volumetricWeight = value;
                OnPropertyChanged("VolumetricWeight");
            }
        }

        private bool _containerItem { get; set; }
        /// <summary>
        /// Independent of ContainerItemGUID further down; the flag can be true while the GUID is
        /// null, or the reverse.
        /// </summary>
        public bool ContainerItem
        {
            get
            {
                return _containerItem;
            }
            set
            {
                _containerItem = value;
                OnPropertyChanged("ContainerItem");
            }
        }

        private bool _delCost { get; set; }
        public bool DelCost
        {
            get
            {
                return _delCost;
            }
            set
            {
                _delCost = value;
                OnPropertyChanged("DelCost");
            }
        }

        private int _billingMethod { get; set; }
        /// <summary>
        /// An int with no range check; any value is stored and notified.
        /// </summary>
        public int BillingMethod
        {
            get
            {
                return _billingMethod;
            }
            set
            {
                _billingMethod = value;
                OnPropertyChanged("BillingMethod");
            }
        }

        /// <summary>
        /// From here on the members are plain auto-properties that call no OnPropertyChanged, so a
        /// listener waiting for change notifications is not told when they change; BinIdString is
        /// the one exception.
        /// </summary>
        public string ProjNumber { get; set; }

        public bool IsInvSerialType { get; set; }

        public decimal GPCalc { get; set; }
        public string DimProCode { get; set; }
        public string UnitOfMeasure { get; set; }
        public bool IsDimensionExist { get; set; }
        /// <summary>
        /// Not nullable, so an unset value and an explicit Guid.Empty read the same, unlike
        /// ContainerItemGUID, which can be null.
        /// </summary>
        public Guid TransactionFieldGUID { get; set; }
        public decimal LastReceivedCost { get; set; }

        public string ContBillType { get; set; }

        public bool IsAnnualIncreaseChecked { get; set; }
        public int ContractPrice { get; set; }
        /// <summary>
        /// Each nullable date reads null until assigned; no ordering is enforced among the billing
        /// dates.
        /// </summary>
        public DateTime? IncreaseStartDate { get; set; }
        public DateTime? SetUpDate { get; set; }
        public DateTime? NextBillDate { get; set; }
        public DateTime? BillingScheduleStart { get; set; }
        public DateTime? LastBillDate { get; set; }
        public DateTime? NextInvoiceDate { get; set; }

        public string BillingFrequncy { get; set; }

        public DateTime? ActivationDate { get; set; }
        /// <summary>
        /// Not checked against ActivationDate; a termination date before activation is accepted.
        /// </summary>
        public DateTime? TerminationDate { get; set; }

        public decimal BuyoutCost { get; set; }
        /// <summary>
        /// Nullable, so null (never set) and 0 remain distinguishable, unlike the non-nullable
        /// decimals around it.
        /// </summary>
        public decimal? UsedQty { get; set; }

        public Guid? ContainerItemGUID { get; set; }
        public bool IsAutoBuild { get; set; }
        public bool IsAutoBuildSameLoc { get; set; }
        public decimal AutoBuildLRC { get; set; }
        public decimal AutoBuildSC { get; set; }
        public decimal AutoBuildMALocDef { get; set; }
        public decimal AutoBuildMALocation { get; set; }
        public decimal AutoBuildMAMain { get; set; }

        public string BinCode { get; set; }
        public string BinID { get; set; }

        /// <summary>
        /// The setter writes the same value to BinID and then notifies only under BinIdString;
        /// BinID changes silently. The link runs one way: after BinIdString = "A" and then BinID =
        /// "B", BinIdString still reads "A" while BinID reads "B".
        /// </summary>
        public string BinIdString 
        {
            get
            {
                return _binIdString;
            }
            set
            {
                _binIdString = value;
                BinID = _binIdString;
                OnPropertyChanged("BinIdString");
            }
        }
        public decimal Cost { get; set; }
        /// <summary>
        /// Three states: null when never assigned, otherwise true or false.
        /// </summary>
        public bool? IsCashPrice { get; set; }
        public bool NewsSubscribed { get; set; }
        public string Email { get; set; }
        public string URACategoryCode { get; set; }
        public string Request { get; set; }

        /// <summary>
        /// Nothing requires OrdDADocID or DALineNo to be set when IsFrom is true; DALineNo reads
        /// null until assigned.
        /// </summary>
        public bool IsFrom { get; set; }
        public string OrdDADocID { get; set; }
        public int? DALineNo { get; set; }

        /// <summary>
        /// Like the group above, IsFromGRV, GRVDocNum and GRVLineNo are independent; GRVLineNo
        /// reads null until assigned.
        /// </summary>
        public bool IsFromGRV { get; set; }
        public string GRVDocNum { get; set; }
        public int? GRVLineNo { get; set; }

        /// <summary>
        /// Not nullable, so an unassigned SOLineNo reads 0 and cannot be told from a real 0.
        /// </summary>
        public int SOLineNo { get; set; }
        public string OrigDocID { get; set; }

        /// <summary>
        /// Plain flag and string with no notification and no link to InvDocID.
        /// </summary>
        public bool IsMethod { get; set; }
        public string InvDocIDToCheckIsFroInvoice { get; set; }
    }
}
