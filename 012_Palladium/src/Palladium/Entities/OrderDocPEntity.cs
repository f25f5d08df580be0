/*
 * Carries the header-level data of one document as a mutable, bindable object. It holds
 * identifiers, dates, party names and addresses, totals in two sets of amounts, status flags,
 * discount, weight and free-text fields, and preformatted strings. Each notifying property stores
 * its value in a private auto-property and then calls the inherited OnPropertyChanged with its own
 * name as a literal, so handlers that read the property see the new value. The plain
 * auto-properties, VendorName and the block from IsDeclined to Qty, raise nothing when set.
 * Nothing here sums, formats or cross-checks values, so totals, formatted text and flags stay as
 * the caller assigns them.
 */
using System;

namespace Palladium.Entities
{
    /// <summary>
    /// Purchase Order Entity
    /// </summary>
    public class OrderDocPEntity : BaseEntity
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public OrderDocPEntity()
        {
        }

        /// <summary>
        /// The empty constructor sets nothing, so this backing member and OrdPDocID start as null.
        /// </summary>
        private string _ordPDocID { get; set; }

        public string OrdPDocID
        {
            get { return _ordPDocID; }
            // Assignment comes before the notification so that a handler reading OrdPDocID gets
            // the new value. There is no equality check, so every assignment raises "OrdPDocID"
            // even when the value is unchanged. Keep the literal matching the property name when
            // renaming.
            set
            {
                _ordPDocID = value;
                OnPropertyChanged("OrdPDocID");
            }
        }

        /// <summary>
        /// DateTime is not nullable here, so an unassigned SystemDate, JournalDate or Required
        /// reads as DateTime.MinValue rather than null. The setters store the value as given, with
        /// no change to its Kind or time part.
        /// </summary>
        private DateTime _systemDate { get; set; }
        public DateTime SystemDate
        {
            get { return _systemDate; }
            set
            {
                _systemDate = value;
                OnPropertyChanged("SystemDate");
            }
        }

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
        /// VendorName is a plain auto-property with its own storage. Setting it neither raises a
        /// notification nor changes VendName below, and the reverse holds too.
        /// </summary>
        public string VendorName { get; set; }
        
        private DateTime _required { get; set; }
        public DateTime Required
        {
            get { return _required; }
            set
            {
                _required = value;
                OnPropertyChanged("Required");
            }
        }

        private string _userName { get; set; }
        public string UserName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged("UserName");
            }
        }

        private string _vendName { get; set; }
        public string VendName
        {
            get { return _vendName; }
            set
            {
                _vendName = value;
                OnPropertyChanged("VendName");
            }
        }

        private string _vendDesc { get; set; }
        public string VendDesc
        {
            get { return _vendDesc; }
            set
            {
                _vendDesc = value;
                OnPropertyChanged("VendDesc");
            }
        }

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
        /// SubTotal, VAT and Total are independent. With SubTotal 100 and VAT 15, Total stays 0, or
        /// at its earlier value, until 115 is assigned to it. Discounts and DeliveryCost are not
        /// applied either.
        /// </summary>
        private decimal _subTotal { get; set; }
        public decimal SubTotal
        {
            get { return _subTotal; }
            set
            {
                _subTotal = value;
                OnPropertyChanged("SubTotal");
            }
        }

        private decimal _vAT { get; set; }
        public decimal VAT
        {
            get { return _vAT; }
            set
            {
                _vAT = value;
                OnPropertyChanged("VAT");
            }
        }

        private decimal _total { get; set; }
        public decimal Total
        {
            get { return _total; }
            set
            {
                _total = value;
                OnPropertyChanged("Total");
            }
        }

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
        /// Printed, Emailed and Cleared start false and are only stored; no setter here changes
        /// another flag.
        /// </summary>
        private bool _printed { get; set; }
        public bool Printed
        {
            get { return _printed; }
            set
            {
                _printed = value;
                OnPropertyChanged("Printed");
            }
        }

        private bool _emailed { get; set; }
        public bool Emailed
        {
            get { return _emailed; }
            set
            {
                _emailed = value;
                OnPropertyChanged("Emailed");
            }
        }

        private bool _cleared { get; set; }
        public bool Cleared
        {
            get { return _cleared; }
            set
            {
                _cleared = value;
                OnPropertyChanged("Cleared");
            }
        }

        /// <summary>
        /// DocType is a byte, 0 to 255, stored without checking.
        /// </summary>
        private byte _docType { get; set; }
        public byte DocType
        {
            get { return _docType; }
            set
            {
                _docType = value;
                OnPropertyChanged("DocType");
            }
        }

        private string _boughtFrom { get; set; }
        public string BoughtFrom
        {
            get { return _boughtFrom; }
            set
            {
                _boughtFrom = value;
                OnPropertyChanged("BoughtFrom");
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
        /// IsForeign does not follow Currency or Exchange; each is set on its own.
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
        /// The F-suffixed totals have their own storage and are not converted from SubTotal, VAT or
        /// Total.
        /// </summary>
        private decimal _subTotalF { get; set; }
        public decimal SubTotalF
        {
            get { return _subTotalF; }
            set
            {
                _subTotalF = value;
                OnPropertyChanged("SubTotalF");
            }
        }

        private decimal _vATF { get; set; }
        public decimal VATF
        {
            get { return _vATF; }
            set
            {
                _vATF = value;
                OnPropertyChanged("VATF");
            }
        }

        private decimal _totalF { get; set; }
        public decimal TotalF
        {
            get { return _totalF; }
            set
            {
                _totalF = value;
                OnPropertyChanged("TotalF");
            }
        }

        /// <summary>
        /// Exchange starts at 0, and no member here multiplies or divides by it, so setting it does
        /// not update any amount.
        /// </summary>
        private decimal _exchange { get; set; }
        public decimal Exchange
        {
            get { return _exchange; }
            set
            {
                _exchange = value;
                OnPropertyChanged("Exchange");
            }
        }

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
        /// Dept is nullable, so null, not 0, marks a header with no department value.
        /// </summary>
        private int? _dept { get; set; }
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
        /// Field1 to Field12 are free strings, null until assigned, with no length or content
        /// checks.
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

        private string _field4 { get; set; }
        public string Field4
        {
            get { return _field4; }
            set
            {
                _field4 = value;
                OnPropertyChanged("Field4");
            }
        }

        private string _field5 { get; set; }
        public string Field5
        {
            get { return _field5; }
            set
            {
                _field5 = value;
                OnPropertyChanged("Field5");
            }
        }

        private string _field6 { get; set; }
        public string Field6
        {
            get { return _field6; }
            set
            {
                _field6 = value;
                OnPropertyChanged("Field6");
            }
        }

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
        /// SubFormated and SubFormatted further down are two separate properties with separate
        /// storage and separate notification names. Writing one leaves the other as it was.
        /// </summary>
        private string _subFormated { get; set; }
        public string SubFormated
        {
            get { return _subFormated; }
            set
            {
                _subFormated = value;
                OnPropertyChanged("SubFormated");
            }
        }

        /// <summary>
        /// The formatted strings are not produced from the decimals. Assigning 15 to VAT leaves
        /// VATFormatted null until code writes the text itself.
        /// </summary>
        private string _vATFormatted { get; set; }
        public string VATFormatted
        {
            get { return _vATFormatted; }
            set
            {
                _vATFormatted = value;
                OnPropertyChanged("VATFormatted");
            }
        }

        private string _totFormatted { get; set; }
        public string TotFormatted
        {
            get { return _totFormatted; }
            set
            {
                _totFormatted = value;
                OnPropertyChanged("TotFormatted");
            }
        }

        /// <summary>
        /// DiscPerc, DiscAmt and DiscAmtF are stored side by side. A DiscPerc of 5 on a SubTotal of
        /// 200 does not set DiscAmt to 10.
        /// </summary>
        private decimal _discPerc { get; set; }
        public decimal DiscPerc
        {
            get { return _discPerc; }
            set
            {
                _discPerc = value;
                OnPropertyChanged("DiscPerc");
            }
        }

        private decimal _discAmt { get; set; }
        public decimal DiscAmt
        {
            get { return _discAmt; }
            set
            {
                _discAmt = value;
                OnPropertyChanged("DiscAmt");
            }
        }

        private decimal _discAmtF { get; set; }
        public decimal DiscAmtF
        {
            get { return _discAmtF; }
            set
            {
                _discAmtF = value;
                OnPropertyChanged("DiscAmtF");
            }
        }

        private string _discFormatted { get; set; }
        public string DiscFormatted
        {
            get { return _discFormatted; }
            set
            {
                _discFormatted = value;
                OnPropertyChanged("DiscFormatted");
            }
        }

        /// <summary>
        /// OrdFQDocID and FQConvert are independent, as are OrdRFQDocID and RFQConvert. A flag can
        /// be true while its document id is null.
        /// </summary>
        private string _ordFQDocID { get; set; }
        public string OrdFQDocID
        {
            get { return _ordFQDocID; }
            set
            {
                _ordFQDocID = value;
                OnPropertyChanged("OrdFQDocID");
            }
        }

        private bool _fQConvert { get; set; }
        public bool FQConvert
        {
            get { return _fQConvert; }
            set
            {
                _fQConvert = value;
                OnPropertyChanged("FQConvert");
            }
        }

        /// <summary>
        /// SOCopy and SOCopyMulti can both be true at once; nothing here makes them exclusive.
        /// </summary>
        private bool _sOCopy { get; set; }
        public bool SOCopy
        {
            get { return _sOCopy; }
            set
            {
                _sOCopy = value;
                OnPropertyChanged("SOCopy");
            }
        }

        private bool _sOCopyMulti { get; set; }
        public bool SOCopyMulti
        {
            get { return _sOCopyMulti; }
            set
            {
                _sOCopyMulti = value;
                OnPropertyChanged("SOCopyMulti");
            }
        }

        /// <summary>
        /// StatusTypeCode is a free string, and the setter accepts any value without checking it
        /// against a list of codes.
        /// </summary>
        private string _statusTypeCode { get; set; }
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
        /// Bookmark, AddInfo and Reference are simple stored values with the same notifying setter
        /// and no links to other members.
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

        private string _addInfo { get; set; }
        public string AddInfo
        {
            get { return _addInfo; }
            set
            {
                _addInfo = value;
                OnPropertyChanged("AddInfo");
            }
        }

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

        private string _ordRFQDocID { get; set; }
        public string OrdRFQDocID
        {
            get { return _ordRFQDocID; }
            set
            {
                _ordRFQDocID = value;
                OnPropertyChanged("OrdRFQDocID");
            }
        }

        private bool _rFQConvert { get; set; }
        public bool RFQConvert
        {
            get { return _rFQConvert; }
            set
            {
                _rFQConvert = value;
                OnPropertyChanged("RFQConvert");
            }
        }

        /// <summary>
        /// NetItemWeight and NetVolumetricWeight are not summed from any lines. This class holds no
        /// line collection, so callers must assign them. TotalWeight and TotalVolWeight below are
        /// separate values again.
        /// </summary>
        private decimal _netItemWeight { get; set; }
        public decimal NetItemWeight { get { return _netItemWeight; } 
            set
            {
                _netItemWeight = value;
                OnPropertyChanged("NetItemWeight");
            }
        }

        private decimal _netVolumetricWeight { get; set; }
        public decimal NetVolumetricWeight { get { return _netVolumetricWeight; } 
            set
            {
                _netVolumetricWeight = value;
                OnPropertyChanged("NetVolumetricWeight");
            }
        }

        /// <summary>
        /// AcctNo starts null and is stored as given; it is not linked to VendName or CustName.
        /// </summary>
        private string _acctNo { get; set; }
        public string AcctNo { get { return _acctNo; }
            set
            {
                _acctNo = value;
                OnPropertyChanged("AcctNo");
            }
        }

        /// <summary>
        /// LineCount is a stored int that defaults to 0, not a count taken from anything here, so
        /// it can disagree with the real number of lines.
        /// </summary>
        private int _lineCount { get; set; }
        public int LineCount
        {
            get { return _lineCount; }
            set
            {
                _lineCount = value;
                OnPropertyChanged("LineCount");
            }
        }

        /// <summary>
        /// CustName, CustDesc and SalesName are independent notifying strings, each null until
        /// assigned.
        /// </summary>
        private string _custName { get; set; }
        public string CustName
        {
            get { return _custName; }
            set
            {
                _custName = value;
                OnPropertyChanged("CustName");
            }
        }

        private string _custDesc { get; set; }
        public string CustDesc
        {
            get { return _custDesc; }
            set
            {
                _custDesc = value;
                OnPropertyChanged("CustDesc");
            }
        }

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
        /// TotalCost and TotalMarkup are stored independently. With Total 150 and TotalCost 100,
        /// TotalMarkup stays 0 unless code assigns a markup.
        /// </summary>
        private decimal _totalCost { get; set; }
        public decimal TotalCost
        {
            get { return _totalCost; }
            set
            {
                _totalCost = value;
                OnPropertyChanged("TotalCost");
            }
        }


        private decimal _totalMarkup { get; set; }
        public decimal TotalMarkup
        {
            get { return _totalMarkup; }
            set
            {
                _totalMarkup = value;
                OnPropertyChanged("TotalMarkup");
            }
        }

        /// <summary>
        /// TotFFormatted and SubFFormatted hold text for the F-suffixed amounts only as it is
        /// assigned. They are not built from TotalF or SubTotalF.
        /// </summary>
        private string _totFFormatted { get; set; }
        public string TotFFormatted
        {
            get { return _totFFormatted; }
            set
            {
                _totFFormatted = value;
                OnPropertyChanged("TotFFormatted");
            }
        }



        private string _subFFormatted { get; set; }
        public string SubFFormatted
        {
            get { return _subFFormatted; }
            set
            {
                _subFFormatted = value;
                OnPropertyChanged("SubFFormatted");
            }
        }
        private string _subFormatted { get; set; }
        public string SubFormatted
        {
            get { return _subFormatted; }
            set
            {
                _subFormatted = value;
                OnPropertyChanged("SubFormatted");
            }
        }
        /// <summary>
        /// InvTrackID is a non-nullable long that starts at 0, while JourID is nullable and starts
        /// as null, so only JourID can express "no value".
        /// </summary>
        private long _invTrackID { get; set; }
        public long InvTrackID
        {
            get { return _invTrackID; }
            set
            {
                _invTrackID = value;
                OnPropertyChanged("InvTrackID");
            }
        }

        private long? _jourID { get; set; }
        public long? JourID
        {
            get { return _jourID; }
            set
            {
                _jourID = value;
                OnPropertyChanged("JourID");
            }
        }
        /// <summary>
        /// IsFromPO is only stored here and does not change OrdPGDocID or any other member.
        /// </summary>
        private bool _isFromPO { get; set; }
        public bool IsFromPO
        {
            get { return _isFromPO; }
            set
            {
                _isFromPO = value;
                OnPropertyChanged("IsFromPO");
            }
        }

        private string _ordPGDocID { get; set; }
        public string OrdPGDocID
        {
            get { return _ordPGDocID; }
            set
            {
                _ordPGDocID = value;
                OnPropertyChanged("OrdPGDocID");
            }
        }

        /// <summary>
        /// PutAwayCompleted has three states: null when never set, then true or false. A check on
        /// it must treat null separately from false.
        /// </summary>
        private bool? _putAwayCompleted { get; set; }

        public bool? PutAwayCompleted
        {
            get { return _putAwayCompleted; }
            set
            {
                _putAwayCompleted = value;
                OnPropertyChanged("PutAwayCompleted");
            }
        }

        /// <summary>
        /// The properties from here to the end are plain auto-properties, so assigning them raises
        /// no notification. IsDeclined and IsApproved are not kept exclusive, so both can be true
        /// together.
        /// </summary>
        public bool IsDeclined { get; set; }
        public bool IsApproved { get; set; }
        public string ApprovedBy { get; set; }
        /// <summary>
        /// ApprovedDate is nullable, unlike SystemDate, so null can mark a missing approval date.
        /// IsApproved and ApprovedBy are not set alongside it.
        /// </summary>
        public DateTime? ApprovedDate { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }

        /// <summary>
        /// SOReasonCode is a plain string with no check against any list of reasons.
        /// </summary>
        public string SOReasonCode { get; set; }

        /// <summary>
        /// DeliveryCost and DeliveryCostF are not added into Total or TotalF, and
        /// DeliveryCostFormatted is not derived from them.
        /// </summary>
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCostF { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public string DelMethodCode { get; set; }
        /// <summary>
        /// RevisionNumber starts at 0, and nothing here increments it.
        /// </summary>
        public int RevisionNumber { get; set; }
        public string BuyerName { get; set; }
        public string SalesDocNo { get; set; }
        /// <summary>
        /// Location and Qty are plain values on the header, and no line-level quantity is summed
        /// into Qty.
        /// </summary>
        public string Location { get; set; }
        public decimal Qty { get; set; }
    }
}
