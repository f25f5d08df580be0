using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Header portion of the Quote / Sales Order / Advanced Order / Credit Notes / Delivery Order / Invoice / Manage Order
    ///  </summary>
    public class OrderDocEntity : BaseEntity
    {
        /// <summary>
        /// This is the only backing value held in a plain field; every other notifying property
        /// keeps its value in a private auto-property. Reads and writes go through the public
        /// CustDesc accessor in the same way.
        /// </summary>
        private string _custDesc;

        /// <summary>
        /// OrderDocEntity Constructor
        /// </summary>
        public OrderDocEntity()
        { }

        #region Data Properties

        /// <summary>
        /// Property representing the Document Number
        /// </summary>
        private string _ordDocID { get; set; }
        /// <summary>
        /// Every setter in this region raises the change notification unconditionally, even when
        /// the new value equals the old one. Bulk-loading a record therefore fires one notification
        /// per assignment to any listening screen.
        /// </summary>
        public string DocumentNumber
        {
            // Reads return exactly what was last assigned; no trimming, defaulting or validation
            // is applied.
            get { return _ordDocID; }
            set
            {
                _ordDocID = value;
                OnPropertyChanged("DocumentNumber");
            }
        }

        /// <summary>
        /// Property representing the Document Type
        /// </summary>
        private byte _docType { get; set; }
        /// <summary>
        /// The byte range limits the stored document type to 0–255.
        /// </summary>
        public byte DocType
        {
            get { return _docType; }
            set
            {
                _docType = value;
                OnPropertyChanged("DocType");
            }
        }

        /// <summary>
        /// Property representing the System Date
        /// </summary>
        private DateTime _systemDate { get; set; }
        /// <summary>
        /// An unset date reads as DateTime.MinValue rather than null, so callers that need "no
        /// date" must test for that value.
        /// </summary>
        public DateTime SystemDate
        {
            get { return _systemDate; }
            set
            {
                _systemDate = value;
                OnPropertyChanged("SystemDate");
            }
        }

        /// <summary>
        /// Property representing the Journal Date
        /// </summary>
        private DateTime _journalDate { get; set; }
        public DateTime JournalDate
        {
            get { return _journalDate; }
            set
            {
                _journalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }

        /// <summary>
        /// Property representing the Required Date
        /// </summary>
        private DateTime _required { get; set; }
        /// <summary>
        /// Required and RequiredDate are separate storage; assigning one leaves the other
        /// unchanged.
        /// </summary>
        public DateTime Required
        {
            get { return _required; }
            set
            {
                _required = value;
                OnPropertyChanged("Required");
            }
        }

        /// <summary>
        /// Property representing the Login user name
        /// </summary>
        private string _userName { get; set; }
        /// <summary>
        /// UserName is held as given, and nothing here ties it to any other user field.
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        /// <summary>
        /// Property representing the Customer Name
        /// </summary>
        private string _custName { get; set; }
        /// <summary>
        /// The getter and setter use _custName as their backing store. CustomerNo, CustomerName and
        /// CustomerDescription further down are separate values.
        /// </summary>
        public string CustomerNumber
        {
            get { return _custName; }
            set
            {
                _custName = value;
                // The string passed to OnPropertyChanged is the name listeners receive, so screens
                // watching this value must listen for exactly this string.
                OnPropertyChanged("CustomerNumber");
            }
        }

        /// <summary>
        /// Property representing the Customer Description
        /// </summary>
        public string CustDesc
        {
            // CustDesc and CustomerDescription are independent; setting one does not update the
            // other.
            get { return _custDesc; }
            set
            {
                _custDesc = value;
                OnPropertyChanged("CustDesc");
            }
        }

        /// <summary>
        /// Property representing the Sold To information
        /// </summary>
        private string _soldTo { get; set; }
        public string SoldTo
        {
            get { return _soldTo; }
            set
            {
                _soldTo = value;
                OnPropertyChanged("SoldTo");
            }
        }

        /// <summary>
        /// Property representing the Ship To information
        /// </summary>
        private string _shipTo { get; set; }
        public string ShipTo
        {
            get { return _shipTo; }
            set
            {
                _shipTo = value;
                OnPropertyChanged("ShipTo");
            }
        }

        /// <summary>
        /// Property representing the Reference value entered by the user
        /// </summary>
        private string _reference { get; set; }
        public string Reference
        {
            get { return _reference; }
            set
            {
                _reference = value;
                OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// Property representing the Sub Total for the entire Order Document 
        ///  in company currency, calculated as the sum of all lines prior to tax possibly including the header discount
        /// </summary>
        private decimal _subTotal { get; set; }
        /// <summary>
        /// Nothing in this class derives or checks the totals. A caller that sets SubTotal to
        /// 100.00 and VAT to 15.00 must also set Total to 115.00 itself if they are to agree.
        /// </summary>
        public decimal SubTotal
        {
            get { return _subTotal; }
            set
            {
                _subTotal = value;
                OnPropertyChanged("SubTotal");
            }
        }

        /// <summary>
        /// Property representing the Tax amount for the entire Order Document
        /// in company currency, calculated as the sum of the tax of all lines
        /// </summary>
        private decimal _vAT { get; set; }
        /// <summary>
        /// VAT is stored as given and is not recomputed from line values or TaxCode.
        /// </summary>
        public decimal VAT
        {
            get { return _vAT; }
            set
            {
                _vAT = value;
                OnPropertyChanged("VAT");
            }
        }

        /// <summary>
        /// Property representing the Order Document Total after tax in company currency, 
        /// calculated as the sum of all lines including Tax
        /// </summary>
        private decimal _total { get; set; }
        /// <summary>
        /// Total is not linked to SubTotal or VAT; each must be assigned separately whenever one
        /// changes.
        /// </summary>
        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                OnPropertyChanged("Total");
            }
        }

        /// <summary>
        /// Property representing Notes entered by the user on the 
        /// Notes tab of the Quote / Sales Order / Advanced Order / Credit Notes / Delivery Order / Invoice / Manage Order
        /// </summary>
        private string _notes { get; set; }
        public string Notes
        {
            get { return _notes; }
            set
            {
                _notes = value;
                OnPropertyChanged("Notes");
            }
        }

        /// <summary>
        /// Property representing whether the Sales Order has 
        /// been printed or not
        /// </summary>
        private bool _printed { get; set; }
        /// <summary>
        /// Printed and IsPrinted are separate storage, and only Printed notifies listeners.
        /// </summary>
        public bool Printed
        {
            get { return _printed; }
            set
            {
                _printed = value;
                OnPropertyChanged("Printed");
            }
        }

        /// <summary>
        /// Property representing whether the Sales Order has 
        /// been emailed or not
        /// </summary>
        private bool _emailed { get; set; }
        /// <summary>
        /// Emailed and IsEmailed are separate storage, and only Emailed notifies listeners.
        /// </summary>
        public bool Emailed
        {
            get { return _emailed; }
            set
            {
                _emailed = value;
                OnPropertyChanged("Emailed");
            }
        }

        /// <summary>
        /// Property representing whether the Sales Order is 
        /// cleared or not
        /// </summary>
        private bool _cleared { get; set; }
        public bool IsCleared
        {
            get { return _cleared; }
            set
            {
                _cleared = value;
                OnPropertyChanged("IsCleared");
            }
        }

        /// <summary>
        /// Property representing the Sales Person
        /// </summary>
        private string _salesName { get; set; }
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
        /// Property representing the Additional Information related 
        /// to the Customer
        /// </summary>
        private string _addInfo { get; set; }
        /// <summary>
        /// AdditionalInfo and AddInfo are separate values; only AdditionalInfo raises a change
        /// notification.
        /// </summary>
        public string AdditionalInfo
        {
            get { return _addInfo; }
            set
            {
                _addInfo = value;
                OnPropertyChanged("AdditionalInfo");
            }
        }

        /// <summary>
        /// Property representing the Currency of the Order Document
        /// </summary>
        private string _currency { get; set; }
        /// <summary>
        /// CurrencyCode and Currency are stored separately, and assigning one does not change the
        /// other.
        /// </summary>
        public string CurrencyCode
        {
            get { return _currency; }
            set
            {
                _currency = value;
                OnPropertyChanged("CurrencyCode");
            }
        }

        /// <summary>
        /// Property representing whether the order  document's currency is 
        /// of Foreign Type or Not
        /// </summary>
        private bool _isForeign { get; set; }
        /// <summary>
        /// IsForeign is a stored flag; it is not derived from CurrencyCode or ExchangeRate, so it
        /// must be kept in step by the caller.
        /// </summary>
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
        /// Property representing the Sub Total in foreign currency ESIAH_FCURR
        /// </summary>
        private decimal _subTotalF { get; set; }
        /// <summary>
        /// SubTotalForeign and the later SubTotalF auto-property are distinct storage. Only
        /// SubTotalForeign notifies listeners.
        /// </summary>
        public decimal SubTotalForeign
        {
            get { return _subTotalF; }
            set
            {
                _subTotalF = value;
                OnPropertyChanged("SubTotalForeign");
            }
        }

        /// <summary>
        /// Property representing the Tax amount in foreign currency ESIAH_TAXAMTF
        /// </summary>
        private decimal _vATF { get; set; }
        /// <summary>
        /// VATForeign and VATF are distinct; updating one leaves the other at its previous value.
        /// </summary>
        public decimal VATForeign
        {
            get { return _vATF; }
            set
            {
                _vATF = value;
                OnPropertyChanged("VATForeign");
            }
        }

        /// <summary>
        /// Property representing the Total including Tax in foreign currency ESIHA_INCTAXF
        /// </summary>
        private decimal _totalF { get; set; }
        /// <summary>
        /// TotalForeign and TotalF are distinct; only TotalForeign raises a change notification.
        /// </summary>
        public decimal TotalForeign
        {
            get { return _totalF; }
            set
            {
                _totalF = value;
                OnPropertyChanged("TotalForeign");
            }
        }

        /// <summary>
        /// Property representing the Exchange Rate of the Currency
        /// of the Order Document ESIAH_ESRATE
        /// </summary>
        private decimal _exchange { get; set; }
        /// <summary>
        /// ExchangeRate and Exchange are separate values. No foreign amount in this class is
        /// recomputed when the rate changes.
        /// </summary>
        public decimal ExchangeRate
        {
            get { return _exchange; }
            set
            {
                _exchange = value;
                OnPropertyChanged("ExchangeRate");
            }
        }

        /// <summary>
        /// Property representing the terms of the Invoice 
        /// ESIAH_TERMS
        /// </summary>
        private string _term { get; set; }
        public string Term
        {
            get { return _term; }
            set
            {
                _term = value;
                OnPropertyChanged("Term");
            }
        }

        /// <summary>
        /// Property representing the Department associated with the
        /// Quote / Sales Order / Advanced Order / Credit Notes / Delivery Order / Invoice / Manage Order
        /// ESIAH_DEPT
        /// </summary>
        private int? _dept { get; set; }
        /// <summary>
        /// A null Dept means no department has been assigned; 0 is a distinct stored value.
        /// Deptartment further down is separate storage.
        /// </summary>
        public int? Dept
        {
            get { return _dept; }
            set
            {
                _dept = value;
                OnPropertyChanged("Dept");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 1 
        /// ESIAH_FLD1
        /// </summary>
        private string _field1 { get; set; }
        public string Field1
        {
            get { return _field1; }
            set
            {
                _field1 = value;
                OnPropertyChanged("Field1");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 2 
        /// ESIAH_FLD2
        /// </summary>
        private string _field2 { get; set; }
        public string Field2
        {
            get { return _field2; }
            set
            {
                _field2 = value;
                OnPropertyChanged("Field2");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 3 
        /// ESIAH_FLD3
        /// </summary>
        private string _field3 { get; set; }
        public string Field3
        {
            get { return _field3; }
            set
            {
                _field3 = value;
                OnPropertyChanged("Field3");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 4 “Sub Total” and sort in the 9th column
        /// ESIAH_FLD4
        /// </summary>
        private string _field4 { get; set; }
        /// <summary>
        /// The text is held as a plain string; nothing here parses it as a number or keeps it in
        /// step with SubTotal.
        /// </summary>
        public string Field4
        {
            get { return _field4; }
            set
            {
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 5 “Vat Amount” and sort in the 11th column
        /// ESIAH_FLD5
        /// </summary>
        private string _field5 { get; set; }
        /// <summary>
        /// The text is held as a plain string, independent of VAT.
        /// </summary>
        public string Field5
        {
            get { return _field5; }
            set
            {
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 6 “Total Amount” and sort in the 13th column
        /// ESIAH_FLD6
        /// </summary>
        private string _field6 { get; set; }
        /// <summary>
        /// The text is held as a plain string, independent of Total.
        /// </summary>
        public string Field6
        {
            get { return _field6; }
            set
            {
                _field6 = value;
                OnPropertyChanged("Field6");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 7 
        /// ESIAH_FLD7
        /// </summary>
        private string _field7 { get; set; }
        public string Field7
        {
            get { return _field7; }
            set
            {
                _field7 = value;
                OnPropertyChanged("Field7");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 8 
        /// ESIAH_FLD8
        /// </summary>
        private string _field8 { get; set; }
        public string Field8
        {
            get { return _field8; }
            set
            {
                _field8 = value;
                OnPropertyChanged("Field8");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 9 
        /// ESIAH_FLD9
        /// </summary>
        private string _field9 { get; set; }
        public string Field9
        {
            get { return _field9; }
            set
            {
                _field9 = value;
                OnPropertyChanged("Field9");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 10
        /// ESIAH_FLD10
        /// </summary>
        private string _field10 { get; set; }
        public string Field10
        {
            get { return _field10; }
            set
            {
                _field10 = value;
                OnPropertyChanged("Field10");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 11 
        /// ESIAH_FLD11
        /// </summary>
        private string _field11 { get; set; }
        public string Field11
        {
            get { return _field11; }
            set
            {
                _field11 = value;
                OnPropertyChanged("Field11");
            }
        }

        /// <summary>
        /// Property representing the Custom Info 12 
        /// ESIAH_FLD12
        /// </summary>
        private string _field12 { get; set; }
        public string Field12
        {
            get { return _field12; }
            set
            {
                _field12 = value;
                OnPropertyChanged("Field12");
            }
        }

        /// <summary>
        /// Property representing the Sub Total for the entire Order Document 
        ///  in company currency, calculated as the sum of all lines prior to tax possibly including the header discount 
        ///  Formatted according to company settings
        /// </summary>
        private string _subFormated { get; set; }
        /// <summary>
        /// The formatted strings are set by the caller and are never regenerated here. After
        /// SubTotal changes, SubFormatted keeps its old text until it is assigned again.
        /// </summary>
        public string SubFormatted
        {
            get { return _subFormated; }
            set
            {
                _subFormated = value;
                OnPropertyChanged("SubFormatted");
            }
        }

        /// <summary>
        /// Property representing the Sub Total in foreign currency ESIAH_FCURR
        /// Formatted according to company settings
        /// </summary>
        private string _subFFormated { get; set; }
        /// <summary>
        /// This is not derived from SubTotalForeign; it must be reassigned whenever that value
        /// changes.
        /// </summary>
        public string SubFFormatted
        {
            get { return _subFFormated; }
            set
            {
                _subFFormated = value;
                OnPropertyChanged("SubFFormatted");
            }
        }

        /// <summary>
        /// Property representing the Tax amount for the entire Order Document
        /// in company currency, calculated as the sum of the tax of all lines
        /// Formatted according to company settings
        /// </summary>
        private string _vATFormatted { get; set; }
        /// <summary>
        /// This is not derived from VAT; it must be reassigned alongside it.
        /// </summary>
        public string VATFormatted
        {
            get { return _vATFormatted; }
            set
            {
                _vATFormatted = value;
                OnPropertyChanged("VATFormatted");
            }
        }

        /// <summary>
        /// Property representing the Order Document Total after tax in company currency, 
        /// calculated as the sum of all lines including Tax
        /// Formatted according to company settings
        /// </summary>
        private string _totFormatted { get; set; }
        /// <summary>
        /// This is not derived from Total; it must be reassigned alongside it.
        /// </summary>
        public string TotalFormatted
        {
            get { return _totFormatted; }
            set
            {
                _totFormatted = value;
                OnPropertyChanged("TotalFormatted");
            }
        }

        /// <summary>
        /// Property representing the Custom Date 1
        /// ESIAH_DATE1
        /// </summary>
        private DateTime _field13 { get; set; }
        /// <summary>
        /// Unset custom dates read as DateTime.MinValue.
        /// </summary>
        public DateTime Field13
        {
            get { return _field13; }
            set
            {
                _field13 = value;
                OnPropertyChanged("Field13");
            }
        }

        /// <summary>
        /// Property representing the Custom Date 2
        /// ESIAH_DATE2
        /// </summary>
        private DateTime _field14 { get; set; }
        public DateTime Field14
        {
            get { return _field14; }
            set
            {
                _field14 = value;
                OnPropertyChanged("Field14");
            }
        }

        /// <summary>
        /// Property representing the Discount Percentage on the Order Document
        /// Stored in the database table and field QTCHDR_DISCPERC, ESIAH_DISCPERC
        /// </summary>
        private decimal _discPerc { get; set; }
        /// <summary>
        /// The notification raised here uses the text "DiscountPercentage". The separate DiscPerc
        /// auto-property below is not notified by this setter.
        /// </summary>
        public decimal DiscountPercentage
        {
            get { return _discPerc; }
            set
            {
                _discPerc = value;
                OnPropertyChanged("DiscountPercentage");
            }
        }

        /// <summary>
        /// Property representing the Discount Amount on the Order Document
        /// Stored in the database table and field QTCHDR_DISCAMT, ESIAH_DISCAMT
        /// </summary>
        private decimal _discAmt { get; set; }
        /// <summary>
        /// The percentage and the amounts are stored independently. Setting a 10 percent discount
        /// does not change DiscountAmount, so the caller must supply both.
        /// </summary>
        public decimal DiscountAmount
        {
            get { return _discAmt; }
            set
            {
                _discAmt = value;
                OnPropertyChanged("DiscountAmount");
            }
        }

        /// <summary>
        /// Property representing the Discount Amount on the Order Document in Foreign Amount
        /// Stored in the database table and field QTCHDR_DISCAMTF, ESIAH_DISCAMTF
        /// </summary>
        private decimal _discAmtF { get; set; }
        /// <summary>
        /// DiscountAmountForeign and DiscAmtF are distinct storage.
        /// </summary>
        public decimal DiscountAmountForeign
        {
            get { return _discAmtF; }
            set
            {
                _discAmtF = value;
                OnPropertyChanged("DiscountAmountForeign");
            }
        }

        /// <summary>
        /// Property representing the Sub Total discount in foreign currency ESIAH_DISCAMTF
        /// Formatted according to company settings
        /// </summary>
        private string _discFormatted { get; set; }
        /// <summary>
        /// This is set by the caller and is not regenerated from either discount amount.
        /// </summary>
        public string DiscountFormatted
        {
            get { return _discFormatted; }
            set
            {
                _discFormatted = value;
                OnPropertyChanged("DiscountFormatted");
            }
        }

        /// <summary>
        /// Property representing the Document Number of the Quote being sent to FreeHand
        /// </summary>
        private string _ordFQDocID { get; set; }
        /// <summary>
        /// OrdFQDocID and FreehandQuoteDocNumber are separate values; only OrdFQDocID notifies
        /// listeners.
        /// </summary>
        public string OrdFQDocID
        {
            get { return _ordFQDocID; }
            set
            {
                _ordFQDocID = value;
                OnPropertyChanged("OrdFQDocID");
            }
        }

        /// <summary>
        /// Property representing the Document Status Code of the Order Document  
        /// in the Header Information - HeaderSplit ViewModel
        /// </summary>
        private string _statusTypeCode { get; set; }
        /// <summary>
        /// StatusTypeCode and statusCode are separate storage, and only StatusTypeCode notifies
        /// listeners.
        /// </summary>
        public string StatusTypeCode
        {
            get { return _statusTypeCode; }
            set
            {
                _statusTypeCode = value;
                OnPropertyChanged("StatusTypeCode");
            }
        }

        /// <summary>
        /// Property representing the Bookmark status for the Order Document
        /// </summary>
        private bool _bookmark { get; set; }
        public bool Bookmark
        {
            get { return _bookmark; }
            set
            {
                _bookmark = value;
                OnPropertyChanged("Bookmark");
            }
        }

        /// <summary>
        /// Property representing the Credit Note Reason Code of the Order Document
        /// </summary>
        private string _cNReasonCode { get; set; }
        public string CNReasonCode
        {
            get { return _cNReasonCode; }
            set
            {
                _cNReasonCode = value;
                OnPropertyChanged("CNReasonCode");
            }
        }

        /// <summary>
        /// Property representing whether the Order Document being a Credit Note is 
        /// used for Repair Items or Not
        /// </summary>
        private bool _isRepair { get; set; }
        public bool IsRepair
        {
            get { return _isRepair; }
            set
            {
                _isRepair = value;
                OnPropertyChanged("IsRepair");
            }
        }

        /// <summary>
        /// Property representing the Delivery method code of the Order Document
        /// </summary>
        private string _delMethodCode { get; set; }
        public string DelMethodCode
        {
            get { return _delMethodCode; }
            set
            {
                _delMethodCode = value;
                OnPropertyChanged("DelMethodCode");
            }
        }

        /// <summary>
        /// Property representing the Total Weight of the Order Document
        /// </summary>
        private decimal _totalWeight { get; set; }
        /// <summary>
        /// Total weights are stored as given; they are not summed here from ItemWeight or
        /// VolumetricWeight.
        /// </summary>
        public decimal TotalWeight
        {
            get { return _totalWeight; }
            set
            {
                _totalWeight = value;
                OnPropertyChanged("TotalWeight");
            }
        }

        /// <summary>
        /// Property representing the Total Volumetric Weight of the Order Document
        /// </summary>
        private decimal _totalVolWeight { get; set; }
        public decimal TotalVolWeight
        {
            get { return _totalVolWeight; }
            set
            {
                _totalVolWeight = value;
                OnPropertyChanged("TotalVolWeight");
            }
        }

        /// <summary>
        /// Property representing the Sales Order Reason Code of the Order Document
        /// </summary>
        private string _sOReasonCode  { get; set; }
        public string SOReasonCode
        {
            get { return _sOReasonCode; }
            set
            {
                _sOReasonCode = value;
                OnPropertyChanged("SOReasonCode");
            }
        }

        /// <summary>
        /// Property representing the Delivery Cost of the Order Document
        /// </summary>
        private decimal _deliveryCost { get; set; }
        /// <summary>
        /// DeliveryCost, DeliveryCostForeign and DeliveryCostF are independent. Only the first two
        /// raise notifications.
        /// </summary>
        public decimal DeliveryCost
        {
            get { return _deliveryCost; }
            set
            {
                _deliveryCost = value;
                OnPropertyChanged("DeliveryCost");
            }
        }

        /// <summary>
        /// Property representing the Delivery Cost F of the Order Document
        /// </summary>
        private decimal  _deliveryCostF { get; set; }
        public decimal DeliveryCostForeign
        {
            get { return _deliveryCostF; }
            set
            {
                _deliveryCostF = value;
                OnPropertyChanged("DeliveryCostForeign");
            }
        }

        /// <summary>
        /// Property representing the Delivery Cost of the Order Document formatted according to company settings
        /// </summary>
        private string _deliveryCostFormatted { get; set; }
        /// <summary>
        /// This is not regenerated from DeliveryCost; it must be reassigned when that value
        /// changes.
        /// </summary>
        public string DeliveryCostFormatted
        {
            get { return _deliveryCostFormatted; }
            set
            {
                _deliveryCostFormatted = value;
                OnPropertyChanged("DeliveryCostFormatted");
            }
        }

        /// <summary>
        /// Property representing the Shipping Audit Trail of the Order Document
        /// </summary>
        private bool _shipmentsAuditTrail { get; set; }
        public bool ShipmentsAuditTrail
        {
            get { return _shipmentsAuditTrail; }
            set
            {
                _shipmentsAuditTrail = value;
                OnPropertyChanged("ShipmentsAuditTrail");
            }
        }

        #endregion
        #region Extended properties

        /// <summary>
        /// The extended properties are plain auto-properties with no change notification. Assigning
        /// them does not refresh bound screens until some notifying property changes or the record
        /// is rebound.
        /// </summary>
        public int LineNumber { get; set; }
        public string InventoryNumber { get; set; }
        public string Location { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }
        public int Type { get; set; }
        public string TaxCode { get; set; }
        public decimal PriceEaExc { get; set; }
        /// <summary>
        /// Line values are stored as supplied, and nothing here checks that LineTotExc equals
        /// PriceEaExc times Quantity. For example, 3 at 10.00 each is 30.00 only if the caller sets
        /// it so.
        /// </summary>
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public decimal PriceEaInc { get; set; }
        public decimal LineTotInc { get; set; }
        public decimal PriceEaExcF { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotIncTaxF { get; set; }
        public decimal LineDiscPerc { get; set; }
        public decimal LineDiscAmt { get; set; }
        public decimal LineDiscAmtF { get; set; }
        public string InventoryField1 { get; set; }
        public string InventoryField2 { get; set; }
        public string InventoryField3 { get; set; }
        public string InventoryField4 { get; set; }
        public string InventoryField5 { get; set; }
        public string InventoryField6 { get; set; }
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
        public string PartExtendedDesc { get; set; }
        public decimal BuyoutCost { get; set; }
        public decimal ItemWeight { get; set; }
        public decimal VolumetricWeight { get; set; }
        public bool IsContainerItem { get; set; }
        public string Method { get; set; }

        /// <summary>
        /// CustomerName is separate from CustomerNumber and CustomerNo; none of them update the
        /// others.
        /// </summary>
        public string CustomerName { get; set; }
        /// <summary>
        /// Null means no department, as with Dept, but the two are stored separately.
        /// </summary>
        public int? Deptartment { get; set; }
        public string PartDescription { get; set; }
        public bool IsDiscountTax { get; set; }
        public int? RevisionNumber { get; set; }
        /// <summary>
        /// Null leaves the lay-by state unset, which is distinct from false.
        /// </summary>
        public bool? IsLayby { get; set; }
        public string SelectedSalesPerson { get; set; }
        public string StoreNumber { get; set; }
        public string EDI { get; set; }
        /// <summary>
        /// The array reference is stored as given, so later changes to the caller's array show
        /// through this property.
        /// </summary>
        public byte[] CustomerSignature { get; set; }
        /// <summary>
        /// SubTotalF, TotalF and VATF are separate from SubTotalForeign, TotalForeign and
        /// VATForeign, and do not notify listeners.
        /// </summary>
        public decimal SubTotalF { get; set; }
        public decimal TotalF { get; set; }
        public decimal VATF { get; set; }
        /// <summary>
        /// This is the sum of all the  line CostEa this is all in sysco
        /// </summary>
        public decimal TotalCost { get; set; }
        /// <summary>
        /// TotalMarkup is stored as given and is not derived here from TotalCost or SubTotal.
        /// </summary>
        public decimal TotalMarkup { get; set; }

        /// <summary>
        /// IsDeclined and IsApproved are independent flags; nothing here prevents both from being
        /// true at once.
        /// </summary>
        public bool IsDeclined { get; set; }
        public bool IsApproved { get; set; }
        public string ApprovedBy { get; set; }
        public string CustomerDescription { get; set; }

        /// <summary>
        /// Property representing the Order Document Total after tax in fereign currency, 
        /// calculated as the sum of all lines including Tax, created for new label
        /// Formatted according to company settings
        /// </summary>
        private string _totFFormatted { get; set; }
        /// <summary>
        /// This is the only notifying property in this region. It is not regenerated from
        /// TotalForeign or TotalF.
        /// </summary>
        public string TotalFFormatted
        {
            get { return _totFFormatted; }
            set
            {
                _totFFormatted = value;
                OnPropertyChanged("TotalFFormatted");
            }
        }

        public Guid SessionID { get; set; }
        /// <summary>
        /// ApprovedDate reads as DateTime.MinValue until assigned, whatever IsApproved holds.
        /// </summary>
        public DateTime ApprovedDate { get; set; }
        public DateTime RowUpdated { get; set; }
        public string VendDesc { get; set; }
        public string DocID { get; set; }
        public bool FromSO { get; set; }
        public string SONumber { get; set; }
        /// <summary>
        /// IsPrinted and IsEmailed do not notify listeners and are not linked to Printed or
        /// Emailed.
        /// </summary>
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        public DateTime RequiredDate { get; set; }
        /// <summary>
        /// The flag and ReservedNumber are independent; ReservedNumber may hold a value while the
        /// flag is false.
        /// </summary>
        public bool IsReservedNumber { get; set; }
        public string ReservedNumber { get; set; }
        public string AddInfo { get; set; }
        public string CustomerNo { get; set; }
        public string CustomerEmail { get; set; }
        public string Currency { get; set; }
        public decimal DeliveryCostF { get; set; }
        public decimal Exchange{ get; set; }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public string FreehandQuoteDocNumber { get; set; }
        /// <summary>
        /// As with CustomerSignature, the array reference is stored as given.
        /// </summary>
        public byte[] DocumentSignature { get; set; }
        public string statusCode { get; set; }
        /// <summary>
        /// LineNo and LineNumber are separate values.
        /// </summary>
        public int LineNo { get; set; }

        public string PartNumber { get; set; }
        public string PartDesc { get; set; }
        /// <summary>
        /// Qty and Quantity are separate values, and neither updates the other.
        /// </summary>
        public decimal Qty { get; set; }
        public decimal UnitPriceInclF { get; set; }
        public decimal LineTotalInclF { get; set; }

        public string InvField1 { get; set; }
        public string InvField2 { get; set; }
        public string InvField3 { get; set; }
        public string InvField4 { get; set; }
        public string InvField5 { get; set; }
        public string InvField6 { get; set; }
        public bool IsPODRequired { get; set; }
        public string BinCode { get; set; }
        public string SerialNumber { get; set; }
        public bool IsExpiryDate { get; set; }
        /// <summary>
        /// ExpiryDate reads as DateTime.MinValue until assigned; IsExpiryDate is a separate flag
        /// and does not gate it.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        #endregion
    }
}
