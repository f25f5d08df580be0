/*
 * Holds one invoice document's values as a set of properties that other code fills in and reads
 * back, with no calculation of its own. Most properties store the value in a private auto-property
 * and then call OnPropertyChanged, inherited from BaseEntity, with the property's name as a string
 * literal. A few members (StoreNumber, EDI, the two collections, IsPODCaptured,
 * CustomerDescription, Qty) are plain auto-properties and make no such call. Totals,
 * foreign-currency amounts, formatted strings and per-line figures are all stored separately, so
 * whoever sets one value must also set the others that should agree with it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Palladium.Entities
{
    /// <summary>
    /// Stores values only: there is no validation, no rounding and no link between related values.
    /// Every setter accepts whatever it is given, including null strings, negative amounts and
    /// DateTime.MinValue, and the getters hand the value back unchanged.
    /// </summary>
    public class InvoiceDocEntity : BaseEntity
    {


        /// <summary>
        /// Starts as string.Empty, so LPO reads "" on a new object instead of null. The string
        /// properties backed by private auto-properties read null until first set.
        /// </summary>
        private string lpo = string.Empty;
        /// <summary>
        /// Starts as string.Empty in the same way, so VendInvNo reads "" rather than null on a new
        /// object.
        /// </summary>
        private string vendInvNo = string.Empty;

        /// <summary>
        /// The constructor sets nothing. After it runs, SalesEntities and AuthorizeTrackingList are
        /// null, DateTime properties hold DateTime.MinValue, numbers are 0, flags are false and
        /// nullable ids are null. Callers must assign the collections before adding to them.
        /// </summary>
        public InvoiceDocEntity()
        {
            
        }

        /// <summary>
        /// Storage is a private auto-property rather than a plain field, and the public property
        /// reads and writes through it. Every notifying property below follows the same pattern, so
        /// a new one has to copy all three parts: the storage, the getter, and the setter with its
        /// name literal.
        /// </summary>
        private  string _invDocID { get; set; }
        /// <summary>
        /// The setter stores the value and then notifies, in that order, so anything reacting to
        /// the notification already reads the new value. Equal values are not filtered out:
        /// assigning the same id twice notifies twice.
        /// </summary>
        public  string InvDocID
        {
            get
            {
                return _invDocID;
            }
            set
            {
                _invDocID = value;
                // The name is a plain string that the compiler does not check against the
                // property. If InvDocID is renamed and this literal is not, the notification goes
                // out under a name that no longer matches any property.
                OnPropertyChanged("InvDocID");
            }
        }

        /// <summary>
        /// Nullable, so "no tracking id" is held as null and stays distinct from 0.
        /// </summary>
        private  long? _invTrackID { get; set; }
        public  long? InvTrackID
        {
            get
            {
                return _invTrackID;
            }
            set
            {
                _invTrackID = value;
                OnPropertyChanged("InvTrackID");
            }
        }

        /// <summary>
        /// Nullable like InvTrackID: null means no journal id has been assigned. Code reading it
        /// must check HasValue before using Value.
        /// </summary>
        private  long? _jourID { get; set; }
        public  long? JourID
        {
            get
            {
                return _jourID;
            }
            set
            {
                _jourID = value;
                OnPropertyChanged("JourID");
            }
        }

        /// <summary>
        /// A non-nullable DateTime cannot hold "no date". A new object reads DateTime.MinValue
        /// until the property is assigned.
        /// </summary>
        private  DateTime _systemDate { get; set; }
        public  DateTime SystemDate
        {
            get
            {
                return _systemDate;
            }
            set
            {
                _systemDate = value;
                OnPropertyChanged("SystemDate");
            }
        }

        /// <summary>
        /// Kept apart from SystemDate. No order between the two dates is enforced, so a journal
        /// date before or after the system date is stored as given.
        /// </summary>
        private  DateTime _journalDate { get; set; }
        public  DateTime JournalDate
        {
            get
            {
                return _journalDate;
            }
            set
            {
                _journalDate = value;
                OnPropertyChanged("JournalDate");
            }
        }

        /// <summary>
        /// Like the other DateTime properties, this holds DateTime.MinValue until set, and nothing
        /// here checks it against JournalDate.
        /// </summary>
        private  DateTime _required { get; set; }
        public  DateTime Required
        {
            get
            {
                return _required;
            }
            set
            {
                _required = value;
                OnPropertyChanged("Required");
            }
        }

        /// <summary>
        /// Any string is stored, including null and "", and no trimming is done.
        /// </summary>
        private  string _userName { get; set; }
        public  string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        private  string _custName { get; set; }
        public  string CustName
        {
            get
            {
                return _custName;
            }
            set
            {
                _custName = value;
                OnPropertyChanged("CustName");
            }
        }

        /// <summary>
        /// SoldTo and ShipTo are stored separately, and setting one never copies into the other.
        /// </summary>
        private  string _soldTo { get; set; }
        public  string SoldTo
        {
            get
            {
                return _soldTo;
            }
            set
            {
                _soldTo = value;
                OnPropertyChanged("SoldTo");
            }
        }

        private  string _shipTo { get; set; }
        public  string ShipTo
        {
            get
            {
                return _shipTo;
            }
            set
            {
                _shipTo = value;
                OnPropertyChanged("ShipTo");
            }
        }

        private  string _route { get; set; }
        public  string Route
        {
            get
            {
                return _route;
            }
            set
            {
                _route = value;
                OnPropertyChanged("Route");
            }
        }

        /// <summary>
        /// Free text with no format rule. Nothing here relates it to InvDocID or OrdDocID.
        /// </summary>
        private  string _reference { get; set; }
        public  string Reference
        {
            get
            {
                return _reference;
            }
            set
            {
                _reference = value;
                OnPropertyChanged("Reference");
            }
        }

        /// <summary>
        /// SubTotal, VAT and Total are three independent values. The class never adds them up, so a
        /// caller that changes one must also set the others.
        /// </summary>
        private  decimal _subTotal { get; set; }
        public  decimal SubTotal
        {
            get
            {
                return _subTotal;
            }
            set
            {
                _subTotal = value;
                OnPropertyChanged("SubTotal");
            }
        }

        /// <summary>
        /// Holds an amount that the caller sets. No rate is applied here, and TaxCode and VATText
        /// do not affect it.
        /// </summary>
        private  decimal _vAT { get; set; }
        public  decimal VAT
        {
            get
            {
                return _vAT;
            }
            set
            {
                _vAT = value;
                OnPropertyChanged("VAT");
            }
        }

        /// <summary>
        /// Not derived from its parts. For example, setting SubTotal to 100 and VAT to 15 on a new
        /// object leaves Total at 0 until Total itself is assigned 115.
        /// </summary>
        private  decimal _total { get; set; }
        public  decimal Total
        {
            get
            {
                return _total;
            }
            set
            {
                _total = value;
                OnPropertyChanged("Total");
            }
        }

        /// <summary>
        /// Not tied to OrdDocID: FromSO can be true while OrdDocID is null, or false while OrdDocID
        /// holds a value.
        /// </summary>
        private  bool _fromSO { get; set; }
        public  bool FromSO
        {
            get
            {
                return _fromSO;
            }
            set
            {
                _fromSO = value;
                OnPropertyChanged("FromSO");
            }
        }

        /// <summary>
        /// A string id with no null default, so it reads null until set. OrdFQDocID further down is
        /// stored separately.
        /// </summary>
        private  string _ordDocID { get; set; }
        public  string OrdDocID
        {
            get
            {
                return _ordDocID;
            }
            set
            {
                _ordDocID = value;
                OnPropertyChanged("OrdDocID");
            }
        }

        /// <summary>
        /// A plain flag, false on a new object. Nothing in this class reads it.
        /// </summary>
        private  bool _historyTrans { get; set; }
        public  bool HistoryTrans
        {
            get
            {
                return _historyTrans;
            }
            set
            {
                _historyTrans = value;
                OnPropertyChanged("HistoryTrans");
            }
        }

        private  string _notes { get; set; }
        public  string Notes
        {
            get
            {
                return _notes;
            }
            set
            {
                _notes = value;
                OnPropertyChanged("Notes");
            }
        }

        /// <summary>
        /// Printed and Emailed are independent flags, so both can be true at once. Setting one
        /// leaves the other untouched.
        /// </summary>
        private  bool _printed { get; set; }
        public  bool Printed
        {
            get
            {
                return _printed;
            }
            set
            {
                _printed = value;
                OnPropertyChanged("Printed");
            }
        }

        private  bool _emailed { get; set; }
        public  bool Emailed
        {
            get
            {
                return _emailed;
            }
            set
            {
                _emailed = value;
                OnPropertyChanged("Emailed");
            }
        }

        /// <summary>
        /// An int code with no range check. PaidByText is stored separately and is not refreshed
        /// when this changes, so the two can disagree unless both are set.
        /// </summary>
        private  int _paidBy { get; set; }
        public  int PaidBy
        {
            get
            {
                return _paidBy;
            }
            set
            {
                _paidBy = value;
                OnPropertyChanged("PaidBy");
            }
        }

        /// <summary>
        /// Free string, null until set.
        /// </summary>
        private  string _account { get; set; }
        public  string Account
        {
            get
            {
                return _account;
            }
            set
            {
                _account = value;
                OnPropertyChanged("Account");
            }
        }

        private  string _salesName { get; set; }
        public  string SalesName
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

        private  string _addInfo { get; set; }
        public  string AddInfo
        {
            get
            {
                return _addInfo;
            }
            set
            {
                _addInfo = value;
                OnPropertyChanged("AddInfo");
            }
        }

        private  bool _reserved { get; set; }
        public  bool Reserved
        {
            get
            {
                return _reserved;
            }
            set
            {
                _reserved = value;
                OnPropertyChanged("Reserved");
            }
        }

        /// <summary>
        /// Currency and IsForeign are not derived from each other. Setting a currency string does
        /// not flip IsForeign, and the reverse is also true.
        /// </summary>
        private  string _currency { get; set; }
        public  string Currency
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

        /// <summary>
        /// Only stored. No amount in this class is converted or switched on the basis of this flag.
        /// </summary>
        private  bool _isForeign { get; set; }
        public  bool IsForeign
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

        /// <summary>
        /// SubTotalF, VATF and TotalF are F-suffixed counterparts of SubTotal, VAT and Total, and
        /// each is stored on its own. For example, SubTotal 100 with Exchange 2 leaves SubTotalF at
        /// 0 until it is assigned.
        /// </summary>
        private  decimal _subTotalF { get; set; }
        public  decimal SubTotalF
        {
            get
            {
                return _subTotalF;
            }
            set
            {
                _subTotalF = value;
                OnPropertyChanged("SubTotalF");
            }
        }

        private  decimal _vATF { get; set; }
        public  decimal VATF
        {
            get
            {
                return _vATF;
            }
            set
            {
                _vATF = value;
                OnPropertyChanged("VATF");
            }
        }

        /// <summary>
        /// Not computed from SubTotalF and VATF. TotFFormatted at the end of the class is a
        /// separate string that this setter does not update.
        /// </summary>
        private  decimal _totalF { get; set; }
        public  decimal TotalF
        {
            get
            {
                return _totalF;
            }
            set
            {
                _totalF = value;
                OnPropertyChanged("TotalF");
            }
        }

        /// <summary>
        /// Reads 0 on a new object, and no range is enforced. Nothing in this class multiplies or
        /// divides by it, so it is only a stored number until other code uses it.
        /// </summary>
        private  decimal _exchange { get; set; }
        public  decimal Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {
                _exchange = value;
                OnPropertyChanged("Exchange");
            }
        }

        /// <summary>
        /// Free string, null until set.
        /// </summary>
        private  string _term { get; set; }
        public  string Term
        {
            get
            {
                return _term;
            }
            set
            {
                _term = value;
                OnPropertyChanged("Term");
            }
        }

        /// <summary>
        /// Nullable int, so "no department" is null rather than 0.
        /// </summary>
        private  int? _dept { get; set; }
        public  int? Dept
        {
            get
            {
                return _dept;
            }
            set
            {
                _dept = value;
                OnPropertyChanged("Dept");
            }
        }

        /// <summary>
        /// Field1 through Field12 are numbered free strings. Each notifies under its own literal,
        /// so copying one to add another means changing both the storage name and the literal.
        /// </summary>
        private  string _field1 { get; set; }
        public  string Field1
        {
            get
            {
                return _field1;
            }
            set
            {
                _field1 = value;
                OnPropertyChanged("Field1");
            }
        }

        private  string _field2 { get; set; }
        public  string Field2
        {
            get
            {
                return _field2;
            }
            set
            {
                _field2 = value;
                OnPropertyChanged("Field2");
            }
        }

        private  string _field3 { get; set; }
        public  string Field3
        {
            get
            {
                return _field3;
            }
            set
            {
                _field3 = value;
                OnPropertyChanged("Field3");
            }
        }

        private  string _field4 { get; set; }
        public  string Field4
        {
            get
            {
                return _field4;
            }
            set
            {
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        private  string _field5 { get; set; }
        public  string Field5
        {
            get
            {
                return _field5;
            }
            set
            {
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        private  string _field6 { get; set; }
        public  string Field6
        {
            get
            {
                return _field6;
            }
            set
            {
                _field6 = value;
                OnPropertyChanged("Field6");
            }
        }

        private  string _field7 { get; set; }
        public  string Field7
        {
            get
            {
                return _field7;
            }
            set
            {
                _field7 = value;
                OnPropertyChanged("Field7");
            }
        }

        private  string _field8 { get; set; }
        public  string Field8
        {
            get
            {
                return _field8;
            }
            set
            {
                _field8 = value;
                OnPropertyChanged("Field8");
            }
        }

        private  string _field9 { get; set; }
        public  string Field9
        {
            get
            {
                return _field9;
            }
            set
            {
                _field9 = value;
                OnPropertyChanged("Field9");
            }
        }

        private  string _field10 { get; set; }
        public  string Field10
        {
            get
            {
                return _field10;
            }
            set
            {
                _field10 = value;
                OnPropertyChanged("Field10");
            }
        }

        private  string _field11 { get; set; }
        public  string Field11
        {
            get
            {
                return _field11;
            }
            set
            {
                _field11 = value;
                OnPropertyChanged("Field11");
            }
        }

        private  string _field12 { get; set; }
        public  string Field12
        {
            get
            {
                return _field12;
            }
            set
            {
                _field12 = value;
                OnPropertyChanged("Field12");
            }
        }

        /// <summary>
        /// The formatted strings are stored apart from the numbers. Setting SubTotal leaves
        /// SubFormated unchanged, so a caller has to format and assign it again. The notification
        /// literal uses the property's exact spelling, which must be kept.
        /// </summary>
        private  string _subFormated { get; set; }
        public  string SubFormated
        {
            get
            {
                return _subFormated;
            }
            set
            {
                _subFormated = value;
                OnPropertyChanged("SubFormated");
            }
        }

        /// <summary>
        /// Separate from SubFormated and from SubTotalF. This setter does no formatting.
        /// </summary>
        private  string _subFFormated { get; set; }
        public  string SubFFormated
        {
            get
            {
                return _subFFormated;
            }
            set
            {
                _subFFormated = value;
                OnPropertyChanged("SubFFormated");
            }
        }

        /// <summary>
        /// The text is stored as given and is not built from VAT.
        /// </summary>
        private  string _vATFormatted { get; set; }
        public  string VATFormatted
        {
            get
            {
                return _vATFormatted;
            }
            set
            {
                _vATFormatted = value;
                OnPropertyChanged("VATFormatted");
            }
        }

        /// <summary>
        /// Not refreshed when Total changes. Nothing keeps the two in step except code that sets
        /// both.
        /// </summary>
        private  string _totFormatted { get; set; }
        public  string TotFormatted
        {
            get
            {
                return _totFormatted;
            }
            set
            {
                _totFormatted = value;
                OnPropertyChanged("TotFormatted");
            }
        }

        /// <summary>
        /// Field13 and Field14 are DateTime, unlike the string Field1 through Field12, so they
        /// cannot be null or empty. They read DateTime.MinValue until set.
        /// </summary>
        private  DateTime _field13 { get; set; }
        public  DateTime Field13
        {
            get
            {
                return _field13;
            }
            set
            {
                _field13 = value;
                OnPropertyChanged("Field13");
            }
        }

        private  DateTime _field14 { get; set; }
        public  DateTime Field14
        {
            get
            {
                return _field14;
            }
            set
            {
                _field14 = value;
                OnPropertyChanged("Field14");
            }
        }

        /// <summary>
        /// DiscPerc and DiscAmt are independent. For example, DiscPerc 10 with SubTotal 200 does
        /// not put 20 into DiscAmt, and no discount is taken off Total here.
        /// </summary>
        private  decimal _discPerc { get; set; }
        public  decimal DiscPerc
        {
            get
            {
                return _discPerc;
            }
            set
            {
                _discPerc = value;
                OnPropertyChanged("DiscPerc");
            }
        }

        private  decimal _discAmt { get; set; }
        public  decimal DiscAmt
        {
            get
            {
                return _discAmt;
            }
            set
            {
                _discAmt = value;
                OnPropertyChanged("DiscAmt");
            }
        }

        /// <summary>
        /// The F-suffixed discount amount, stored separately from DiscAmt with no conversion
        /// through Exchange.
        /// </summary>
        private  decimal _discAmtF { get; set; }
        public  decimal DiscAmtF
        {
            get
            {
                return _discAmtF;
            }
            set
            {
                _discAmtF = value;
                OnPropertyChanged("DiscAmtF");
            }
        }

        /// <summary>
        /// Text held beside DiscAmt. It is not rebuilt when either discount number changes.
        /// </summary>
        private  string _discFormatted { get; set; }
        public  string DiscFormatted
        {
            get
            {
                return _discFormatted;
            }
            set
            {
                _discFormatted = value;
                OnPropertyChanged("DiscFormatted");
            }
        }

        /// <summary>
        /// Stored separately from OrdDocID, and neither one fills in the other.
        /// </summary>
        private  string _ordFQDocID { get; set; }
        public  string OrdFQDocID
        {
            get
            {
                return _ordFQDocID;
            }
            set
            {
                _ordFQDocID = value;
                OnPropertyChanged("OrdFQDocID");
            }
        }

        /// <summary>
        /// Free string with no check against a list of codes, so any value, including null, is
        /// accepted.
        /// </summary>
        private  string _statusTypeCode { get; set; }
        public  string StatusTypeCode
        {
            get
            {
                return _statusTypeCode;
            }
            set
            {
                _statusTypeCode = value;
                OnPropertyChanged("StatusTypeCode");
            }
        }

        /// <summary>
        /// Free string, null until set. Nothing here requires it for any StatusTypeCode.
        /// </summary>
        private  string _cNReasonCode { get; set; }
        public  string CNReasonCode
        {
            get
            {
                return _cNReasonCode;
            }
            set
            {
                _cNReasonCode = value;
                OnPropertyChanged("CNReasonCode");
            }
        }

        /// <summary>
        /// A plain flag, false on a new object.
        /// </summary>
        private  bool _bookmark { get; set; }
        public  bool Bookmark
        {
            get
            {
                return _bookmark;
            }
            set
            {
                _bookmark = value;
                OnPropertyChanged("Bookmark");
            }
        }

        /// <summary>
        /// A bool kept apart from the int IsPODCaptured. The class does not check that the two make
        /// sense together.
        /// </summary>
        private  bool _isNoPODRequired { get; set; }
        public  bool IsNoPODRequired
        {
            get
            {
                return _isNoPODRequired;
            }
            set
            {
                _isNoPODRequired = value;
                OnPropertyChanged("IsNoPODRequired");
            }
        }

        /// <summary>
        /// Stored separately from SystemDate. Setting one leaves the other unchanged, so both have
        /// to be assigned if they should match.
        /// </summary>
        private  DateTime _systemDateTime { get; set; }
        public  DateTime SystemDateTime
        {
            get
            {
                return _systemDateTime;
            }
            set
            {
                _systemDateTime = value;
                OnPropertyChanged("SystemDateTime");
            }
        }

        /// <summary>
        /// Text that goes with PaidBy and is not filled from it.
        /// </summary>
        private  string _paidByText { get; set; }
        public  string PaidByText
        {
            get
            {
                return _paidByText;
            }
            set
            {
                _paidByText = value;
                OnPropertyChanged("PaidByText");
            }
        }

        /// <summary>
        /// An int rather than a bool, with no range check, so any integer is stored.
        /// </summary>
        private  int _sentDoc { get; set; }
        public  int SentDoc
        {
            get
            {
                return _sentDoc;
            }
            set
            {
                _sentDoc = value;
                OnPropertyChanged("SentDoc");
            }
        }

        /// <summary>
        /// Free text stored apart from VAT and VATF, with no formatting applied.
        /// </summary>
        private  string _vATText { get; set; }
        public  string VATText
        {
            get
            {
                return _vATText;
            }
            set
            {
                _vATText = value;
                OnPropertyChanged("VATText");
            }
        }

        /// <summary>
        /// Free string code, null until set.
        /// </summary>
        private  string _delMethodCode { get; set; }
        public  string DelMethodCode
        {
            get
            {
                return _delMethodCode;
            }
            set
            {
                _delMethodCode = value;
                OnPropertyChanged("DelMethodCode");
            }
        }

        /// <summary>
        /// TotalWeight and TotalVolWeight are not summed from ItemWeight or VolumetricWeight. They
        /// keep whatever the caller last assigned, 0 on a new object.
        /// </summary>
        private  decimal _totalWeight { get; set; }
        public  decimal TotalWeight
        {
            get
            {
                return _totalWeight;
            }
            set
            {
                _totalWeight = value;
                OnPropertyChanged("TotalWeight");
            }
        }

        private  decimal _totalVolWeight { get; set; }
        public  decimal TotalVolWeight
        {
            get
            {
                return _totalVolWeight;
            }
            set
            {
                _totalVolWeight = value;
                OnPropertyChanged("TotalVolWeight");
            }
        }

        /// <summary>
        /// DeliveryCost and DeliveryCostF are not added into Total or TotalF by this class.
        /// </summary>
        private  decimal _deliveryCost { get; set; }
        public  decimal DeliveryCost
        {
            get
            {
                return _deliveryCost;
            }
            set
            {
                _deliveryCost = value;
                OnPropertyChanged("DeliveryCost");
            }
        }

        private  decimal _deliveryCostF { get; set; }
        public  decimal DeliveryCostF
        {
            get
            {
                return _deliveryCostF;
            }
            set
            {
                _deliveryCostF = value;
                OnPropertyChanged("DeliveryCostF");
            }
        }

        /// <summary>
        /// Not refreshed from DeliveryCost, so it has to be set whenever the cost is.
        /// </summary>
        private  string _deliveryCostFormatted { get; set; }
        public  string DeliveryCostFormatted
        {
            get
            {
                return _deliveryCostFormatted;
            }
            set
            {
                _deliveryCostFormatted = value;
                OnPropertyChanged("DeliveryCostFormatted");
            }
        }

        /// <summary>
        /// A plain flag, false until set.
        /// </summary>
        private  bool _shipmentsAuditTrail { get; set; }
        public  bool ShipmentsAuditTrail
        {
            get
            {
                return _shipmentsAuditTrail;
            }
            set
            {
                _shipmentsAuditTrail = value;
                OnPropertyChanged("ShipmentsAuditTrail");
            }
        }

        /// <summary>
        /// A plain auto-property with no OnPropertyChanged call, so a change here sends no
        /// notification. EDI, IsPODCaptured, CustomerDescription and Qty behave the same way.
        /// </summary>
        public string StoreNumber { get; set; }

        /// <summary>
        /// Stores a string without notifying, null until set.
        /// </summary>
        public string EDI { get; set; }

        /// <summary>
        /// Null until assigned, because the constructor creates no collection. Replacing the
        /// instance sends no notification from this class, though adding or removing items raises
        /// the collection's own CollectionChanged event.
        /// </summary>
        public ObservableCollection<SalesEntity> SalesEntities { get; set; }

        /// <summary>
        /// A List gives no change notification for items, and assigning a new list here gives none
        /// either. It is null until assigned.
        /// </summary>
        public List<AuthorizeTrackingEntity> AuthorizeTrackingList { get; set; }


        /// <summary>
        /// The members from here down have line-level names, such as a number, part, price and
        /// quantity, but they sit on the same object as the invoice totals. Setting them changes no
        /// header value. LineNumber reads 0 until set.
        /// </summary>
        private  int _lineNumber { get; set; }
        public  int LineNumber
        {
            get
            {
                return _lineNumber;
            }
            set
            {
                _lineNumber = value;
                OnPropertyChanged("LineNumber");
            }
        }

        /// <summary>
        /// Free string with no lookup, null until set.
        /// </summary>
        private  string _partNumber { get; set; }
        public  string PartNumber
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

        /// <summary>
        /// Free string, null until set.
        /// </summary>
        private  string _location { get; set; }
        public  string Location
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

        /// <summary>
        /// Stored apart from PartExtendedDesc, and neither one fills the other.
        /// </summary>
        private  string _partDescription { get; set; }
        public  string PartDescription
        {
            get
            {
                return _partDescription;
            }
            set
            {
                _partDescription = value;
                OnPropertyChanged("PartDescription");
            }
        }

        /// <summary>
        /// Free string, null until set.
        /// </summary>
        private  string _unit { get; set; }
        public  string Unit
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

        /// <summary>
        /// PriceEaExc and LineTotExc are not tied together through Qty. For example, PriceEaExc 5
        /// with Qty 3 leaves LineTotExc unchanged until it is set to 15.
        /// </summary>
        private  decimal _priceEaExc { get; set; }
        public  decimal PriceEaExc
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

        private  decimal _lineTotExc { get; set; }
        public  decimal LineTotExc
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

        /// <summary>
        /// Not computed from TaxCode or LineTotExc. It holds whatever amount the caller supplies.
        /// </summary>
        private  decimal _lineTaxAmt { get; set; }
        public  decimal LineTaxAmt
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

        /// <summary>
        /// PriceEaInc and LineTotInc are stored independently of the exclusive prices and of
        /// LineTaxAmt. No tax is added here.
        /// </summary>
        private  decimal _priceEaInc { get; set; }
        public  decimal PriceEaInc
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

        /// <summary>
        /// Not derived from LineTotExc plus LineTaxAmt. For example, 15 plus 2.25 does not put
        /// 17.25 here until it is assigned.
        /// </summary>
        private  decimal _lineTotInc { get; set; }
        public  decimal LineTotInc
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

        /// <summary>
        /// A stored amount, 0 on a new object, with no link to any price property.
        /// </summary>
        private  decimal _totalCost { get; set; }
        public  decimal TotalCost
        {
            get
            {
                return _totalCost;
            }
            set
            {
                _totalCost = value;
                OnPropertyChanged("TotalCost");
            }
        }

        /// <summary>
        /// Free string. Changing it does not recalculate LineTaxAmt or LineTaxAmtF.
        /// </summary>
        private  string _taxCode { get; set; }
        public  string TaxCode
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

        /// <summary>
        /// The F-suffixed unit price is stored apart from PriceEaExc, and nothing here converts
        /// between them through Exchange.
        /// </summary>
        private  decimal _priceEaExcF { get; set; }
        public  decimal PriceEaExcF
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

        /// <summary>
        /// Not computed from PriceEaExcF and Qty, so it keeps its last assigned value.
        /// </summary>
        private  decimal _lineTotExcF { get; set; }
        public  decimal LineTotExcF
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

        /// <summary>
        /// Stored on its own, like LineTaxAmt.
        /// </summary>
        private  decimal _lineTaxAmtF { get; set; }
        public  decimal LineTaxAmtF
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

        /// <summary>
        /// EaIncTaxF and TotIncTaxF pair with PriceEaInc and LineTotInc but follow a different
        /// naming pattern, so a search for one pair will not turn up the other.
        /// </summary>
        private  decimal _eaIncTaxF { get; set; }
        public  decimal EaIncTaxF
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

        /// <summary>
        /// Not summed from LineTotExcF and LineTaxAmtF.
        /// </summary>
        private  decimal _totIncTaxF { get; set; }
        public  decimal TotIncTaxF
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

        /// <summary>
        /// A flag that no member of this class reads. It changes no tax or discount value by
        /// itself.
        /// </summary>
        private  bool _isDiscountTax { get; set; }
        public  bool IsDiscountTax
        {
            get
            {
                return _isDiscountTax;
            }
            set
            {
                _isDiscountTax = value;
                OnPropertyChanged("IsDiscountTax");
            }
        }

        /// <summary>
        /// LineDiscPerc, LineDiscAmt and LineDiscAmtF are independent. A percentage set here
        /// neither fills the amounts nor lowers the line totals.
        /// </summary>
        private  decimal _lineDiscPerc { get; set; }
        public  decimal LineDiscPerc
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

        private  decimal _lineDiscAmt { get; set; }
        public  decimal LineDiscAmt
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

        /// <summary>
        /// The F-suffixed line discount, stored without conversion.
        /// </summary>
        private  decimal _lineDiscAmtF { get; set; }
        public  decimal LineDiscAmtF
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

        /// <summary>
        /// InventoryField1 through InventoryField6 are numbered free strings that follow the same
        /// store-then-notify pattern as Field1 through Field12.
        /// </summary>
        private  string _inventoryField1 { get; set; }
        public  string InventoryField1
        {
            get
            {
                return _inventoryField1;
            }
            set
            {
                _inventoryField1 = value;
                OnPropertyChanged("InventoryField1");
            }
        }

        private  string _inventoryField2 { get; set; }
        public  string InventoryField2
        {
            get
            {
                return _inventoryField2;
            }
            set
            {
                _inventoryField2 = value;
                OnPropertyChanged("InventoryField2");
            }
        }

        private  string _inventoryField3 { get; set; }
        public  string InventoryField3
        {
            get
            {
                return _inventoryField3;
            }
            set
            {
                _inventoryField3 = value;
                OnPropertyChanged("InventoryField3");
            }
        }

        private  string _inventoryField4 { get; set; }
        public  string InventoryField4
        {
            get
            {
                return _inventoryField4;
            }
            set
            {
                _inventoryField4 = value;
                OnPropertyChanged("InventoryField4");
            }
        }

        private  string _inventoryField5 { get; set; }
        public  string InventoryField5
        {
            get
            {
                return _inventoryField5;
            }
            set
            {
                _inventoryField5 = value;
                OnPropertyChanged("InventoryField5");
            }
        }

        private  string _inventoryField6 { get; set; }
        public  string InventoryField6
        {
            get
            {
                return _inventoryField6;
            }
            set
            {
                _inventoryField6 = value;
                OnPropertyChanged("InventoryField6");
            }
        }

        /// <summary>
        /// LineField1 through LineField12 are further numbered free strings. Each notifies under
        /// its own literal, which must match its property name.
        /// </summary>
        private  string _lineField1 { get; set; }
        public  string LineField1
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

        private  string _lineField2 { get; set; }
        public  string LineField2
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

        private  string _lineField3 { get; set; }
        public  string LineField3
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

        private  string _lineField4 { get; set; }
        public  string LineField4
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

        private  string _lineField5 { get; set; }
        public  string LineField5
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

        private  string _lineField6 { get; set; }
        public  string LineField6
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

        private  string _lineField7 { get; set; }
        public  string LineField7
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

        private  string _lineField8 { get; set; }
        public  string LineField8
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

        private  string _lineField9 { get; set; }
        public  string LineField9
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

        private  string _lineField10 { get; set; }
        public  string LineField10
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

        private  string _lineField11 { get; set; }
        public  string LineField11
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

        private  string _lineField12 { get; set; }
        public  string LineField12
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

        /// <summary>
        /// Free string, null until set.
        /// </summary>
        private  string _partExtendedDesc { get; set; }
        public  string PartExtendedDesc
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

        /// <summary>
        /// Kept apart from TotalWeight. Changing it does not update the invoice-level weight.
        /// </summary>
        private  decimal _itemWeight { get; set; }
        public  decimal ItemWeight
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

        /// <summary>
        /// Stored apart from TotalVolWeight and not added into it.
        /// </summary>
        private  decimal _volumetricWeight { get; set; }
        public  decimal VolumetricWeight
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


        /// <summary>
        /// Stored separately from the non-notifying CustomerDescription below. Writing one leaves
        /// the other as it was, and only CustDesc notifies.
        /// </summary>
        private  string _custDesc { get; set; }
        public  string CustDesc
        {
            get
            {
                return _custDesc;
            }
            set
            {
                _custDesc = value;
                OnPropertyChanged("CustDesc");
            }
        }


        /// <summary>
        /// An int with no increment logic here, so it changes only when a caller assigns it.
        /// </summary>
        private  int _revisionNumber { get; set; }
        public  int RevisionNumber
        {
            get
            {
                return _revisionNumber;
            }
            set
            {
                _revisionNumber = value;
                OnPropertyChanged("RevisionNumber");
            }
        }

        /// <summary>
        /// Free string, null until set.
        /// </summary>
        private  string _deliveryAdvice { get; set; }
        public  string DeliveryAdvice
        {
            get
            {
                return _deliveryAdvice;
            }
            set
            {
                _deliveryAdvice = value;
                OnPropertyChanged("DeliveryAdvice");
            }
        }

        /// <summary>
        /// An int with no range check, 0 until set.
        /// </summary>
        private  int _salesAccrualProcess { get; set; }
        public  int SalesAccrualProcess
        {
            get
            {
                return _salesAccrualProcess;
            }
            set
            {
                _salesAccrualProcess = value;
                OnPropertyChanged("SalesAccrualProcess");
            }
        }

        /// <summary>
        /// Backed by the plain field lpo rather than a private auto-property. It reads "" until
        /// set, but once null is assigned the getter returns null.
        /// </summary>
        public string LPO
        {
            get
            {
                return lpo;
            }
            set
            {
                lpo = value;
                OnPropertyChanged("LPO");
            }
        }

        /// <summary>
        /// An int rather than a bool, with no change notification. IsNoPODRequired is a separate
        /// notifying bool.
        /// </summary>
        public int IsPODCaptured { get; set; }

        /// <summary>
        /// Stored without notification, apart from CustDesc.
        /// </summary>
        public string CustomerDescription { get; set; }

        /// <summary>
        /// Backed by vendInvNo, which starts as "". Assigning null stores null, and the getter then
        /// returns it.
        /// </summary>
        public string VendInvNo
        {
            get
            {
                return vendInvNo;
            }
            set
            {
                vendInvNo = value;
                OnPropertyChanged("VendInvNo");
            }
        }
        /// <summary>
        /// Decimal, so fractional quantities are stored as given. It sends no notification, and
        /// changing it recalculates no line total.
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// The formatted counterpart of TotalF. It is not rebuilt when TotalF changes, so the
        /// caller sets both.
        /// </summary>
        private  string _totFFormatted { get; set; }
        public  string TotFFormatted
        {
            get
            {
                return _totFFormatted;
            }
            set
            {
                _totFFormatted = value;
                OnPropertyChanged("TotFFormatted");
            }
        }

    }
}
