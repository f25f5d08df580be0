/*
 * Holds the header of a document: identifiers, dates, vendor and buyer, totals with and without an
 * F suffix, discounts, payment, status flags, twelve text fields and display strings. As in the
 * line entity, almost every public property wraps a private member, stores the value and then
 * passes its own name to the inherited OnPropertyChanged, with no check for an unchanged value.
 * Dept and Qty are bare auto-properties that make no such call. No property computes from another,
 * so the caller must set each of the totals, VAT, formatted strings and F-suffixed amounts.
 */
using System;

namespace Palladium.Entities
{
    public class InvoiceDocPEntity : BaseEntity
    {
        /// <summary>
        /// _BuyerName and _custDesc are true fields; every other underscore member in the class is
        /// a private auto-property.
        /// </summary>
        private string _BuyerName;
        private string _custDesc;

        public InvoiceDocPEntity()
        {
        }

        #region PROPERTIES

        private string _invPDocID { get; set; }
        /// <summary>
        /// _invTrackID and _jourID are long?, so InvTrackID and JourID read null until set, which
        /// stays distinct from 0.
        /// </summary>
        private long? _invTrackID { get; set; }
        private long? _jourID { get; set; }
        /// <summary>
        /// The three DateTime members are non-nullable and start at DateTime.MinValue, so code
        /// testing for an unset date must compare with that value.
        /// </summary>
        private DateTime _systemDate { get; set; }
        private DateTime _journalDate { get; set; }
        private DateTime _required { get; set; }
        private string _userName { get; set; }
        /// <summary>
        /// VendName, VendDesc, ShipTo and VendInvNo are plain strings; none is validated or
        /// trimmed, and empty and null are both kept as given.
        /// </summary>
        private string _vendName { get; set; }
        private string _vendDesc { get; set; }
        private string _shipTo { get; set; }
        private string _vendInvNo { get; set; }
        private decimal _subTotal { get; set; }
        private decimal _vAT { get; set; }
        private decimal _total { get; set; }
        private bool _fromPO { get; set; }
        private string _ordPDocID { get; set; }
        private string _sourceMOP { get; set; }
        private bool _historyTrans { get; set; }
        private string _notes { get; set; }
        private bool _printed { get; set; }
        private bool _emailed { get; set; }
        private int _paidBy { get; set; }
        private string _account { get; set; }
        private string _currency { get; set; }
        private bool _isForeign { get; set; }
        private decimal _subTotalF { get; set; }
        private decimal _vATF { get; set; }
        private decimal _totalF { get; set; }
        private decimal _exchange { get; set; }
        private string _term { get; set; }
        private string _field1 { get; set; }
        private string _field2 { get; set; }
        private string _field3 { get; set; }
        private string _field4 { get; set; }
        private string _field5 { get; set; }
        private string _field6 { get; set; }
        private string _field7 { get; set; }
        private string _field8 { get; set; }
        private string _field9 { get; set; }
        private string _field10 { get; set; }
        private string _field11 { get; set; }
        private string _field12 { get; set; }
        private string _subFormated { get; set; }
        private string _vATFormatted { get; set; }
        private string _totFormatted { get; set; }
        private decimal _discPerc { get; set; }
        private decimal _discAmt { get; set; }
        private decimal _discAmtF { get; set; }
        private string _discFormatted { get; set; }
        private string _ordFQDocID { get; set; }
        private bool _fQConvert { get; set; }
        private bool _sOCopy { get; set; }
        private bool _sOCopyMulti { get; set; }
        private string _statusTypeCode { get; set; }
        private bool _bookmark { get; set; }
        private string _addInfo { get; set; }
        private string _reference { get; set; }
        private string _paidByText { get; set; }
        private decimal _netItemWeight { get; set; }
        private decimal _netVolumetricWeight { get; set; }
        private int _revisionNumber { get; set; }
        private int _accrualProcess { get; set; }
        private string _type { get; set; }
        private string _location { get; set; }

        /// <summary>
        /// The same store-then-notify shape repeats in every wrapper; the string passed must match
        /// the property name, or OnPropertyChanged receives a name that no property has.
        /// </summary>
        public string InvPDocID
        {
            get { return _invPDocID; }
            set { _invPDocID = value; OnPropertyChanged("InvPDocID"); }
        }

        public long? InvTrackID
        {
            get { return _invTrackID; }
            set { _invTrackID = value; OnPropertyChanged("InvTrackID"); }
        }

        public long? JourID
        {
            get { return _jourID; }
            set { _jourID = value; OnPropertyChanged("JourID"); }
        }

        /// <summary>
        /// SystemDate, JournalDate and Required are independent, and nothing orders them, so
        /// Required may fall before JournalDate.
        /// </summary>
        public DateTime SystemDate
        {
            get { return _systemDate; }
            set { _systemDate = value; OnPropertyChanged("SystemDate"); }
        }

        public DateTime JournalDate
        {
            get { return _journalDate; }
            set { _journalDate = value; OnPropertyChanged("JournalDate"); }
        }

        public DateTime Required
        {
            get { return _required; }
            set { _required = value; OnPropertyChanged("Required"); }
        }

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; OnPropertyChanged("UserName"); }
        }

        public string VendName
        {
            get { return _vendName; }
            set { _vendName = value; OnPropertyChanged("VendName"); }
        }

        public string VendDesc
        {
            get { return _vendDesc; }
            set { _vendDesc = value; OnPropertyChanged("VendDesc"); }
        }

        public string ShipTo
        {
            get { return _shipTo; }
            set { _shipTo = value; OnPropertyChanged("ShipTo"); }
        }

        public string VendInvNo
        {
            get { return _vendInvNo; }
            set { _vendInvNo = value; OnPropertyChanged("VendInvNo"); }
        }


        /// <summary>
        /// SubTotal, VAT and Total are independent stores: setting SubTotal to 100 and VAT to 15
        /// leaves Total at its previous value instead of 115.
        /// </summary>
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; OnPropertyChanged("SubTotal"); }
        }

        public decimal VAT
        {
            get { return _vAT; }
            set { _vAT = value; OnPropertyChanged("VAT"); }
        }

        public decimal Total
        {
            get { return _total; }
            set { _total = value; OnPropertyChanged("Total"); }
        }

        /// <summary>
        /// FromPO and OrdPDocID are not linked here; setting FromPO neither requires nor clears
        /// OrdPDocID.
        /// </summary>
        public bool FromPO
        {
            get { return _fromPO; }
            set { _fromPO = value; OnPropertyChanged("FromPO"); }
        }

        public string OrdPDocID
        {
            get { return _ordPDocID; }
            set { _ordPDocID = value; OnPropertyChanged("OrdPDocID"); }
        }

        /// <summary>
        /// SourceMOP is stored as given with no lookup.
        /// </summary>
        public string SourceMOP
        {
            get { return _sourceMOP; }
            set { _sourceMOP = value; OnPropertyChanged("SourceMOP"); }
        }

        /// <summary>
        /// HistoryTrans does not lock the other setters; every property stays writable while it is
        /// true.
        /// </summary>
        public bool HistoryTrans
        {
            get { return _historyTrans; }
            set { _historyTrans = value; OnPropertyChanged("HistoryTrans"); }
        }

        public string Notes
        {
            get { return _notes; }
            set { _notes = value; OnPropertyChanged("Notes"); }
        }

        /// <summary>
        /// Printed and Emailed are stored flags with no side effects beyond the notification.
        /// </summary>
        public bool Printed
        {
            get { return _printed; }
            set { _printed = value; OnPropertyChanged("Printed"); }
        }

        public bool Emailed
        {
            get { return _emailed; }
            set { _emailed = value; OnPropertyChanged("Emailed"); }
        }

        /// <summary>
        /// PaidBy is an int and PaidByText a separate string; neither is filled from the other, so
        /// both must be set for them to agree.
        /// </summary>
        public int PaidBy
        {
            get { return _paidBy; }
            set { _paidBy = value; OnPropertyChanged("PaidBy"); }
        }

        public string Account
        {
            get { return _account; }
            set { _account = value; OnPropertyChanged("Account"); }
        }

        /// <summary>
        /// Currency is a free string with no code check; an empty value is stored as given.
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
        /// SubTotalF, VATF and TotalF are kept apart from SubTotal, VAT and Total, and nothing here
        /// applies Exchange to turn one set into the other. For example, SubTotal 100 with Exchange
        /// 2 leaves SubTotalF unchanged rather than 200 or 50.
        /// </summary>
        public decimal SubTotalF
        {
            get { return _subTotalF; }
            set { _subTotalF = value; OnPropertyChanged("SubTotalF"); }
        }

        public decimal VATF
        {
            get { return _vATF; }
            set { _vATF = value; OnPropertyChanged("VATF"); }
        }

        public decimal TotalF
        {
            get { return _totalF; }
            set { _totalF = value; OnPropertyChanged("TotalF"); }
        }

        /// <summary>
        /// Exchange is a plain decimal with no range check; zero and negative values are accepted.
        /// </summary>
        public decimal Exchange
        {
            get { return _exchange; }
            set { _exchange = value; OnPropertyChanged("Exchange"); }
        }

        public string Term
        {
            get { return _term; }
            set { _term = value; OnPropertyChanged("Term"); }
        }

        /// <summary>
        /// Dept is a nullable auto-property with no OnPropertyChanged call, unlike its neighbours.
        /// </summary>
        public int? Dept { get; set; }

        /// <summary>
        /// Field1 to Field12 accept any string including null, and none is checked or trimmed.
        /// </summary>
        public string Field1
        {
            get { return _field1; }
            set { _field1 = value; OnPropertyChanged("Field1"); }
        }

        public string Field2
        {
            get { return _field2; }
            set { _field2 = value; OnPropertyChanged("Field2"); }
        }

        public string Field3
        {
            get { return _field3; }
            set { _field3 = value; OnPropertyChanged("Field3"); }
        }

        public string Field4
        {
            get { return _field4; }
            set { _field4 = value; OnPropertyChanged("Field4"); }
        }

        public string Field5
        {
            get { return _field5; }
            set { _field5 = value; OnPropertyChanged("Field5"); }
        }

        public string Field6
        {
            get { return _field6; }
            set { _field6 = value; OnPropertyChanged("Field6"); }
        }

        public string Field7
        {
            get { return _field7; }
            set { _field7 = value; OnPropertyChanged("Field7"); }
        }

        public string Field8
        {
            get { return _field8; }
            set { _field8 = value; OnPropertyChanged("Field8"); }
        }

        public string Field9
        {
            get { return _field9; }
            set { _field9 = value; OnPropertyChanged("Field9"); }
        }

        public string Field10
        {
            get { return _field10; }
            set { _field10 = value; OnPropertyChanged("Field10"); }
        }

        public string Field11
        {
            get { return _field11; }
            set { _field11 = value; OnPropertyChanged("Field11"); }
        }

        public string Field12
        {
            get { return _field12; }
            set { _field12 = value; OnPropertyChanged("Field12"); }
        }

        /// <summary>
        /// SubFormated is a separate property from SubFormatted further down, each with its own
        /// storage; writing one leaves the other as it was.
        /// </summary>
        public string SubFormated
        {
            get { return _subFormated; }
            set { _subFormated = value; OnPropertyChanged("SubFormated"); }
        }

        /// <summary>
        /// The formatted strings are not produced from the decimal totals here; after VAT changes,
        /// VATFormatted keeps its old text until it is set explicitly.
        /// </summary>
        public string VATFormatted
        {
            get { return _vATFormatted; }
            set { _vATFormatted = value; OnPropertyChanged("VATFormatted"); }
        }

        public string TotFormatted
        {
            get { return _totFormatted; }
            set { _totFormatted = value; OnPropertyChanged("TotFormatted"); }
        }

        /// <summary>
        /// DiscPerc, DiscAmt and DiscAmtF are independent. A DiscPerc of 10 on a SubTotal of 500
        /// does not set DiscAmt to 50, and DiscFormatted is not refreshed either.
        /// </summary>
        public decimal DiscPerc
        {
            get { return _discPerc; }
            set { _discPerc = value; OnPropertyChanged("DiscPerc"); }
        }

        public decimal DiscAmt
        {
            get { return _discAmt; }
            set { _discAmt = value; OnPropertyChanged("DiscAmt"); }
        }

        public decimal DiscAmtF
        {
            get { return _discAmtF; }
            set { _discAmtF = value; OnPropertyChanged("DiscAmtF"); }
        }

        public string DiscFormatted
        {
            get { return _discFormatted; }
            set { _discFormatted = value; OnPropertyChanged("DiscFormatted"); }
        }

        /// <summary>
        /// OrdFQDocID is not checked against FQConvert.
        /// </summary>
        public string OrdFQDocID
        {
            get { return _ordFQDocID; }
            set { _ordFQDocID = value; OnPropertyChanged("OrdFQDocID"); }
        }

        /// <summary>
        /// FQConvert, SOCopy and SOCopyMulti are separate flags; nothing here stops SOCopyMulti
        /// being true while SOCopy is false.
        /// </summary>
        public bool FQConvert
        {
            get { return _fQConvert; }
            set { _fQConvert = value; OnPropertyChanged("FQConvert"); }
        }

        public bool SOCopy
        {
            get { return _sOCopy; }
            set { _sOCopy = value; OnPropertyChanged("SOCopy"); }
        }

        public bool SOCopyMulti
        {
            get { return _sOCopyMulti; }
            set { _sOCopyMulti = value; OnPropertyChanged("SOCopyMulti"); }
        }

        /// <summary>
        /// StatusTypeCode is free text; no list of allowed codes is enforced here.
        /// </summary>
        public string StatusTypeCode
        {
            get { return _statusTypeCode; }
            set { _statusTypeCode = value; OnPropertyChanged("StatusTypeCode"); }
        }

        public bool Bookmark
        {
            get { return _bookmark; }
            set { _bookmark = value; OnPropertyChanged("Bookmark"); }
        }

        /// <summary>
        /// AddInfo and Reference accept any string, null included.
        /// </summary>
        public string AddInfo
        {
            get { return _addInfo; }
            set { _addInfo = value; OnPropertyChanged("AddInfo"); }
        }

        public string Reference
        {
            get { return _reference; }
            set { _reference = value; OnPropertyChanged("Reference"); }
        }

        public string PaidByText
        {
            get { return _paidByText; }
            set { _paidByText = value; OnPropertyChanged("PaidByText"); }
        }

        /// <summary>
        /// NetItemWeight and NetVolumetricWeight are not summed from any line weights in this
        /// class; they hold whatever the caller assigns.
        /// </summary>
        public decimal NetItemWeight
        {
            get { return _netItemWeight; }
            set { _netItemWeight = value; OnPropertyChanged("NetItemWeight"); }
        }

        public decimal NetVolumetricWeight
        {
            get { return _netVolumetricWeight; }
            set { _netVolumetricWeight = value; OnPropertyChanged("NetVolumetricWeight"); }
        }

        /// <summary>
        /// RevisionNumber and AccrualProcess are ints starting at 0, with no increment or range
        /// rule applied by their setters.
        /// </summary>
        public int RevisionNumber
        {
            get { return _revisionNumber; }
            set { _revisionNumber = value; OnPropertyChanged("RevisionNumber"); }
        }

        public int AccrualProcess
        {
            get { return _accrualProcess; }
            set { _accrualProcess = value; OnPropertyChanged("AccrualProcess"); }
        }

        /// <summary>
        /// Type here is a string, unlike the byte Type of the line entity, so values cannot pass
        /// between them without conversion.
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; OnPropertyChanged("Type"); }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; OnPropertyChanged("Location"); }
        }

        /// <summary>
        /// Qty is a bare auto-property; setting it makes no OnPropertyChanged call.
        /// </summary>
        public decimal Qty { get; set; }

        /// <summary>
        /// The members from _totFFormatted onward are declared beside their wrappers but follow the
        /// same store-then-notify pattern.
        /// </summary>
        private string _totFFormatted { get; set; }

        /// <summary>
        /// TotFFormatted and SubFFormatted are not derived from TotalF or SubTotalF.
        /// </summary>
        public string TotFFormatted
        {
            get { return _totFFormatted; }
            set { _totFFormatted = value; OnPropertyChanged("TotFFormatted"); }
        }

        private string _subFFormatted { get; set; }

        public string SubFFormatted
        {
            get { return _subFFormatted; }
            set { _subFFormatted = value; OnPropertyChanged("SubFFormatted"); }
        }

        private string _subFormatted { get; set; }

        public string SubFormatted
        {
            get { return _subFormatted; }
            set { _subFormatted = value; OnPropertyChanged("SubFormatted"); }
        }

        /// <summary>
        /// BuyerName and CustDesc use the true fields declared at the top of the class rather than
        /// private auto-properties; callers see the same behaviour either way.
        /// </summary>
        public string BuyerName
        {
            get { return _BuyerName; }
            set { _BuyerName = value; OnPropertyChanged("BuyerName"); }
        }

        public string CustDesc
        {
            get { return _custDesc; }
            set { _custDesc = value; OnPropertyChanged("CustDesc"); }
        }

        #endregion
    }
}
