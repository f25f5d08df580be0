/*
 * Holds a large set of company-wide option values in one bindable object. Most public properties
 * keep their value in a private field or private auto-property, and on each set they pass their
 * own name to the inherited OnPropertyChanged. No setter validates, clamps or compares the
 * incoming value, so assigning the value a property already holds still reports a change. Only two
 * setters do more than this. intUserTrackingActivate reports under a second name as well. Turning
 * the mobile dashboard flag off also empties its URL through the URL property. A few members are
 * plain or public auto-properties whose writes report nothing.
 */
using System;
using System.Linq;


namespace Palladium.Entities
{
    /// <summary>
    /// Every setter writes its backing member before it reports, so a listener that reads the
    /// property during the notification sees the new value. Related-looking options, such as a flag
    /// and its threshold or a count and its type, are never cross-checked against each other. A
    /// caller that needs them consistent must assign each one itself.
    /// </summary>
    public class CoOptEntity : BaseEntity
    {
        #region Zaltetro Api

        /// <summary>
        /// Activation flag for the first key group. Setting it true does not check whether the key
        /// or GUID below have been filled in. Setting it false leaves them as they were.
        /// </summary>
        private bool _isZaltetroAPIActivated = false;
        /// <summary>
        /// This key is null, not empty, until something assigns it, so a check for a missing key
        /// has to handle null.
        /// </summary>
        private string _zaltetroAPIActivationKey;
        /// <summary>
        /// This is Guid.Empty until assigned, so an unassigned GUID cannot be told apart from an
        /// explicit assignment of Guid.Empty.
        /// </summary>
        private Guid _zaltetroAPIActivationGUID;

        /// <summary>
        /// The constructor does nothing. Each option on a new instance therefore starts at its type
        /// default (false, 0, 0m, null, Guid.Empty or, for the nullable int, null) until a caller
        /// or loader assigns it.
        /// </summary>
        public CoOptEntity() { }

        /// <summary>
        /// The setter stores the value first and then reports. It reports even when the value is
        /// unchanged, so assigning true twice in a row gives two notifications.
        /// </summary>
        public bool IsZaltetroAPIActivated
        {
            set
            {
                _isZaltetroAPIActivated = value;
                // This string must stay exactly equal to the property name, as in every other
                // setter here. If a property is renamed and the string is not, a listener that
                // matches on the name misses the change.
                OnPropertyChanged("IsZaltetroAPIActivated");
            }
            get
            {
                return _isZaltetroAPIActivated;
            }
        }

        /// <summary>
        /// There is no trimming and no format check. Empty text, whitespace or any other string is
        /// stored and reported exactly as given.
        /// </summary>
        public string ZaltetroAPIActivationKey
        {
            set
            {
                _zaltetroAPIActivationKey = value;
                OnPropertyChanged("ZaltetroAPIActivationKey");
            }
            get
            {
                return _zaltetroAPIActivationKey;
            }
        }

        /// <summary>
        /// A new Guid simply replaces the stored one. Nothing compares it with the key, so the two
        /// can disagree.
        /// </summary>
        public Guid ZaltetroAPIActivationGUID
        {
            set
            {
                _zaltetroAPIActivationGUID = value;
                OnPropertyChanged("ZaltetroAPIActivationGUID");
            }
            get
            {
                return _zaltetroAPIActivationGUID;
            }
        }

        #endregion

        #region Mobile Api

        /// <summary>
        /// Same default rules as the Zaltetro block: false, null key and Guid.Empty until
        /// assigned.
        /// </summary>
        private bool _isMobileAPIActivated = false;
        /// <summary>
        /// This key is independent of IsMobileAPIActivated. Clearing that flag does not clear the
        /// key, and setting the key does not turn the flag on.
        /// </summary>
        private string _mobileAPIActivationKey;
        /// <summary>
        /// This GUID is stored apart from the first group's GUID. The two activation groups share
        /// no state, and writing one never reports a change to the other.
        /// </summary>
        private Guid _mobileAPIActivationGUID;               

        /// <summary>
        /// The setter reports only under its own name. No property of the other activation group is
        /// mentioned, even though the two groups look alike.
        /// </summary>
        public bool IsMobileAPIActivated
        {
            set
            {
                _isMobileAPIActivated = value;
                OnPropertyChanged("IsMobileAPIActivated");
            }
            get
            {
                return _isMobileAPIActivated;
            }
        }

        /// <summary>
        /// Same handling as the other key: any string, null included, is stored without checks, and
        /// the change is reported under "MobileAPIActivationKey".
        /// </summary>
        public string MobileAPIActivationKey
        {
            set
            {
                _mobileAPIActivationKey = value;
                OnPropertyChanged("MobileAPIActivationKey");
            }
            get
            {
                return _mobileAPIActivationKey;
            }
        }

        /// <summary>
        /// Replacing this GUID does not touch MobileAPIActivationKey or IsMobileAPIActivated. Each
        /// of the three is written and reported on its own.
        /// </summary>
        public Guid MobileAPIActivationGUID
        {
            set
            {
                _mobileAPIActivationGUID = value;
                OnPropertyChanged("MobileAPIActivationGUID");
            }
            get
            {
                return _mobileAPIActivationGUID;
            }
        }
        #endregion

        #region Read Receipt

        /// <summary>
        /// The value lives in a private auto-property rather than a field. It behaves like a field,
        /// defaulting to false.
        /// </summary>
        public bool ReadReceipt
        {
            set
            {
                _ReadReceipt = value;
                OnPropertyChanged("ReadReceipt");
            }
            get
            {
                return _ReadReceipt;
            }
        }
        /// <summary>
        /// This private auto-property only stores the value. Only the ReadReceipt setter reports a
        /// change, so code inside the class that writes it directly skips the notification.
        /// </summary>
        private bool _ReadReceipt { get; set; }

        #endregion Read Receipt

        #region intDAAccrualType

        /// <summary>
        /// The lowercase start is part of the name, and the string passed on set repeats it
        /// exactly. Any int is accepted, and the value is stored apart from DAAccrualProcessing and
        /// AccrualProcess.
        /// </summary>
        public int intDAAccrualType
        {
            set
            {
                _intDAAccrualType = value;
                OnPropertyChanged("intDAAccrualType");
            }
            get
            {
                return _intDAAccrualType;
            }
        }
        /// <summary>
        /// Starts at 0 until assigned. A loader that never sets this value leaves 0 in place, which
        /// cannot be told apart from an explicit 0.
        /// </summary>
        private int _intDAAccrualType { get; set; }

        #endregion intDAAccrualType

        #region High Priority

        /// <summary>
        /// Plain flag, false until assigned. Nothing reads it inside this class, so changing it
        /// affects only outside code that reads or listens to it.
        /// </summary>
        public bool HighPriority
        {
            set
            {
                _HighPriority = value;
                OnPropertyChanged("HighPriority");
            }
            get
            {
                return _HighPriority;
            }
        }
        private bool _HighPriority { get; set; }

        #endregion High Priority

        #region Send Direct

        /// <summary>
        /// Stored and reported like the other flags. It is not tied to HighPriority or ReadReceipt,
        /// so any combination of the three can be set.
        /// </summary>
        public bool SendDirect
        {
            set
            {
                _SendDirect = value;
                OnPropertyChanged("SendDirect");
            }
            get
            {
                return _SendDirect;
            }
        }
        private bool _SendDirect { get; set; }

        #endregion Send Direct

        #region Receipt Period 1

        /// <summary>
        /// Any int is stored, negatives included. For example, 30 is kept as 30 and reported as
        /// "RecPeriod1". Nothing links it to RecPeriod2 or RecPeriod3.
        /// </summary>
        public int RecPeriod1
        {
            set
            {
                _RecPeriod1 = value;
                OnPropertyChanged("RecPeriod1");
            }
            get
            {
                return _RecPeriod1;
            }
        }
        private int _RecPeriod1 { get; set; }

        #endregion Receipt Period 1

        #region Receipt Period 2
        /// <summary>
        /// Independent of RecPeriod1. The three periods are not kept in ascending order, so 30, 60
        /// and 15 across periods 1, 2 and 3 are all accepted.
        /// </summary>
        public int RecPeriod2
        {
            set
            {
                _RecPeriod2 = value;
                OnPropertyChanged("RecPeriod2");
            }
            get
            {
                return _RecPeriod2;
            }
        }
        private int _RecPeriod2 { get; set; }

        #endregion

        #region Receipt Period 3
        /// <summary>
        /// Third period of the same group, with the same int handling. A value of 0 is both the
        /// default and a legal assignment, so 0 does not mean "unset".
        /// </summary>
        public int RecPeriod3
        {
            set
            {
                _RecPeriod3 = value;
                OnPropertyChanged("RecPeriod3");
            }
            get
            {
                return _RecPeriod3;
            }

        }
        private int _RecPeriod3 { get; set; }
        #endregion

        #region bitARReceiptsOnSalesOrder
        /// <summary>
        /// This value is stored apart from IsAllowReceiptOnSalesOrder and from the plain
        /// ARReceiptsOnSalesOrder auto-property. Setting any one of the three leaves the other two
        /// unchanged. The reported name starts with a capital B while its backing store starts with
        /// a lowercase b.
        /// </summary>
        public bool BitARReceiptsOnSalesOrder
        {
            set
            {
                _bitARReceiptsOnSalesOrder = value;
                OnPropertyChanged("BitARReceiptsOnSalesOrder");
            }
            get
            {
                return _bitARReceiptsOnSalesOrder;
            }

        }
        private bool _bitARReceiptsOnSalesOrder { get; set; }
        #endregion

        #region Payment Period 1
        /// <summary>
        /// Payment-side counterpart of RecPeriod1, with its own backing store. Setting RecPeriod1
        /// to 30 does not change this value, and nothing limits its range.
        /// </summary>
        public int PayPeriod1
        {
            set
            {
                _PayPeriod1 = value;
                OnPropertyChanged("PayPeriod1");
            }
            get
            {
                return _PayPeriod1;
            }
        }
        private int _PayPeriod1 { get; set; }

        #endregion Payment Period 1

        #region Payment Period 2
        /// <summary>
        /// Second payment period. Like the receipt periods, it is not checked against PayPeriod1 or
        /// PayPeriod3 for order or overlap.
        /// </summary>
        public int PayPeriod2
        {
            set
            {
                _PayPeriod2 = value;
                OnPropertyChanged("PayPeriod2");
            }
            get
            {
                return _PayPeriod2;
            }
        }
        private int _PayPeriod2 { get; set; }

        #endregion Payment Period 2

        #region Payment Period 3
        /// <summary>
        /// Third payment period. Its default is 0, and an assigned negative value such as -7 is
        /// stored and reported without complaint.
        /// </summary>
        public int PayPeriod3
        {
            set
            {
                _PayPeriod3 = value;
                OnPropertyChanged("PayPeriod3");
            }
            get
            {
                return _PayPeriod3;
            }
        }
        private int _PayPeriod3 { get; set; }

        #endregion Payment Period 3

        #region Invoice Document

        /// <summary>
        /// String option, null until assigned. AutoSO, AutoLB, AutoQU, AutoPI, AutoPO and AutoRQ
        /// follow the same pattern, each with its own backing store, so assigning one never changes
        /// another.
        /// </summary>
        public string AutoINV
        {
            set
            {
                _AutoINV = value;
                OnPropertyChanged("AutoINV");
            }
            get
            {
                return _AutoINV;
            }
        }
        private string _AutoINV { get; set; }

        #endregion Invoice Document

        #region Sales Order Document

        /// <summary>
        /// Stored separately from AutoINV. Any string, empty included, is kept exactly as given and
        /// reported as "AutoSO".
        /// </summary>
        public string AutoSO
        {
            set
            {
                _AutoSO = value;
                OnPropertyChanged("AutoSO");
            }
            get
            {
                return _AutoSO;
            }
        }
        private string _AutoSO { get; set; }

        #endregion Sales Order Document

        #region Laybye Document

        /// <summary>
        /// The setter reports the name "AutoLB" exactly as written; a listener waiting for another
        /// spelling would not match it.
        /// </summary>
        public string AutoLB
        {
            set
            {
                _AutoLB = value;
                OnPropertyChanged("AutoLB");
            }
            get
            {
                return _AutoLB;
            }
        }
        private string _AutoLB { get; set; }

        #endregion Laybye Document

        #region AutoQU
        /// <summary>
        /// The blank line before the backing store does not change anything. Like the other text
        /// options, this value is null until assigned.
        /// </summary>
        public string AutoQU
        {
            set
            {
                _AutoQU = value;
                OnPropertyChanged("AutoQU");
            }
            get
            {
                return _AutoQU;
            }
        }

        private string _AutoQU { get; set; }

        #endregion

        #region Purch Inv Document

        /// <summary>
        /// This value is text, so it is not validated against any format. A setter call with null
        /// resets the value to null and still reports the change.
        /// </summary>
        public string AutoPI
        {
            set
            {
                _AutoPI = value;
                OnPropertyChanged("AutoPI");
            }
            get
            {
                return _AutoPI;
            }
        }
        private string _AutoPI { get; set; }

        #endregion Purch Inv Document

        #region Purchase Order Document

        /// <summary>
        /// Last of the document text options in this run. It has the same storage and notification
        /// pattern and stays null until assigned.
        /// </summary>
        public string AutoPO
        {
            set
            {
                _AutoPO = value;
                OnPropertyChanged("AutoPO");
            }
            get
            {
                return _AutoPO;
            }
        }
        private string _AutoPO { get; set; }

        #endregion Purchase Order Document

        #region Required on Payment

        /// <summary>
        /// An int rather than a bool, so it can hold more than two states. It starts at 0 until
        /// assigned.
        /// </summary>
        public int ReqPay
        {
            set
            {
                _ReqPay = value;
                OnPropertyChanged("ReqPay");
            }
            get
            {
                return _ReqPay;
            }
        }
        private int _ReqPay { get; set; }

        #endregion Required on Payment

        #region Required on Receipt

        /// <summary>
        /// Receipt-side counterpart of ReqPay, stored independently. Setting ReqPay to 1 leaves
        /// this value at whatever it held.
        /// </summary>
        public int ReqRec
        {
            set
            {
                _ReqRec = value;
                OnPropertyChanged("ReqRec");
            }
            get
            {
                return _ReqRec;
            }
        }
        private int _ReqRec { get; set; }

        #endregion Required on Receipt

        #region Allow Transcations in Future Periods

        /// <summary>
        /// This flag and SessionFuture are separate. Allowing one does not allow or block the
        /// other.
        /// </summary>
        public bool TransFuture
        {
            set
            {
                _TransFuture = value;
                OnPropertyChanged("TransFuture");
            }
            get
            {
                return _TransFuture;
            }
        }
        private bool _TransFuture { get; set; }

        #endregion Allow Transcations in Future Periods

        #region Allow Sessions in Future Periods

        /// <summary>
        /// Stored and reported on its own. Setting TransFuture to false does not reset this flag.
        /// </summary>
        public bool SessionFuture
        {
            set
            {
                _SessionFuture = value;
                OnPropertyChanged("SessionFuture");
            }
            get
            {
                return _SessionFuture;
            }
        }
        private bool _SessionFuture { get; set; }

        #endregion Allow Sessions in Future Periods

        #region Use Auto SMS

        /// <summary>
        /// This flag is separate from the per-document flags IsAutoSMSQu, IsAutoSMSSO and
        /// IsAutoSMSInv. Turning it off does not clear them.
        /// </summary>
        public bool SMSAuto
        {
            set
            {
                _SMSAuto = value;
                OnPropertyChanged("SMSAuto");
            }
            get
            {
                return _SMSAuto;
            }
        }
        private bool _SMSAuto { get; set; }

        #endregion Use Auto SMS

        #region Use Auto SMS Sales Quotes

        /// <summary>
        /// Pairs by name with the AutoSMSQu text, but nothing enforces that pairing. A true flag
        /// with null text is accepted.
        /// </summary>
        public bool IsAutoSMSQu
        {
            set
            {
                _IsAutoSMSQu = value;
                OnPropertyChanged("IsAutoSMSQu");
            }
            get
            {
                return _IsAutoSMSQu;
            }
        }
        private bool _IsAutoSMSQu { get; set; }

        #endregion Use Auto SMS Sales Quotes

        #region Use Auto SMS Vendor Password and Attachment

        /// <summary>
        /// Flag stored apart from IsCustAttchEmailPassword. Setting this one true does not change
        /// the customer flag.
        /// </summary>
        public bool IsVendAttchEmailPassword
        {
            set
            {
                _IsVendAttchEmailPassword = value;
                OnPropertyChanged("IsVendAttchEmailPassword");
            }
            get
            {
                return _IsVendAttchEmailPassword;
            }
        }
        private bool _IsVendAttchEmailPassword { get; set; }

        #endregion Use Auto SMS Vendor Password and Attachment

        #region Use Auto SMS Customer Password and Attachment

        /// <summary>
        /// Stored apart from the plain auto-property PL_IsCustAttchEmailPassword. Writes here
        /// report "IsCustAttchEmailPassword"; writes there report nothing.
        /// </summary>
        public bool IsCustAttchEmailPassword
        {
            set
            {
                _IsCustAttchEmailPassword = value;
                OnPropertyChanged("IsCustAttchEmailPassword");
            }
            get
            {
                return _IsCustAttchEmailPassword;
            }
        }
        private bool _IsCustAttchEmailPassword { get; set; }

        #endregion Use Auto SMS Customer Password and Attachment

        #region Auto Email Content SMS Quote

        /// <summary>
        /// The text is stored as given, with no length limit and no placeholder handling in this
        /// class. It stays null until assigned, even if IsAutoSMSQu is true.
        /// </summary>
        public string AutoSMSQu
        {
            set
            {
                _AutoSMSQu = value;
                OnPropertyChanged("AutoSMSQu");
            }
            get
            {
                return _AutoSMSQu;
            }
        }

        private string _AutoSMSQu { get; set; }

        #endregion Auto Email Content SMS Quote

        #region Use Auto SMS Sales Orders

        /// <summary>
        /// This flag does not depend on SMSAuto. A caller can set it true while SMSAuto is false.
        /// </summary>
        public bool IsAutoSMSSO
        {
            set
            {
                _IsAutoSMSSO = value;
                OnPropertyChanged("IsAutoSMSSO");
            }
            get
            {
                return _IsAutoSMSSO;
            }
        }
        private bool _IsAutoSMSSO { get; set; }

        #endregion Use Auto SMS Sales Orders

        #region Auto Email Content SMS Sales Orders

        /// <summary>
        /// The text for this group is independent of IsAutoSMSSO. Clearing the flag leaves this
        /// string in place.
        /// </summary>
        public string AutoSMSSO
        {
            set
            {
                _AutoSMSSO = value;
                OnPropertyChanged("AutoSMSSO");
            }
            get
            {
                return _AutoSMSSO;
            }
        }

        private string _AutoSMSSO { get; set; }
        #endregion Auto Email Content SMS Sales Orders

        #region Use Auto SMS SMS Invoices

        /// <summary>
        /// Same flag pattern as the other auto-SMS document flags, with its own backing store and
        /// its own reported name.
        /// </summary>
        public bool IsAutoSMSInv
        {
            set
            {
                _IsAutoSMSInv = value;
                OnPropertyChanged("IsAutoSMSInv");
            }
            get
            {
                return _IsAutoSMSInv;
            }
        }
        private bool _IsAutoSMSInv { get; set; }

        #endregion Use Auto SMS SMS Invoices

        #region Auto Email Content SMS Invoices

        /// <summary>
        /// Null until assigned. An assigned empty string and null are both stored, and each
        /// assignment reports "AutoSMSInv".
        /// </summary>
        public string AutoSMSInv
        {
            set
            {
                _AutoSMSInv = value;
                OnPropertyChanged("AutoSMSInv");
            }
            get
            {
                return _AutoSMSInv;
            }
        }

        private string _AutoSMSInv { get; set; }

        #endregion Auto Email Content SMS Invoices

        #region Use Invoice Receipt

        /// <summary>
        /// This flag is independent of InvPay. The two can be true together.
        /// </summary>
        public bool InvRec
        {
            set
            {
                _InvRec = value;
                OnPropertyChanged("InvRec");
            }
            get
            {
                return _InvRec;
            }
        }
        private bool _InvRec { get; set; }

        #endregion Use Invoice Receipt

        #region Use Invoice Payment

        /// <summary>
        /// Stored and reported separately from InvRec. It defaults to false.
        /// </summary>
        public bool InvPay
        {
            set
            {
                _InvPay = value;
                OnPropertyChanged("InvPay");
            }
            get
            {
                return _InvPay;
            }
        }
        private bool _InvPay { get; set; }

        #endregion Use Invoice Payment

        #region Cash Sales Status

        /// <summary>
        /// An int, so any code value can be stored, negatives included. It is 0 until assigned.
        /// </summary>
        public int CashStatus
        {
            set
            {
                _CashStatus = value;
                OnPropertyChanged("CashStatus");
            }
            get
            {
                return _CashStatus;
            }
        }
        private int _CashStatus { get; set; }

        #endregion Cash Sales Status

        #region Negative Stock

        /// <summary>
        /// This flag is stored apart from NegInvMovingAvg. Setting it false does not turn the
        /// moving-average flag off.
        /// </summary>
        public bool NegInv
        {
            set
            {
                _NegInv = value;
                OnPropertyChanged("NegInv");
            }
            get
            {
                return _NegInv;
            }
        }
        private bool _NegInv { get; set; }

        #endregion Negative Stock

        #region Reference

        /// <summary>
        /// First of two members under the same region heading. It is stored apart from RefReq and
        /// from the APRefChk and APRefReq pair.
        /// </summary>
        public int RefChk
        {
            set
            {
                _RefChk = value;
                OnPropertyChanged("RefChk");
            }
            get
            {
                return _RefChk;
            }
        }
        private int _RefChk { get; set; }

        #endregion Reference

        #region Reference

        /// <summary>
        /// Separate int with its own backing store. RefChk at 2 and this value at 0 is an accepted
        /// combination.
        /// </summary>
        public int RefReq
        {
            set
            {
                _RefReq = value;
                OnPropertyChanged("RefReq");
            }
            get
            {
                return _RefReq;
            }
        }
        private int _RefReq { get; set; }

        #endregion Reference

        #region Sort Invoice Desc

        /// <summary>
        /// Plain flag, false until assigned. Nothing in this class sorts anything based on it.
        /// </summary>
        public bool SortInvDesc
        {
            set
            {
                _SortInvDesc = value;
                OnPropertyChanged("SortInvDesc");
            }
            get
            {
                return _SortInvDesc;
            }
        }
        private bool _SortInvDesc { get; set; }

        #endregion Sort Invoice Desc

        #region Auto Request on Screen, Report

        /// <summary>
        /// Text option with the same handling as the other document text options. It is null until
        /// assigned.
        /// </summary>
        public string AutoRQ
        {
            set
            {
                _AutoRQ = value;
                OnPropertyChanged("AutoRQ");
            }
            get
            {
                return _AutoRQ;
            }
        }
        private string _AutoRQ { get; set; }

        #endregion Auto Request on Screen, Report

        #region Use Credit Card Facility

        /// <summary>
        /// This flag does not gate CreditAmt. The amount is kept and reported whether the flag is
        /// true or false.
        /// </summary>
        public bool UseCredit
        {
            set
            {
                _UseCredit = value;
                OnPropertyChanged("UseCredit");
            }
            get
            {
                return _UseCredit;
            }
        }
        private bool _UseCredit { get; set; }

        #endregion Use Credit Card Facility

        #region Credit Card Limit

        /// <summary>
        /// Decimal, so an amount such as 1500.75 is stored exactly. There is no sign check, so a
        /// negative amount is accepted, and turning UseCredit off does not zero it.
        /// </summary>
        public decimal CreditAmt
        {
            set
            {
                _CreditAmt = value;
                OnPropertyChanged("CreditAmt");
            }
            get
            {
                return _CreditAmt;
            }
        }
        private decimal _CreditAmt { get; set; }

        #endregion Credit Card Limit

        #region Send Email Via Outlook

        /// <summary>
        /// This flag and the SMTP settings below are stored independently. Switching it on does not
        /// clear SMTP, SMTPUser or SMTPPwd.
        /// </summary>
        public bool SendOutlook
        {
            set
            {
                _SendOutlook = value;
                OnPropertyChanged("SendOutlook");
            }
            get
            {
                return _SendOutlook;
            }
        }
        private bool _SendOutlook { get; set; }

        #endregion Send Email Via Outlook

        #region Email From

        /// <summary>
        /// The address text is stored without format validation. Null or an empty string is
        /// accepted.
        /// </summary>
        public string EmailFrom
        {
            set
            {
                _EmailFrom = value;
                OnPropertyChanged("EmailFrom");
            }
            get
            {
                return _EmailFrom;
            }
        }
        private string _EmailFrom { get; set; }

        #endregion Email From

        #region SMTP Address

        /// <summary>
        /// The server text is not parsed or checked here. The port is held separately in SMTPPort
        /// and the SSL choice in SMTPRequireSSL.
        /// </summary>
        public string SMTP
        {
            set
            {
                _SMTP = value;
                OnPropertyChanged("SMTP");
            }
            get
            {
                return _SMTP;
            }
        }
        private string _SMTP { get; set; }

        #endregion SMTP Address

        #region Require Authentication

        /// <summary>
        /// Setting this false does not clear SMTPUser or SMTPPwd. Those values stay in place until
        /// they are reassigned.
        /// </summary>
        public bool SMTPAuth
        {
            set
            {
                _SMTPAuth = value;
                OnPropertyChanged("SMTPAuth");
            }
            get
            {
                return _SMTPAuth;
            }
        }
        private bool _SMTPAuth { get; set; }

        #endregion Require Authentication

        #region Email Login ID

        /// <summary>
        /// Null until assigned, and stored independently of SMTPAuth.
        /// </summary>
        public string SMTPUser
        {
            set
            {
                _SMTPUser = value;
                OnPropertyChanged("SMTPUser");
            }
            get
            {
                return _SMTPUser;
            }
        }
        private string _SMTPUser { get; set; }

        #endregion Email Login ID

        #region Email Password

        /// <summary>
        /// Null until assigned, and reported under "SMTPPwd" on each set.
        /// </summary>
        public string SMTPPwd
        {
            set
            {
                _SMTPPwd = value;
                OnPropertyChanged("SMTPPwd");
            }
            get
            {
                return _SMTPPwd;
            }
        }
        private string _SMTPPwd { get; set; }

        #endregion Email Password

        #region Process Central Journal

        /// <summary>
        /// This flag is independent of PCInvAdj, PCSales, PCPurch and PCRecPayJnl. Each has its own
        /// backing store.
        /// </summary>
        public bool PCJournal
        {
            set
            {
                _PCJournal = value;
                OnPropertyChanged("PCJournal");
            }
            get
            {
                return _PCJournal;
            }
        }
        private bool _PCJournal { get; set; }

        #endregion Process Central Journal

        #region Process Central Inventory Adj

        /// <summary>
        /// Plain flag in the same group. Assigning it reports only "PCInvAdj".
        /// </summary>
        public bool PCInvAdj
        {
            set
            {
                _PCInvAdj = value;
                OnPropertyChanged("PCInvAdj");
            }
            get
            {
                return _PCInvAdj;
            }
        }
        private bool _PCInvAdj { get; set; }

        #endregion Process Central Inventory Adj

        #region Process Central Sales

        /// <summary>
        /// Stored and reported on its own. It defaults to false.
        /// </summary>
        public bool PCSales
        {
            set
            {
                _PCSales = value;
                OnPropertyChanged("PCSales");
            }
            get
            {
                return _PCSales;
            }
        }
        private bool _PCSales { get; set; }

        #endregion Process Central Sales

        #region Process Central Purchases

        /// <summary>
        /// Last of this run of flags, with the same store-then-report setter.
        /// </summary>
        public bool PCPurch
        {
            set
            {
                _PCPurch = value;
                OnPropertyChanged("PCPurch");
            }
            get
            {
                return _PCPurch;
            }
        }
        private bool _PCPurch { get; set; }

        #endregion Process Central Purchases

        #region Link Journal Entries

        /// <summary>
        /// Plain flag, false until assigned. No other property reads it.
        /// </summary>
        public bool JELinked
        {
            set
            {
                _JELinked = value;
                OnPropertyChanged("JELinked");
            }
            get
            {
                return _JELinked;
            }
        }
        private bool _JELinked { get; set; }

        #endregion Link Journal Entries

        #region All Notes Shared w/in Session

        /// <summary>
        /// Stored as a flag with the same setter pattern. Its value affects nothing inside this
        /// class.
        /// </summary>
        public bool InvSessOnly
        {
            set
            {
                _InvSessOnly = value;
                OnPropertyChanged("InvSessOnly");
            }
            get
            {
                return _InvSessOnly;
            }
        }
        private bool _InvSessOnly { get; set; }

        #endregion All Notes Shared w/in Session

        #region Receipts Interest Rate

        /// <summary>
        /// Decimal stored exactly as given, so 12.5 stays 12.5. There is no conversion and no range
        /// check.
        /// </summary>
        public decimal RecIntRate
        {
            set
            {
                _RecIntRate = value;
                OnPropertyChanged("RecIntRate");
            }
            get
            {
                return _RecIntRate;
            }
        }
        private decimal _RecIntRate { get; set; }

        #endregion Receipts Interest Rate

        #region Block Description Changes (Net)

        /// <summary>
        /// This flag and BlockDescP further down are separate values. Setting one leaves the other
        /// unchanged.
        /// </summary>
        public bool BlockDesc
        {
            set
            {
                _BlockDesc = value;
                OnPropertyChanged("BlockDesc");
            }
            get
            {
                return _BlockDesc;
            }
        }
        private bool _BlockDesc { get; set; }

        #endregion Block Description Changes

        #region Block Unit Changes (Net)

        /// <summary>
        /// Paired by name with BlockUnitP, but stored independently of it.
        /// </summary>
        public bool BlockUnit
        {
            set
            {
                _BlockUnit = value;
                OnPropertyChanged("BlockUnit");
            }
            get
            {
                return _BlockUnit;
            }
        }
        private bool _BlockUnit { get; set; }

        #endregion Block Unit Changes (Net)

        #region Sales Quotes Mark up from Stock on Hand

        /// <summary>
        /// This flag is independent of QSPct. Turning it off keeps the stored percentage.
        /// </summary>
        public bool QSUseMarkup
        {
            set
            {
                _QSUseMarkup = value;
                OnPropertyChanged("QSUseMarkup");
            }
            get
            {
                return _QSUseMarkup;
            }
        }
        private bool _QSUseMarkup { get; set; }

        #endregion Use Markup from Stock on Hand

        #region Sales Quotes Markup %

        /// <summary>
        /// Decimal percentage with no range limit. For example, 25.5 is stored exactly, and so are
        /// negative values or values over 100.
        /// </summary>
        public decimal QSPct
        {
            set
            {
                _QSPct = value;
                OnPropertyChanged("QSPct");
            }
            get
            {
                return _QSPct;
            }
        }
        private decimal _QSPct { get; set; }

        #endregion Sales Quotes Markup %

        #region Block Description Changes (Prime)

        /// <summary>
        /// Counterpart of BlockDesc with its own backing store. The two are never synchronised.
        /// </summary>
        public bool BlockDescP
        {
            set
            {
                _BlockDescP = value;
                OnPropertyChanged("BlockDescP");
            }
            get
            {
                return _BlockDescP;
            }
        }
        private bool _BlockDescP { get; set; }

        #endregion Block Description Changes (Prime)

        #region Block Unit Changes (Prime)

        /// <summary>
        /// Counterpart of BlockUnit, also stored independently.
        /// </summary>
        public bool BlockUnitP
        {
            set
            {
                _BlockUnitP = value;
                OnPropertyChanged("BlockUnitP");
            }
            get
            {
                return _BlockUnitP;
            }
        }
        private bool _BlockUnitP { get; set; }

        #endregion Block Unit Changes (Prime)

        #region G/L update

        /// <summary>
        /// An int mode code, 0 until assigned. Any int is accepted.
        /// </summary>
        public int GLMode
        {
            set
            {
                _GLMode = value;
                OnPropertyChanged("GLMode");
            }
            get
            {
                return _GLMode;
            }
        }
        private int _GLMode { get; set; }

        #endregion G/L update

        #region Spelling Mode

        /// <summary>
        /// Another int mode code. It is not validated against a set of allowed values.
        /// </summary>
        public int SpellMode
        {
            set
            {
                _SpellMode = value;
                OnPropertyChanged("SpellMode");
            }
            get
            {
                return _SpellMode;
            }
        }
        private int _SpellMode { get; set; }

        #endregion Spelling Mode

        #region Process A/R Doc Changes

        /// <summary>
        /// This int is stored separately from ProcessDocsP. Setting one never changes the other.
        /// </summary>
        public int ProcessDocs
        {
            set
            {
                _ProcessDocs = value;
                OnPropertyChanged("ProcessDocs");
            }
            get
            {
                return _ProcessDocs;
            }
        }
        private int _ProcessDocs { get; set; }

        #endregion Process A/R Doc Changes

        #region Credit Request Active

        /// <summary>
        /// Plain flag. Nothing ties it to UseCredit or CreditAmt.
        /// </summary>
        public bool CreditRequestActive
        {
            set
            {
                _CreditRequestActive = value;
                OnPropertyChanged("CreditRequestActive");
            }
            get
            {
                return _CreditRequestActive;
            }
        }
        private bool _CreditRequestActive { get; set; }

        #endregion Credit Request Active

        #region Process A/P Docs

        /// <summary>
        /// Int code stored independently of ProcessDocs and reported under its own name.
        /// </summary>
        public int ProcessDocsP
        {
            set
            {
                _ProcessDocsP = value;
                OnPropertyChanged("ProcessDocsP");
            }
            get
            {
                return _ProcessDocsP;
            }
        }
        private int _ProcessDocsP { get; set; }

        #endregion Process A/P Doc Changes

        #region Auto Apply Credit Notes

        /// <summary>
        /// Declared as an int rather than a bool, so it can hold more than two states. It starts at
        /// 0.
        /// </summary>
        public int AutoApplyCreditNotes
        {
            set
            {
                _AutoApplyCreditNotes = value;
                OnPropertyChanged("AutoApplyCreditNotes");
            }
            get
            {
                return _AutoApplyCreditNotes;
            }
        }
        private int _AutoApplyCreditNotes { get; set; }

        #endregion Auto Apply Credit Notes

        #region Update Financial Category

        /// <summary>
        /// Plain flag with the same store-then-report setter, false until assigned.
        /// </summary>
        public bool UDFinCat
        {
            set
            {
                _UDFinCat = value;
                OnPropertyChanged("UDFinCat");
            }
            get
            {
                return _UDFinCat;
            }
        }
        private bool _UDFinCat { get; set; }

        #endregion Update Financial Category

        #region Credit Note Reason Required

        /// <summary>
        /// Int code, 0 until assigned. Values such as 1 or 2 are stored without checks.
        /// </summary>
        public int CNReasonReq
        {
            set
            {
                _CNReasonReq = value;
                OnPropertyChanged("CNReasonReq");
            }
            get
            {
                return _CNReasonReq;
            }
        }
        private int _CNReasonReq { get; set; }

        #endregion Credit Note Reason Required

        #region Link to Vendor Stock Codes

        /// <summary>
        /// This flag is stored apart from IsCustStockCodes. The two do not affect each other.
        /// </summary>
        public bool VendStockCodes
        {
            set
            {
                _VendStockCodes = value;
                OnPropertyChanged("VendStockCodes");
            }
            get
            {
                return _VendStockCodes;
            }
        }
        private bool _VendStockCodes { get; set; }

        #endregion Link to Vendor Stock Codes

        #region Sales Person Required

        /// <summary>
        /// Int code stored independently of the department requirement codes below.
        /// </summary>
        public int SalesPersonReq
        {
            set
            {
                _SalesPersonReq = value;
                OnPropertyChanged("SalesPersonReq");
            }
            get
            {
                return _SalesPersonReq;
            }
        }
        private int _SalesPersonReq { get; set; }

        #endregion Sales Person Required

        #region Convert Customer Item Number

        /// <summary>
        /// Plain flag, reported as "ItemNumConvActive" on each set.
        /// </summary>
        public bool ItemNumConvActive
        {
            set
            {
                _ItemNumConvActive = value;
                OnPropertyChanged("ItemNumConvActive");
            }
            get
            {
                return _ItemNumConvActive;
            }
        }
        private bool _ItemNumConvActive { get; set; }

        #endregion Convert Customer Item Number

        #region Purchase Department Required

        /// <summary>
        /// This int is independent of RDepartmentReq. Either can be set without touching the other.
        /// </summary>
        public int PDepartmentReq
        {
            set
            {
                _PDepartmentReq = value;
                OnPropertyChanged("PDepartmentReq");
            }
            get
            {
                return _PDepartmentReq;
            }
        }
        private int _PDepartmentReq { get; set; }

        #endregion Purchase Department Required

        #region Sales Department Required

        /// <summary>
        /// Counterpart of PDepartmentReq, also an unchecked int.
        /// </summary>
        public int RDepartmentReq
        {
            set
            {
                _RDepartmentReq = value;
                OnPropertyChanged("RDepartmentReq");
            }
            get
            {
                return _RDepartmentReq;
            }
        }
        private int _RDepartmentReq { get; set; }

        #endregion Sales Department Required

        #region Split Payment on Part Payment

        /// <summary>
        /// Plain flag stored on its own. It defaults to false.
        /// </summary>
        public bool ARSplitPmtOnCOD
        {
            set
            {
                _ARSplitPmtOnCOD = value;
                OnPropertyChanged("ARSplitPmtOnCOD");
            }
            get
            {
                return _ARSplitPmtOnCOD;
            }
        }
        private bool _ARSplitPmtOnCOD { get; set; }

        #endregion Split Payment on Part Payment

        #region AP Ignore Part Deliveries

        /// <summary>
        /// Declared as an int rather than a bool, so any code value is accepted.
        /// </summary>
        public int APPartDeliveries
        {
            set
            {
                _APPartDeliveries = value;
                OnPropertyChanged("APPartDeliveries");
            }
            get
            {
                return _APPartDeliveries;
            }
        }
        private int _APPartDeliveries { get; set; }

        #endregion AP Ignore Part Deliveries

        #region AP Over Receiving Tolerance %

        /// <summary>
        /// An int, so a tolerance such as 2.5 cannot be stored. 10 is kept as 10, and values below
        /// 0 or above 100 are also accepted.
        /// </summary>
        public int APOverReceiving
        {
            set
            {
                _APOverReceiving = value;
                OnPropertyChanged("APOverReceiving");
            }
            get
            {
                return _APOverReceiving;
            }
        }
        private int _APOverReceiving { get; set; }

        #endregion AP Over Receiving Tolerance %

        #region WH Over Picking Tolerance %

        /// <summary>
        /// This value is separate from the plain auto-property PL_WHOverPicking. Writes here report
        /// a change; writes there do not.
        /// </summary>
        public int WHOverPicking
        {
            set
            {
                _WHOverPicking = value;
                OnPropertyChanged("WHOverPicking");
            }
            get
            {
                return _WHOverPicking;
            }
        }

        /// <summary>
        /// Backing store for WHOverPicking. It defaults to 0 until assigned.
        /// </summary>
        private int _WHOverPicking { get; set; }

        #endregion

        #region A/P Accrual Processing

        /// <summary>
        /// This int is stored apart from AccrualProcess and DAAccrualProcessing. The three never
        /// sync.
        /// </summary>
        public int AccrualProcessing
        {
            set
            {
                _accrualProcessing = value;
                OnPropertyChanged("AccrualProcessing");
            }
            get
            {
                return _accrualProcessing;
            }
        }

        /// <summary>
        /// Private auto-property used only as storage. The setter above is the only code that
        /// writes it.
        /// </summary>
        private int _accrualProcessing { get; set; }

        #endregion

        #region D/A Accrual Processing
        /// <summary>
        /// Stored apart from AccrualProcessing and intDAAccrualType. The reported name starts with
        /// two capitals, while the backing store begins with _dA.
        /// </summary>
        public int DAAccrualProcessing
        {
            set
            {
                _dAaccrualProcessing = value;
                OnPropertyChanged("DAAccrualProcessing");
            }
            get
            {
                return _dAaccrualProcessing;
            }
        }

        private int _dAaccrualProcessing { get; set; }

        #endregion

        #region A/R Block Orig Inv Reprint

        /// <summary>
        /// This flag is independent of BlockOrigReceiptReprint and POSBlockOrigReceiptReprint.
        /// </summary>
        public bool BlockOrigInvReprint
        {
            set
            {
                _BlockOrigInvReprint = value;
                OnPropertyChanged("BlockOrigInvReprint");
            }
            get
            {
                return _BlockOrigInvReprint;
            }
        }

        private bool _BlockOrigInvReprint { get; set; }

        #endregion A/R Block Orig Inv Reprint
        #region A/P Block Orig Receipt Reprint

        /// <summary>
        /// Stored apart from POSBlockOrigReceiptReprint. Setting this one true does not block the
        /// other.
        /// </summary>
        public bool BlockOrigReceiptReprint
        {
            set
            {
                _BlockOrigReceiptReprint = value;
                OnPropertyChanged("BlockOrigReceiptReprint");
            }
            get
            {
                return _BlockOrigReceiptReprint;
            }
        }

        private bool _BlockOrigReceiptReprint { get; set; }

        #endregion A/P Block Orig Receipt Reprint

        #region GRV Blind Receive

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool GRVBlindReceive
        {
            set
            {
                _GRVBlindReceive = value;
                OnPropertyChanged("GRVBlindReceive");
            }
            get
            {
                return _GRVBlindReceive;
            }
        }

        private bool _GRVBlindReceive { get; set; }

        #endregion GRV Blind Receive

        #region A/P Reference

        /// <summary>
        /// This value is separate from RefChk. The two reference settings for each side are stored
        /// independently.
        /// </summary>
        public int APRefChk
        {
            set
            {
                _APRefChk = value;
                OnPropertyChanged("APRefChk");
            }
            get
            {
                return _APRefChk;
            }
        }
        private int _APRefChk { get; set; }

        #endregion A/P Reference

        #region A/P Reference

        /// <summary>
        /// This int is not checked against APRefChk, so any combination of the two is accepted.
        /// </summary>
        public int APRefReq
        {
            set
            {
                _APRefReq = value;
                OnPropertyChanged("APRefReq");
            }
            get
            {
                return _APRefReq;
            }
        }
        private int _APRefReq { get; set; }

        #endregion A/P Reference

        #region ARAutoPrintInv

        /// <summary>
        /// This flag is independent of APAutoPrintInv, WHAutoPrintInv and DSAutoPrintInv.
        /// </summary>
        public bool ARAutoPrintInv
        {
            set
            {
                _ARAutoPrintInv = value;
                OnPropertyChanged("ARAutoPrintInv");
            }
            get
            {
                return _ARAutoPrintInv;
            }
        }
        private bool _ARAutoPrintInv { get; set; }

        #endregion ARAutoPrintInv

        #region AP Authorisation

        /// <summary>
        /// Int code. It is stored apart from ARAuthReq and POSAuthReq.
        /// </summary>
        public int APAuthReq
        {
            set
            {
                _APAuthReq = value;
                OnPropertyChanged("APAuthReq");
            }
            get
            {
                return _APAuthReq;
            }
        }
        private int _APAuthReq { get; set; }

        #endregion AP Authorisation

        #region AR Authorisation

        /// <summary>
        /// Another unchecked int code, 0 until assigned.
        /// </summary>
        public int ARAuthReq
        {
            set
            {
                _ARAuthReq = value;
                OnPropertyChanged("ARAuthReq");
            }
            get
            {
                return _ARAuthReq;
            }
        }
        private int _ARAuthReq { get; set; }

        #endregion AR Authorisation

        #region POS Authorisation

        /// <summary>
        /// Stored and reported on its own. Any int is accepted.
        /// </summary>
        public int POSAuthReq
        {
            set
            {
                _POSAuthReq = value;
                OnPropertyChanged("POSAuthReq");
            }
            get
            {
                return _POSAuthReq;
            }
        }
        private int _POSAuthReq { get; set; }

        #endregion POS Authorisation

        #region ValidateDailySales

        /// <summary>
        /// Plain flag with the same setter pattern.
        /// </summary>
        public bool DSValidateDailySales
        {
            set
            {
                _DSValidateDailySales = value;
                OnPropertyChanged("DSValidateDailySales");
            }
            get
            {
                return _DSValidateDailySales;
            }
        }
        private bool _DSValidateDailySales { get; set; }

        #endregion ValidateDailySales

        #region ARClearDocs

        /// <summary>
        /// This flag is independent of APClearDocs.
        /// </summary>
        public bool ARClearDocs
        {
            set
            {
                _ARClearDocs = value;
                OnPropertyChanged("ARClearDocs");
            }
            get
            {
                return _ARClearDocs;
            }
        }
        private bool _ARClearDocs { get; set; }

        #endregion ARClearDocs

        #region APClearDocs

        /// <summary>
        /// Counterpart of ARClearDocs, with a separate backing store.
        /// </summary>
        public bool APClearDocs
        {
            set
            {
                _APClearDocs = value;
                OnPropertyChanged("APClearDocs");
            }
            get
            {
                return _APClearDocs;
            }
        }
        private bool _APClearDocs { get; set; }

        #endregion APClearDocs

        #region APAutoPrintInv

        /// <summary>
        /// Print flag for its own group, not linked to ARAutoPrintInv.
        /// </summary>
        public bool APAutoPrintInv
        {
            set
            {
                _APAutoPrintInv = value;
                OnPropertyChanged("APAutoPrintInv");
            }
            get
            {
                return _APAutoPrintInv;
            }
        }
        private bool _APAutoPrintInv { get; set; }

        #endregion APAutoPrintInv

        #region WHAutoPrintInv

        /// <summary>
        /// Stored apart from WHAutoPrintPT. Setting one does not change the other.
        /// </summary>
        public bool WHAutoPrintInv
        {
            set
            {
                _WHAutoPrintInv = value;
                OnPropertyChanged("WHAutoPrintInv");
            }
            get
            {
                return _WHAutoPrintInv;
            }
        }
        private bool _WHAutoPrintInv { get; set; }

        #endregion WHAutoPrintInv

        #region VendorInvoice

        /// <summary>
        /// Backed by a private auto-property whose name starts in lowercase. The reported name
        /// starts with a capital.
        /// </summary>
        public bool VendorInvoice
        {
            set
            {
                _vendorInvoice = value;
                OnPropertyChanged("VendorInvoice");
            }
            get
            {
                return _vendorInvoice;
            }
        }

        private bool _vendorInvoice { get; set; }
        #endregion

        #region GRVForItemCost

        /// <summary>
        /// Plain flag with the same casing split between backing store and property.
        /// </summary>
        public bool GRVForItemCost
        {
            set
            {
                _gRVForItemCost = value;
                OnPropertyChanged("GRVForItemCost");
            }
            get
            {
                return _gRVForItemCost;
            }
        }

        private bool _gRVForItemCost { get; set; }

        #endregion

        #region DSAutoPrintInv

        /// <summary>
        /// Independent print flag, false until assigned.
        /// </summary>
        public bool DSAutoPrintInv
        {
            set
            {
                _DSAutoPrintInv = value;
                OnPropertyChanged("DSAutoPrintInv");
            }
            get
            {
                return _DSAutoPrintInv;
            }
        }
        private bool _DSAutoPrintInv { get; set; }

        #endregion DSAutoPrintInv

        #region StockTakeMethod

        /// <summary>
        /// Declared as a bool, so it can hold only two choices.
        /// </summary>
        public bool StockTakeMethod
        {
            set
            {
                _StockTakeMethod = value;
                OnPropertyChanged("StockTakeMethod");
            }
            get
            {
                return _StockTakeMethod;
            }
        }
        private bool _StockTakeMethod { get; set; }

        #endregion StockTakeMethod

        #region BranchTransferDefaultMethod

        /// <summary>
        /// Also a bool, so only two states are possible. It defaults to false.
        /// </summary>
        public bool BranchTransferDefaultMethod
        {
            set
            {
                _BranchTransferDefaultMethod = value;
                OnPropertyChanged("BranchTransferDefaultMethod");
            }
            get
            {
                return _BranchTransferDefaultMethod;
            }
        }
        private bool _BranchTransferDefaultMethod { get; set; }

        #endregion BranchTransferDefaultMethod

        #region ARCreateReturn

        /// <summary>
        /// Int code kept apart from APCreateReturn.
        /// </summary>
        public int ARCreateReturn
        {
            set
            {
                _ARCreateReturn = value;
                OnPropertyChanged("ARCreateReturn");
            }
            get
            {
                return _ARCreateReturn;
            }
        }
        private int _ARCreateReturn { get; set; }

        #endregion ARCreateReturn

        #region APCreateReturn

        /// <summary>
        /// Counterpart of ARCreateReturn. Any int is stored as given.
        /// </summary>
        public int APCreateReturn
        {
            set
            {
                _APCreateReturn = value;
                OnPropertyChanged("APCreateReturn");
            }
            get
            {
                return _APCreateReturn;
            }
        }
        private int _APCreateReturn { get; set; }

        #endregion APCreateReturn

        #region ARAllowProcessTotal

        /// <summary>
        /// This flag is independent of APAllowProcessTotal.
        /// </summary>
        public bool ARAllowProcessTotal
        {
            set
            {
                _ARAllowProcessTotal = value;
                OnPropertyChanged("ARAllowProcessTotal");
            }
            get
            {
                return _ARAllowProcessTotal;
            }
        }
        private bool _ARAllowProcessTotal { get; set; }

        #endregion ARAllowProcessTotal

        #region APAllowProcessTotal

        /// <summary>
        /// Stored separately from ARAllowProcessTotal.
        /// </summary>
        public bool APAllowProcessTotal
        {
            set
            {
                _APAllowProcessTotal = value;
                OnPropertyChanged("APAllowProcessTotal");
            }
            get
            {
                return _APAllowProcessTotal;
            }
        }
        private bool _APAllowProcessTotal { get; set; }

        #endregion APAllowProcessTotal

        #region PCRecPayJnl

        /// <summary>
        /// This flag is separate from ProjRecPayJnl, and neither changes the other.
        /// </summary>
        public bool PCRecPayJnl
        {
            set
            {
                _PCRecPayJnl = value;
                OnPropertyChanged("PCRecPayJnl");
            }
            get
            {
                return _PCRecPayJnl;
            }
        }
        private bool _PCRecPayJnl { get; set; }

        #endregion PCRecPayJnl

        #region ProjSales

        /// <summary>
        /// First of several flags whose names start with Proj, each with its own backing store.
        /// </summary>
        public bool ProjSales
        {
            set
            {
                _ProjSales = value;
                OnPropertyChanged("ProjSales");
            }
            get
            {
                return _ProjSales;
            }
        }
        private bool _ProjSales { get; set; }

        #endregion ProjSales

        #region ProjFHQuotes

        /// <summary>
        /// Plain flag. Its value is unrelated to FHQRequireApproval and FHQPricelist.
        /// </summary>
        public bool ProjFHQuotes
        {
            set
            {
                _ProjFHQuotes = value;
                OnPropertyChanged("ProjFHQuotes");
            }
            get
            {
                return _ProjFHQuotes;
            }
        }
        private bool _ProjFHQuotes { get; set; }

        #endregion ProjFHQuotes

        #region ProjPurch

        /// <summary>
        /// Same pattern; reported as "ProjPurch".
        /// </summary>
        public bool ProjPurch
        {
            set
            {
                _ProjPurch = value;
                OnPropertyChanged("ProjPurch");
            }
            get
            {
                return _ProjPurch;
            }
        }
        private bool _ProjPurch { get; set; }

        #endregion ProjPurch

        #region ProjGRV

        /// <summary>
        /// Stored apart from AutoInvokeGRV and GRVBlindReceive.
        /// </summary>
        public bool ProjGRV
        {
            set
            {
                _ProjGRV = value;
                OnPropertyChanged("ProjGRV");
            }
            get
            {
                return _ProjGRV;
            }
        }
        private bool _ProjGRV { get; set; }

        #endregion ProjGRV

        #region ProjAllowPostInactive

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool ProjAllowPostInactive
        {
            set
            {
                _ProjAllowPostInactive = value;
                OnPropertyChanged("ProjAllowPostInactive");
            }
            get
            {
                return _ProjAllowPostInactive;
            }
        }
        private bool _ProjAllowPostInactive { get; set; }

        #endregion ProjAllowPostInactive

        #region DefUpdateBank

        /// <summary>
        /// Int code, 0 until assigned, with no range check.
        /// </summary>
        public int DefUpdateBank
        {
            set
            {
                _DefUpdateBank = value;
                OnPropertyChanged("DefUpdateBank");
            }
            get
            {
                return _DefUpdateBank;
            }
        }
        private int _DefUpdateBank { get; set; }

        #endregion DefUpdateBank

        #region ProjRecPayJnl

        /// <summary>
        /// Counterpart of PCRecPayJnl, stored independently.
        /// </summary>
        public bool ProjRecPayJnl
        {
            set
            {
                _ProjRecPayJnl = value;
                OnPropertyChanged("ProjRecPayJnl");
            }
            get
            {
                return _ProjRecPayJnl;
            }
        }
        private bool _ProjRecPayJnl { get; set; }

        #endregion ProjRecPayJnl

        #region APPmtRequiresApprovals

        /// <summary>
        /// This flag does not read or enable any other approval flag.
        /// </summary>
        public bool APPmtRequiresApprovals
        {
            set
            {
                _APPmtRequiresApprovals = value;
                OnPropertyChanged("APPmtRequiresApprovals");
            }
            get
            {
                return _APPmtRequiresApprovals;
            }
        }
        private bool _APPmtRequiresApprovals { get; set; }

        #endregion APPmtRequiresApprovals

        #region CurrencyHasDecimal

        /// <summary>
        /// This flag is only stored. Nothing in this class rounds CreditAmt or any other decimal
        /// based on it.
        /// </summary>
        public bool CurrencyHasDecimal
        {
            set
            {
                _CurrencyHasDecimal = value;
                OnPropertyChanged("CurrencyHasDecimal");
            }
            get
            {
                return _CurrencyHasDecimal;
            }
        }
        private bool _CurrencyHasDecimal { get; set; }

        #endregion CurrencyHasDecimal

        #region BlockOnOverdueINV

        /// <summary>
        /// Int code kept apart from BlockOnOverdueORD. Setting one to 1 leaves the other at its own
        /// value.
        /// </summary>
        public int BlockOnOverdueINV
        {
            set
            {
                _BlockOnOverdueINV = value;
                OnPropertyChanged("BlockOnOverdueINV");
            }
            get
            {
                return _BlockOnOverdueINV;
            }
        }
        private int _BlockOnOverdueINV { get; set; }

        #endregion BlockOnOverdueINV

        #region FHQRequireApprovals

        /// <summary>
        /// The property name is singular; the reported string matches it exactly.
        /// </summary>
        public bool FHQRequireApproval
        {
            set
            {
                _FHQRequireApproval = value;
                OnPropertyChanged("FHQRequireApproval");
            }
            get
            {
                return _FHQRequireApproval;
            }
        }
        private bool _FHQRequireApproval { get; set; }

        #endregion FHQRequireApprovals

        #region RecCodeConvention

        /// <summary>
        /// Int code stored independently of the segment settings below. Setting it to 0 does not
        /// clear the segment counts or types.
        /// </summary>
        public int RecCodeConvention
        {
            set
            {
                _RecCodeConvention = value;
                OnPropertyChanged("RecCodeConvention");
            }
            get
            {
                return _RecCodeConvention;
            }
        }
        private int _RecCodeConvention { get; set; }

        #endregion RecCodeConvention

        #region RecCodeConSeg1CharCount

        /// <summary>
        /// This count is not checked against RecCodeConSeg1CharType. A count of 4 with a null type
        /// is accepted.
        /// </summary>
        public int RecCodeConSeg1CharCount
        {
            set
            {
                _RecCodeConSeg1CharCount = value;
                OnPropertyChanged("RecCodeConSeg1CharCount");
            }
            get
            {
                return _RecCodeConSeg1CharCount;
            }
        }
        private int _RecCodeConSeg1CharCount { get; set; }

        #endregion RecCodeConSeg1CharCount

        #region RecCodeConSeg1CharType

        /// <summary>
        /// Type text, null until assigned. Nothing limits what characters it may hold.
        /// </summary>
        public string RecCodeConSeg1CharType
        {
            set
            {
                _RecCodeConSeg1CharType = value;
                OnPropertyChanged("RecCodeConSeg1CharType");
            }
            get
            {
                return _RecCodeConSeg1CharType;
            }
        }
        private string _RecCodeConSeg1CharType { get; set; }

        #endregion RecCodeConSeg1CharType

        #region RecCodeConSeg2CharCount

        /// <summary>
        /// Second segment count, unrelated to the first. Nothing checks that the segment counts add
        /// up to any total.
        /// </summary>
        public int RecCodeConSeg2CharCount
        {
            set
            {
                _RecCodeConSeg2CharCount = value;
                OnPropertyChanged("RecCodeConSeg2CharCount");
            }
            get
            {
                return _RecCodeConSeg2CharCount;
            }
        }
        private int _RecCodeConSeg2CharCount { get; set; }

        #endregion RecCodeConSeg2CharCount

        #region RecCodeConSeg2CharType

        /// <summary>
        /// Null until assigned and stored without checks, like the first segment's type.
        /// </summary>
        public string RecCodeConSeg2CharType
        {
            set
            {
                _RecCodeConSeg2CharType = value;
                OnPropertyChanged("RecCodeConSeg2CharType");
            }
            get
            {
                return _RecCodeConSeg2CharType;
            }
        }
        private string _RecCodeConSeg2CharType { get; set; }

        #endregion RecCodeConSeg2CharType

        #region PayCodeConvention

        /// <summary>
        /// Payment-side counterpart of RecCodeConvention, stored separately. Changing one never
        /// changes the other.
        /// </summary>
        public int PayCodeConvention
        {
            set
            {
                _PayCodeConvention = value;
                OnPropertyChanged("PayCodeConvention");
            }
            get
            {
                return _PayCodeConvention;
            }
        }
        private int _PayCodeConvention { get; set; }

        #endregion PayCodeConvention

        #region PayCodeConSeg1CharCount

        /// <summary>
        /// Unchecked int count. Zero, the default, is also a legal assignment.
        /// </summary>
        public int PayCodeConSeg1CharCount
        {
            set
            {
                _PayCodeConSeg1CharCount = value;
                OnPropertyChanged("PayCodeConSeg1CharCount");
            }
            get
            {
                return _PayCodeConSeg1CharCount;
            }
        }
        private int _PayCodeConSeg1CharCount { get; set; }

        #endregion PayCodeConSeg1CharCount

        #region PayCodeConSeg1CharType

        /// <summary>
        /// Text type for the first payment segment, independent of its count.
        /// </summary>
        public string PayCodeConSeg1CharType
        {
            set
            {
                _PayCodeConSeg1CharType = value;
                OnPropertyChanged("PayCodeConSeg1CharType");
            }
            get
            {
                return _PayCodeConSeg1CharType;
            }
        }
        private string _PayCodeConSeg1CharType { get; set; }

        #endregion PayCodeConSeg1CharType

        #region PayCodeConSeg2CharCount

        /// <summary>
        /// Second payment segment count. There is no link to PayCodeConSeg1CharCount.
        /// </summary>
        public int PayCodeConSeg2CharCount
        {
            set
            {
                _PayCodeConSeg2CharCount = value;
                OnPropertyChanged("PayCodeConSeg2CharCount");
            }
            get
            {
                return _PayCodeConSeg2CharCount;
            }
        }
        private int _PayCodeConSeg2CharCount { get; set; }

        #endregion PayCodeConSeg2CharCount

        #region PayCodeConSeg2CharType

        /// <summary>
        /// Null until assigned; reported as "PayCodeConSeg2CharType".
        /// </summary>
        public string PayCodeConSeg2CharType
        {
            set
            {
                _PayCodeConSeg2CharType = value;
                OnPropertyChanged("PayCodeConSeg2CharType");
            }
            get
            {
                return _PayCodeConSeg2CharType;
            }
        }
        private string _PayCodeConSeg2CharType { get; set; }

        #endregion PayCodeConSeg2CharType

        #region FHQPricelist

        /// <summary>
        /// Text option stored apart from ARLaybyPricelist.
        /// </summary>
        public string FHQPricelist
        {
            set
            {
                _FHQPricelist = value;
                OnPropertyChanged("FHQPricelist");
            }
            get
            {
                return _FHQPricelist;
            }
        }
        private string _FHQPricelist { get; set; }

        #endregion FHQPricelist

        #region WithholdingTaxAR

        /// <summary>
        /// This flag is independent of WithholdingTaxAP.
        /// </summary>
        public bool WithholdingTaxAR
        {
            set
            {
                _WithholdingTaxAR = value;
                OnPropertyChanged("WithholdingTaxAR");
            }
            get
            {
                return _WithholdingTaxAR;
            }
        }
        private bool _WithholdingTaxAR { get; set; }

        #endregion WithholdingTaxAR

        #region WithholdingTaxAP

        /// <summary>
        /// Counterpart of WithholdingTaxAR with its own backing store.
        /// </summary>
        public bool WithholdingTaxAP
        {
            set
            {
                _WithholdingTaxAP = value;
                OnPropertyChanged("WithholdingTaxAP");
            }
            get
            {
                return _WithholdingTaxAP;
            }
        }
        private bool _WithholdingTaxAP { get; set; }

        #endregion WithholdingTaxAP

        #region InvImgOnSI

        /// <summary>
        /// First of the flags whose names start with InvImg. Each is stored and reported
        /// separately.
        /// </summary>
        public bool InvImgOnSI
        {
            set
            {
                _InvImgOnSI = value;
                OnPropertyChanged("InvImgOnSI");
            }
            get
            {
                return _InvImgOnSI;
            }
        }
        private bool _InvImgOnSI { get; set; }

        #endregion InvImgOnSI

        #region InvImgOnSO

        /// <summary>
        /// Plain flag, not linked to InvExtDescOnSO.
        /// </summary>
        public bool InvImgOnSO
        {
            set
            {
                _InvImgOnSO = value;
                OnPropertyChanged("InvImgOnSO");
            }
            get
            {
                return _InvImgOnSO;
            }
        }
        private bool _InvImgOnSO { get; set; }

        #endregion InvImgOnSO

        #region InvImgOnSQ

        /// <summary>
        /// Same pattern, reported as "InvImgOnSQ".
        /// </summary>
        public bool InvImgOnSQ
        {
            set
            {
                _InvImgOnSQ = value;
                OnPropertyChanged("InvImgOnSQ");
            }
            get
            {
                return _InvImgOnSQ;
            }
        }
        private bool _InvImgOnSQ { get; set; }

        #endregion InvImgOnSQ

        #region InvImgOnFHQ
        /// <summary>
        /// The property name is InvImgOnSFHQ, and the string passed on set matches that spelling.
        /// </summary>
        public bool InvImgOnSFHQ
        {
            set
            {
                _InvImgOnSFHQ = value;
                OnPropertyChanged("InvImgOnSFHQ");
            }
            get
            {
                return _InvImgOnSFHQ;
            }
        }
        private bool _InvImgOnSFHQ { get; set; }

        #endregion InvImgOnFHQ

        #region InvAdjustWHTransferCost

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool InvAdjustWHTransferCost
        {
            set
            {
                _InvAdjustWHTransferCost = value;
                OnPropertyChanged("InvAdjustWHTransferCost");
            }
            get
            {
                return _InvAdjustWHTransferCost;
            }
        }
        private bool _InvAdjustWHTransferCost { get; set; }

        #endregion InvAdjustWHTransferCost

        #region ProjJournal

        /// <summary>
        /// This flag is independent of the other flags whose names start with Proj.
        /// </summary>
        public bool ProjJournal
        {
            set
            {
                _ProjJournal = value;
                OnPropertyChanged("ProjJournal");
            }
            get
            {
                return _ProjJournal;
            }
        }
        private bool _ProjJournal { get; set; }

        #endregion ProjJournal

        #region InvImgOnCR

        /// <summary>
        /// Stored apart from InvExtDescOnCR.
        /// </summary>
        public bool InvImgOnCR
        {
            set
            {
                _InvImgOnCR = value;
                OnPropertyChanged("InvImgOnCR");
            }
            get
            {
                return _InvImgOnCR;
            }
        }
        private bool _InvImgOnCR { get; set; }

        #endregion InvImgOnCR

        #region ReportTimeout

        /// <summary>
        /// No unit is applied here, and 0 or negative values are stored as given. ReportTimeoutVPN
        /// is a separate value, not derived from this one.
        /// </summary>
        public int ReportTimeout 
        {
            set
            {
                _ReportTimeout = value;
                OnPropertyChanged("ReportTimeout");
            }
            get
            {
                return _ReportTimeout;
            }
        }
        private int _ReportTimeout { get; set; }

        #endregion ReportTimeout

        #region ReportTimeoutVPN

        /// <summary>
        /// Independent of ReportTimeout. For example, 120 here and 30 there are both kept
        /// unchanged.
        /// </summary>
        public int ReportTimeoutVPN
        {
            set
            {
                _ReportTimeoutVPN = value;
                OnPropertyChanged("ReportTimeoutVPN");
            }
            get
            {
                return _ReportTimeoutVPN;
            }
        }
        private int _ReportTimeoutVPN { get; set; }

        #endregion ReportTimeoutVPN

        #region AutoInvokeGRV

        /// <summary>
        /// Plain flag stored apart from AutoInvokeDA.
        /// </summary>
        public bool AutoInvokeGRV
        {
            set
            {
                _AutoInvokeGRV = value;
                OnPropertyChanged("AutoInvokeGRV");
            }
            get
            {
                return _AutoInvokeGRV;
            }
        }
        private bool _AutoInvokeGRV { get; set; }

        #endregion AutoInvokeGRV

        #region PCAllocPerc

        /// <summary>
        /// This flag is independent of CenterAlloPerc; the two are never synchronised.
        /// </summary>
        public bool PCAllocPerc
        {
            set
            {
                _PCAllocPerc = value;
                OnPropertyChanged("PCAllocPerc");
            }
            get
            {
                return _PCAllocPerc;
            }
        }
        private bool _PCAllocPerc { get; set; }

        #endregion PCAllocPerc

        #region ARIncludeOpenOrdersInCreditLimit

        /// <summary>
        /// Plain flag. It does not read or change CreditBlockSILimit or CreditBlockSOLimit.
        /// </summary>
        public bool ARIncludeOpenOrdersInCreditLimit
        {
            set
            {
                _ARIncludeOpenOrdersInCreditLimit = value;
                OnPropertyChanged("ARIncludeOpenOrdersInCreditLimit");
            }
            get
            {
                return _ARIncludeOpenOrdersInCreditLimit;
            }
        }
        private bool _ARIncludeOpenOrdersInCreditLimit { get; set; }

        #endregion ARIncludeOpenOrdersInCreditLimit

        #region ARSalesPersonLevel

        /// <summary>
        /// Same pattern; false until assigned.
        /// </summary>
        public bool ARSalesPersonLevel
        {
            set
            {
                _ARSalesPersonLevel = value;
                OnPropertyChanged("ARSalesPersonLevel");
            }
            get
            {
                return _ARSalesPersonLevel;
            }
        }
        private bool _ARSalesPersonLevel { get; set; }

        #endregion ARSalesPersonLevel

        #region InvImgOnPI

        /// <summary>
        /// Purchase-side image flag, separate from InvImgOnSI.
        /// </summary>
        public bool InvImgOnPI
        {
            set
            {
                _InvImgOnPI = value;
                OnPropertyChanged("InvImgOnPI");
            }
            get
            {
                return _InvImgOnPI;
            }
        }
        private bool _InvImgOnPI { get; set; }

        #endregion InvImgOnPI

        #region InvImgOnPO

        /// <summary>
        /// Plain flag, reported as "InvImgOnPO".
        /// </summary>
        public bool InvImgOnPO
        {
            set
            {
                _InvImgOnPO = value;
                OnPropertyChanged("InvImgOnPO");
            }
            get
            {
                return _InvImgOnPO;
            }
        }
        private bool _InvImgOnPO { get; set; }

        #endregion InvImgOnPO

        #region InvImgOnPQ

        /// <summary>
        /// Last purchase-side image flag, with the same pattern.
        /// </summary>
        public bool InvImgOnPQ
        {
            set
            {
                _InvImgOnPQ = value;
                OnPropertyChanged("InvImgOnPQ");
            }
            get
            {
                return _InvImgOnPQ;
            }
        }
        private bool _InvImgOnPQ { get; set; }

        #endregion InvImgOnPQ

        #region DisableAirtime

        /// <summary>
        /// Stored apart from InvserseDisableAirtime. Setting this true leaves that property false
        /// unless it is assigned as well, so a caller that wants them opposite must set both.
        /// </summary>
        public bool DisableAirtime
        {
            set
            {
                _DisableAirtime = value;
                OnPropertyChanged("DisableAirtime");
            }
            get
            {
                return _DisableAirtime;
            }
        }
        private bool _DisableAirtime { get; set; }

        #endregion Disable Airtime

        #region AirProvider

        /// <summary>
        /// Int code, 0 until assigned. It is not tied to AirURL.
        /// </summary>
        public int AirProvider
        {
            set
            {
                _AirProvider = value;
                OnPropertyChanged("AirProvider");
            }
            get
            {
                return _AirProvider;
            }
        }
        private int _AirProvider { get; set; }

        #endregion AirProvider

        #region AirURL

        /// <summary>
        /// The text is not parsed or validated as an address. Null and empty strings are both
        /// accepted.
        /// </summary>
        public string AirURL
        {
            set
            {
                _AirURL = value;
                OnPropertyChanged("AirURL");
            }
            get
            {
                return _AirURL;
            }
        }
        private string _AirURL { get; set; }

        #endregion AirURL

        #region AirAccNo

        /// <summary>
        /// Text, null until assigned and stored independently of AirUsername.
        /// </summary>
        public string AirAccNo
        {
            set
            {
                _AirAccNo = value;
                OnPropertyChanged("AirAccNo");
            }
            get
            {
                return _AirAccNo;
            }
        }
        private string _AirAccNo { get; set; }

        #endregion AirAccNo

        #region AirUsername

        /// <summary>
        /// Null until assigned; reported as "AirUsername".
        /// </summary>
        public string AirUsername
        {
            set
            {
                _AirUsername = value;
                OnPropertyChanged("AirUsername");
            }
            get
            {
                return _AirUsername;
            }
        }
        private string _AirUsername { get; set; }

        #endregion AirUsername

        #region AirPassword

        /// <summary>
        /// Null until assigned, and independent of AirKey.
        /// </summary>
        public string AirPassword
        {
            set
            {
                _AirPassword = value;
                OnPropertyChanged("AirPassword");
            }
            get
            {
                return _AirPassword;
            }
        }
        private string _AirPassword { get; set; }

        #endregion AirPassword

        #region AirKey

        /// <summary>
        /// Text, stored as given and null by default.
        /// </summary>
        public string AirKey
        {
            set
            {
                _AirKey = value;
                OnPropertyChanged("AirKey");
            }
            get
            {
                return _AirKey;
            }
        }
        private string _AirKey { get; set; }

        #endregion AirKey

        #region InvLotsOverUnder

        /// <summary>
        /// This flag is independent of ManOverUnder.
        /// </summary>
        public bool InvLotsOverUnder
        {
            set
            {
                _InvLotsOverUnder = value;
                OnPropertyChanged("InvLotsOverUnder");
            }
            get
            {
                return _InvLotsOverUnder;
            }
        }
        private bool _InvLotsOverUnder { get; set; }

        #endregion InvLotsOverUnder

        #region InvImgExcludeAPI

        /// <summary>
        /// Plain flag with the same store-then-report setter.
        /// </summary>
        public bool InvImgExcludeAPI
        {
            set
            {
                _InvImgExcludeAPI = value;
                OnPropertyChanged("InvImgExcludeAPI");
            }
            get
            {
                return _InvImgExcludeAPI;
            }
        }
        private bool _InvImgExcludeAPI { get; set; }

        #endregion InvImgExcludeAPI

        #region SMTPRequireSSL

        /// <summary>
        /// This flag is not linked to SMTPPort. Turning it on does not change the stored port.
        /// </summary>
        public bool SMTPRequireSSL
        {
            set
            {
                _SMTPRequireSSL = value;
                OnPropertyChanged("SMTPRequireSSL");
            }
            get
            {
                return _SMTPRequireSSL;
            }
        }
        private bool _SMTPRequireSSL { get; set; }

        #endregion SMTPRequireSSL

        #region SMTPPort

        /// <summary>
        /// Any int, 0 included, is stored. Nothing limits it to the 1–65535 port range or ties it
        /// to SMTPRequireSSL.
        /// </summary>
        public int SMTPPort
        {
            set
            {
                _SMTPPort = value;
                OnPropertyChanged("SMTPPort");
            }
            get
            {
                return _SMTPPort;
            }
        }
        private int _SMTPPort { get; set; }

        #endregion SMTPPort

        #region InvExtDescOnSI

        /// <summary>
        /// First of the flags whose names start with InvExtDesc. Each flag is separate from the
        /// InvImg flag for the same document code.
        /// </summary>
        public bool InvExtDescOnSI
        {
            set
            {
                _InvExtDescOnSI = value;
                OnPropertyChanged("InvExtDescOnSI");
            }
            get
            {
                return _InvExtDescOnSI;
            }
        }
        private bool _InvExtDescOnSI { get; set; }

        #endregion InvExtDescOnSI

        #region InvExtDescOnSO

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool InvExtDescOnSO
        {
            set
            {
                _InvExtDescOnSO = value;
                OnPropertyChanged("InvExtDescOnSO");
            }
            get
            {
                return _InvExtDescOnSO;
            }
        }
        private bool _InvExtDescOnSO { get; set; }

        #endregion InvExtDescOnSO

        #region InvExtDescOnSQ

        /// <summary>
        /// Same pattern, reported as "InvExtDescOnSQ".
        /// </summary>
        public bool InvExtDescOnSQ
        {
            set
            {
                _InvExtDescOnSQ = value;
                OnPropertyChanged("InvExtDescOnSQ");
            }
            get
            {
                return _InvExtDescOnSQ;
            }
        }
        private bool _InvExtDescOnSQ { get; set; }

        #endregion InvExtDescOnSQ

        #region InvExtDescOnSFHQ
        /// <summary>
        /// The property name is InvExtDescOnSFHQ, and the reported string matches it.
        /// </summary>
        public bool InvExtDescOnSFHQ
        {
            set
            {
                _InvExtDescOnSFHQ = value;
                OnPropertyChanged("InvExtDescOnSFHQ");
            }
            get
            {
                return _InvExtDescOnSFHQ;
            }
        }
        private bool _InvExtDescOnSFHQ { get; set; }

        #endregion InvExtDescOnSFHQ

        #region InvExtDescOnCR

        /// <summary>
        /// Plain flag stored apart from InvImgOnCR.
        /// </summary>
        public bool InvExtDescOnCR
        {
            set
            {
                _InvExtDescOnCR = value;
                OnPropertyChanged("InvExtDescOnCR");
            }
            get
            {
                return _InvExtDescOnCR;
            }
        }
        private bool _InvExtDescOnCR { get; set; }

        #endregion InvExtDescOnCR

        #region InvExtDescOnPI

        /// <summary>
        /// Purchase-side description flag with the same pattern.
        /// </summary>
        public bool InvExtDescOnPI
        {
            set
            {
                _InvExtDescOnPI = value;
                OnPropertyChanged("InvExtDescOnPI");
            }
            get
            {
                return _InvExtDescOnPI;
            }
        }
        private bool _InvExtDescOnPI { get; set; }

        #endregion InvExtDescOnPI

        #region InvExtDescOnPO

        /// <summary>
        /// Same pattern, reported as "InvExtDescOnPO".
        /// </summary>
        public bool InvExtDescOnPO
        {
            set
            {
                _InvExtDescOnPO = value;
                OnPropertyChanged("InvExtDescOnPO");
            }
            get
            {
                return _InvExtDescOnPO;
            }
        }
        private bool _InvExtDescOnPO { get; set; }

        #endregion InvExtDescOnPO

        #region InvExtDescOnPQ

        /// <summary>
        /// Last purchase-side description flag in this run.
        /// </summary>
        public bool InvExtDescOnPQ
        {
            set
            {
                _InvExtDescOnPQ = value;
                OnPropertyChanged("InvExtDescOnPQ");
            }
            get
            {
                return _InvExtDescOnPQ;
            }
        }
        private bool _InvExtDescOnPQ { get; set; }

        #endregion InvExtDescOnPQ

        #region ARDefSP

        /// <summary>
        /// A bool, unlike the int ARDefDept below, so it holds only two states.
        /// </summary>
        public bool ARDefSP
        {
            set
            {
                _ARDefSP = value;
                OnPropertyChanged("ARDefSP");
            }
            get
            {
                return _ARDefSP;
            }
        }
        private bool _ARDefSP { get; set; }

        #endregion ARDefSP

        #region ARDefDept

        /// <summary>
        /// This int is distinct from the bool ARDDept, even though the names differ by only a few
        /// letters.
        /// </summary>
        public int ARDefDept
        {
            set
            {
                _ARDefDept = value;
                OnPropertyChanged("ARDefDept");
            }
            get
            {
                return _ARDefDept;
            }
        }
        private int _ARDefDept { get; set; }

        #endregion ARDefDept


        #region Ardept
        /// <summary>
        /// Plain field declared before its property. It defaults to false.
        /// </summary>
        private bool _ardDept;
        /// <summary>
        /// This bool is stored apart from ARDefDept. Setting ARDefDept to 3 leaves this value
        /// unchanged.
        /// </summary>
        public bool ARDDept
        {
            set
            {
                _ardDept = value;
                OnPropertyChanged("ARDDept");
            }
            get
            {
                return _ardDept;
            }
        }
        #endregion
        #region APDefDept

        /// <summary>
        /// Int counterpart of ARDefDept, stored separately.
        /// </summary>
        public int APDefDept
        {
            set
            {
                _APDefDept = value;
                OnPropertyChanged("APDefDept");
            }
            get
            {
                return _APDefDept;
            }
        }
        private int _APDefDept { get; set; }

        #endregion APDefDept

        #region WHShipmentsFromSO

        /// <summary>
        /// Int code, 0 until assigned.
        /// </summary>
        public int WHShipmentsFromSO
        {
            set
            {
                _WHShipmentsFromSO = value;
                OnPropertyChanged("WHShipmentsFromSO");
            }
            get
            {
                return _WHShipmentsFromSO;
            }
        }
        private int _WHShipmentsFromSO { get; set; }

        #endregion Shipments from Sales Order

        #region WH2ShipKey

        /// <summary>
        /// Plain field backing WH2ShipKey, null until assigned.
        /// </summary>
        private string _WH2ShipKey;
        /// <summary>
        /// The key text is not checked or trimmed; any string is stored and reported.
        /// </summary>
        public string WH2ShipKey
        {
            set
            {
                _WH2ShipKey = value;
                OnPropertyChanged("WH2ShipKey");
            }
            get
            {
                return _WH2ShipKey;
            }
        }

        #endregion

        #region AirAllowDocumentCrediting

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool AirAllowDocumentCrediting
        {
            set
            {
                _AirAllowDocumentCrediting = value;
                OnPropertyChanged("AirAllowDocumentCrediting");
            }
            get
            {
                return _AirAllowDocumentCrediting;
            }
        }
        private bool _AirAllowDocumentCrediting { get; set; }

        #endregion Airtime Allow Document Crediting

        #region CentersPOS

        /// <summary>
        /// Plain field backing CentersPOS.
        /// </summary>
        private bool _CentersPOS;
        /// <summary>
        /// This flag is stored separately from POSEnableCenters. Setting one true does not set the
        /// other.
        /// </summary>
        public bool CentersPOS
        {
            set   //POS Enable Cost Centers
            {
                _CentersPOS = value;
                OnPropertyChanged("CentersPOS");
            }
            get
            {
                return _CentersPOS;
            }
        }

        #endregion

        #region POSEnableCenters

        /// <summary>
        /// Independent of CentersPOS, with its own private auto-property.
        /// </summary>
        public bool POSEnableCenters
        {
            set
            {
                _POSEnableCenters = value;
                OnPropertyChanged("POSEnableCenters");
            }
            get
            {
                return _POSEnableCenters;
            }
        }
        private bool _POSEnableCenters { get; set; }

        #endregion POSEnableCenters

        #region POSEnableUDF

        /// <summary>
        /// Plain flag, reported as "POSEnableUDF".
        /// </summary>
        public bool POSEnableUDF
        {
            set
            {
                _POSEnableUDF = value;
                OnPropertyChanged("POSEnableUDF");
            }
            get
            {
                return _POSEnableUDF;
            }
        }
        private bool _POSEnableUDF { get; set; }

        #endregion POSEnableUDF

        #region POSEnableUpsell

        /// <summary>
        /// Same pattern; false until assigned.
        /// </summary>
        public bool POSEnableUpsell
        {
            set
            {
                _POSEnableUpsell = value;
                OnPropertyChanged("POSEnableUpsell");
            }
            get
            {
                return _POSEnableUpsell;
            }
        }
        private bool _POSEnableUpsell { get; set; }

        #endregion POSEnableUpsell

        #region ARCompoundedInt

        /// <summary>
        /// This flag does not affect RecIntRate. The rate stays whatever it was.
        /// </summary>
        public bool ARCompoundedInt
        {
            set
            {
                _ARCompoundedInt = value;
                OnPropertyChanged("ARCompoundedInt");
            }
            get
            {
                return _ARCompoundedInt;
            }
        }
        private bool _ARCompoundedInt { get; set; }

        #endregion ARCompoundedInt

        #region GPCalcInvLevel

        /// <summary>
        /// Int code, stored apart from GPCalcLPP.
        /// </summary>
        public int GPCalcInvLevel
        {
            set
            {
                _GPCalcInvLevel = value;
                OnPropertyChanged("GPCalcInvLevel");
            }
            get
            {
                return _GPCalcInvLevel;
            }
        }
        private int _GPCalcInvLevel { get; set; }

        #endregion GPCalcInvLevel

        #region GPCalcLPP

        /// <summary>
        /// Unchecked int, 0 until assigned.
        /// </summary>
        public int GPCalcLPP
        {
            set
            {
                _GPCalcLPP = value;
                OnPropertyChanged("GPCalcLPP");
            }
            get
            {
                return _GPCalcLPP;
            }
        }
        private int _GPCalcLPP { get; set; }

        #endregion GPCalcLPP

        #region OverCreditLimit

        /// <summary>
        /// This int is separate from OverCreditLimitConvert and from the decimal credit-block
        /// limits.
        /// </summary>
        public int OverCreditLimit
        {
            set
            {
                _OverCreditLimit = value;
                OnPropertyChanged("OverCreditLimit");
            }
            get
            {
                return _OverCreditLimit;
            }
        }
        private int _OverCreditLimit { get; set; }

        #endregion OverCreditLimit

        #region BlockOnOverdueORD

        /// <summary>
        /// Int code kept apart from BlockOnOverdueINV.
        /// </summary>
        public int BlockOnOverdueORD
        {
            set
            {
                _BlockOnOverdueORD = value;
                OnPropertyChanged("BlockOnOverdueORD");
            }
            get
            {
                return _BlockOnOverdueORD;
            }
        }
        private int _BlockOnOverdueORD { get; set; }

        #endregion BlockOnOverdueORD

        #region BlockOnOverdueORDConvert

        /// <summary>
        /// This flag is independent of the BlockOnOverdueORD code; setting it true does not change
        /// that code.
        /// </summary>
        public bool BlockOnOverdueORDConvert
        {
            set
            {
                _BlockOnOverdueORDConvert = value;
                OnPropertyChanged("BlockOnOverdueORDConvert");
            }
            get
            {
                return _BlockOnOverdueORDConvert;
            }
        }
        private bool _BlockOnOverdueORDConvert { get; set; }

        #endregion BlockOnOverdueORDConvert

        #region OverCreditLimitConvert

        /// <summary>
        /// Plain flag, not linked to OverCreditLimit.
        /// </summary>
        public bool OverCreditLimitConvert
        {
            set
            {
                _OverCreditLimitConvert = value;
                OnPropertyChanged("OverCreditLimitConvert");
            }
            get
            {
                return _OverCreditLimitConvert;
            }
        }
        private bool _OverCreditLimitConvert { get; set; }

        #endregion OverCreditLimitConvert

        #region CreditBlockSILimit

        /// <summary>
        /// Decimal limit with no sign or range check. For example, 2500.50 is stored exactly.
        /// </summary>
        public decimal CreditBlockSILimit
        {
            set
            {
                _CreditBlockSILimit = value;
                OnPropertyChanged("CreditBlockSILimit");
            }
            get
            {
                return _CreditBlockSILimit;
            }
        }
        private decimal _CreditBlockSILimit { get; set; }

        #endregion CreditBlockSILimit

        #region CreditBlockSOLimit

        /// <summary>
        /// Separate decimal from CreditBlockSILimit. Changing one leaves the other unchanged.
        /// </summary>
        public decimal CreditBlockSOLimit
        {
            set
            {
                _CreditBlockSOLimit = value;
                OnPropertyChanged("CreditBlockSOLimit");
            }
            get
            {
                return _CreditBlockSOLimit;
            }
        }
        private decimal _CreditBlockSOLimit { get; set; }

        #endregion CreditBlockSOLimit

        #region WHAutoAssignPT

        /// <summary>
        /// This flag does not change WHAutoPrintPT or WHAutoIssuePT.
        /// </summary>
        public bool WHAutoAssignPT
        {
            set
            {
                _WHAutoAssignPT = value;
                OnPropertyChanged("WHAutoAssignPT");
            }
            get
            {
                return _WHAutoAssignPT;
            }
        }
        private bool _WHAutoAssignPT { get; set; }

        #endregion WHAutoAssignPT

        #region ProjDelAdvice

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool ProjDelAdvice
        {
            set
            {
                _ProjDelAdvice = value;
                OnPropertyChanged("ProjDelAdvice");
            }
            get
            {
                return _ProjDelAdvice;
            }
        }
        private bool _ProjDelAdvice { get; set; }

        #endregion ProjDelAdvice

        #region ARDelAdvSO

        /// <summary>
        /// Stored apart from ARDeliveryAdvice and IsDeliveryAdvice.
        /// </summary>
        public bool ARDelAdvSO
        {
            set
            {
                _ARDelAdvSO = value;
                OnPropertyChanged("ARDelAdvSO");
            }
            get
            {
                return _ARDelAdvSO;
            }
        }
        private bool _ARDelAdvSO { get; set; }

        #endregion ARDelAdvSO

        #region ARLaybySO

        /// <summary>
        /// Plain flag with its own backing store.
        /// </summary>
        public bool ARLaybySO
        {
            set
            {
                _ARLaybySO = value;
                OnPropertyChanged("ARLaybySO");
            }
            get
            {
                return _ARLaybySO;
            }
        }
        private bool _ARLaybySO { get; set; }

        #endregion ARLaybySO

        #region AutoInvokeDA

        /// <summary>
        /// Stored separately from AutoInvokeGRV.
        /// </summary>
        public bool AutoInvokeDA
        {
            set
            {
                _AutoInvokeDA = value;
                OnPropertyChanged("AutoInvokeDA");
            }
            get
            {
                return _AutoInvokeDA;
            }
        }
        private bool _AutoInvokeDA { get; set; }

        #endregion AutoInvokeDA

        #region ARShowPricesDAProcess

        /// <summary>
        /// This flag is independent of ARShowPricesDAPrint.
        /// </summary>
        public bool ARShowPricesDAProcess
        {
            set
            {
                _ARShowPricesDAProcess = value;
                OnPropertyChanged("ARShowPricesDAProcess");
            }
            get
            {
                return _ARShowPricesDAProcess;
            }
        }
        private bool _ARShowPricesDAProcess { get; set; }

        #endregion ARShowPricesDAProcess

        #region ARShowPricesDAPrint

        /// <summary>
        /// Separate from ARShowPricesDAProcess; the two can differ.
        /// </summary>
        public bool ARShowPricesDAPrint
        {
            set
            {
                _ARShowPricesDAPrint = value;
                OnPropertyChanged("ARShowPricesDAPrint");
            }
            get
            {
                return _ARShowPricesDAPrint;
            }
        }
        private bool _ARShowPricesDAPrint { get; set; }

        #endregion ARShowPricesDAPrint

        #region ARRequestVAT

        /// <summary>
        /// This flag does not gate ARMinValueForVAT. The threshold stays stored when the flag is
        /// false.
        /// </summary>
        public bool ARRequestVAT
        {
            set
            {
                _ARRequestVAT = value;
                OnPropertyChanged("ARRequestVAT");
            }
            get
            {
                return _ARRequestVAT;
            }
        }
        private bool _ARRequestVAT { get; set; }

        #endregion ARRequestVAT

        #region ARMinValueForVAT

        /// <summary>
        /// Decimal stored exactly, for example 5000.00. Setting ARRequestVAT false leaves it in
        /// place.
        /// </summary>
        public decimal ARMinValueForVAT
        {
            set
            {
                _ARMinValueForVAT = value;
                OnPropertyChanged("ARMinValueForVAT");
            }
            get
            {
                return _ARMinValueForVAT;
            }
        }
        private decimal _ARMinValueForVAT { get; set; }

        #endregion ARMinValueForVAT

        #region NegInvMovingAvg

        /// <summary>
        /// This flag is independent of NegInv.
        /// </summary>
        public bool NegInvMovingAvg
        {
            set
            {
                _NegInvMovingAvg = value;
                OnPropertyChanged("NegInvMovingAvg");
            }
            get
            {
                return _NegInvMovingAvg;
            }
        }
        private bool _NegInvMovingAvg { get; set; }

        #endregion NegInvMovingAvg

        #region AddSignature

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool AddSignature
        {
            set
            {
                _AddSignature = value;
                OnPropertyChanged("AddSignature");
            }
            get
            {
                return _AddSignature;
            }
        }
        private bool _AddSignature { get; set; }

        #endregion AddSignature

        #region NonIntegrated

        /// <summary>
        /// Setting this flag does not touch NonIntegratedChanged. For example, assigning true here
        /// leaves that flag false.
        /// </summary>
        public bool NonIntegrated
        {
            set
            {
                _NonIntegrated = value;
                OnPropertyChanged("NonIntegrated");
            }
            get
            {
                return _NonIntegrated;
            }
        }
        private bool _NonIntegrated { get; set; }

        #endregion NonIntegrated

        #region NonIntegratedChanged

        /// <summary>
        /// Not set automatically when NonIntegrated changes. A caller that wants it to mark a
        /// change must assign it separately.
        /// </summary>
        public bool NonIntegratedChanged
        {
            set
            {
                _NonIntegratedChanged = value;
                OnPropertyChanged("NonIntegratedChanged");
            }
            get
            {
                return _NonIntegratedChanged;
            }
        }
        private bool _NonIntegratedChanged { get; set; }

        #endregion NonIntegratedChanged

        #region DecimalQuantity

        /// <summary>
        /// Declared as an int, so any count, negatives included, is stored unchecked.
        /// </summary>
        public int DecimalQuantity
        {
            set
            {
                _DecimalQuantity = value;
                OnPropertyChanged("DecimalQuantity");
            }
            get
            {
                return _DecimalQuantity;
            }
        }
        private int _DecimalQuantity { get; set; }

        #endregion DecimalQuantity

        #region ManScaleRead

        /// <summary>
        /// This flag is independent of ManScaleFolder. A true flag with a null folder is accepted.
        /// </summary>
        public bool ManScaleRead
        {
            set
            {
                _ManScaleRead = value;
                OnPropertyChanged("ManScaleRead");
            }
            get
            {
                return _ManScaleRead;
            }
        }
        private bool _ManScaleRead { get; set; }

        #endregion ManScaleRead

        #region ManScaleFolder

        /// <summary>
        /// Folder text is stored as given. Nothing checks that the path exists or is well formed.
        /// </summary>
        public string ManScaleFolder
        {
            set
            {
                _ManScaleFolder = value;
                OnPropertyChanged("ManScaleFolder");
            }
            get
            {
                return _ManScaleFolder;
            }
        }
        private string _ManScaleFolder { get; set; }

        #endregion ManScaleFolder

        #region ManOverUnder

        /// <summary>
        /// Plain flag, stored apart from InvLotsOverUnder.
        /// </summary>
        public bool ManOverUnder
        {
            set
            {
                _ManOverUnder = value;
                OnPropertyChanged("ManOverUnder");
            }
            get
            {
                return _ManOverUnder;
            }
        }
        private bool _ManOverUnder { get; set; }

        #endregion ManOverUnder

        #region ManAuthReq

        /// <summary>
        /// Int code, 0 until assigned.
        /// </summary>
        public int ManAuthReq
        {
            set
            {
                _ManAuthReq = value;
                OnPropertyChanged("ManAuthReq");
            }
            get
            {
                return _ManAuthReq;
            }
        }
        private int _ManAuthReq { get; set; }

        #endregion ManAuthReq

        #region APToMDaP

        /// <summary>
        /// Plain flag; reported as "APToMDaP" with that exact casing.
        /// </summary>
        public bool APToMDaP
        {
            set
            {
                _APToMDaP = value;
                OnPropertyChanged("APToMDaP");
            }
            get
            {
                return _APToMDaP;
            }
        }
        private bool _APToMDaP { get; set; }

        #endregion APToMDaP

        #region WHAutoPrintPT

        /// <summary>
        /// This flag is independent of WHAutoIssuePT.
        /// </summary>
        public bool WHAutoPrintPT
        {
            set
            {
                _WHAutoPrintPT = value;
                OnPropertyChanged("WHAutoPrintPT");
            }
            get
            {
                return _WHAutoPrintPT;
            }
        }
        private bool _WHAutoPrintPT { get; set; }

        #endregion WHAutoPrintPT

        #region WHAutoIssuePT

        /// <summary>
        /// Separate from WHAutoPrintPT. Issuing and printing can be switched independently.
        /// </summary>
        public bool WHAutoIssuePT
        {
            set
            {
                _WHAutoIssuePT = value;
                OnPropertyChanged("WHAutoIssuePT");
            }
            get
            {
                return _WHAutoIssuePT;
            }
        }
        private bool _WHAutoIssuePT { get; set; }

        #endregion WHAutoIssuePT

        #region GLRPJDepartmentReq

        /// <summary>
        /// Int code, not linked to PDepartmentReq or RDepartmentReq.
        /// </summary>
        public int GLRPJDepartmentReq
        {
            set
            {
                _GLRPJDepartmentReq = value;
                OnPropertyChanged("GLRPJDepartmentReq");
            }
            get
            {
                return _GLRPJDepartmentReq;
            }
        }
        private int _GLRPJDepartmentReq { get; set; }

        #endregion GLRPJDepartmentReq

        #region PCInvIssueReq

        /// <summary>
        /// The property name is PCInvIssReq, shorter than the region label. The reported string
        /// matches the property name.
        /// </summary>
        public bool PCInvIssReq
        {
            set
            {
                _PCInvIssReq = value;
                OnPropertyChanged("PCInvIssReq");
            }
            get
            {
                return _PCInvIssReq;
            }
        }
        private bool _PCInvIssReq { get; set; }

        #endregion PCInvIssueReq

        #region PCManWIP

        /// <summary>
        /// Plain flag with the same setter pattern.
        /// </summary>
        public bool PCManWIP
        {
            set
            {
                _PCManWIP = value;
                OnPropertyChanged("PCManWIP");
            }
            get
            {
                return _PCManWIP;
            }
        }
        private bool _PCManWIP { get; set; }

        #endregion PCManWIP

        #region ProjInvAdj

        /// <summary>
        /// This flag is independent of ProjInvIssReq, ProjInvIntReq and ProjInvRepack.
        /// </summary>
        public bool ProjInvAdj
        {
            set
            {
                _ProjInvAdj = value;
                OnPropertyChanged("ProjInvAdj");
            }
            get
            {
                return _ProjInvAdj;
            }
        }
        private bool _ProjInvAdj { get; set; }

        #endregion ProjInvAdj

        #region ProjInvIssReq

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool ProjInvIssReq
        {
            set
            {
                _ProjInvIssReq = value;
                OnPropertyChanged("ProjInvIssReq");
            }
            get
            {
                return _ProjInvIssReq;
            }
        }
        private bool _ProjInvIssReq { get; set; }

        #endregion ProjInvIssReq

        #region ProjInvIntReq

        /// <summary>
        /// Same pattern, reported as "ProjInvIntReq".
        /// </summary>
        public bool ProjInvIntReq
        {
            set
            {
                _ProjInvIntReq = value;
                OnPropertyChanged("ProjInvIntReq");
            }
            get
            {
                return _ProjInvIntReq;
            }
        }
        private bool _ProjInvIntReq { get; set; }

        #endregion ProjInvIntReq

        #region POApprovalsEnable

        /// <summary>
        /// This flag does not switch the document or vendor limit flags below.
        /// </summary>
        public bool POApprovalsEnable
        {
            set
            {
                _POApprovalsEnable = value;
                OnPropertyChanged("POApprovalsEnable");
            }
            get
            {
                return _POApprovalsEnable;
            }
        }
        private bool _POApprovalsEnable { get; set; }

        #endregion POApprovalsEnable

        #region POApprovalsDocLimitEnable

        /// <summary>
        /// Stored apart from POApprovalsEnable. It can be true while that flag is false.
        /// </summary>
        public bool POApprovalsDocLimitEnable
        {
            set
            {
                _POApprovalsDocLimitEnable = value;
                OnPropertyChanged("POApprovalsDocLimitEnable");
            }
            get
            {
                return _POApprovalsDocLimitEnable;
            }
        }
        private bool _POApprovalsDocLimitEnable { get; set; }

        #endregion POApprovalsDocLimitEnable

        #region POApprovalsVenLimitEnable

        /// <summary>
        /// Separate flag, independent of POApprovalsDocLimitEnable.
        /// </summary>
        public bool POApprovalsVenLimitEnable
        {
            set
            {
                _POApprovalsVenLimitEnable = value;
                OnPropertyChanged("POApprovalsVenLimitEnable");
            }
            get
            {
                return _POApprovalsVenLimitEnable;
            }
        }
        private bool _POApprovalsVenLimitEnable { get; set; }

        #endregion POApprovalsVenLimitEnable

        #region PODefaultDocLimit

        /// <summary>
        /// Decimal limit stored exactly as given. It is kept even when POApprovalsDocLimitEnable is
        /// false.
        /// </summary>
        public decimal PODefaultDocLimit
        {
            set
            {
                _PODefaultDocLimit = value;
                OnPropertyChanged("PODefaultDocLimit");
            }
            get
            {
                return _PODefaultDocLimit;
            }
        }
        private decimal _PODefaultDocLimit { get; set; }

        #endregion PODefaultDocLimit

        #region PODefaultVenLimit

        /// <summary>
        /// Separate decimal from PODefaultDocLimit. For example, 10000 here and 2500 there are both
        /// stored without comparison.
        /// </summary>
        public decimal PODefaultVenLimit
        {
            set
            {
                _PODefaultVenLimit = value;
                OnPropertyChanged("PODefaultVenLimit");
            }
            get
            {
                return _PODefaultVenLimit;
            }
        }
        private decimal _PODefaultVenLimit { get; set; }

        #endregion PODefaultVenLimit

        #region InvExtDescOnBRQ

        /// <summary>
        /// Description flag for the BRQ code, separate from InvImgOnBRQ.
        /// </summary>
        public bool InvExtDescOnBRQ
        {
            set
            {
                _InvExtDescOnBRQ = value;
                OnPropertyChanged("InvExtDescOnBRQ");
            }
            get
            {
                return _InvExtDescOnBRQ;
            }
        }
        private bool _InvExtDescOnBRQ { get; set; }

        #endregion InvExtDescOnBRQ

        #region InvImgOnBRQ

        /// <summary>
        /// Plain flag with its own backing store.
        /// </summary>
        public bool InvImgOnBRQ
        {
            set
            {
                _InvImgOnBRQ = value;
                OnPropertyChanged("InvImgOnBRQ");
            }
            get
            {
                return _InvImgOnBRQ;
            }
        }
        private bool _InvImgOnBRQ { get; set; }

        #endregion InvImgOnBRQ

        #region WHRecSerialLotNum

        /// <summary>
        /// Plain flag, false until assigned.
        /// </summary>
        public bool WHRecSerialLotNum
        {
            set
            {
                _WHRecSerialLotNum = value;
                OnPropertyChanged("WHRecSerialLotNum");
            }
            get
            {
                return _WHRecSerialLotNum;
            }
        }
        private bool _WHRecSerialLotNum { get; set; }

        #endregion WHRecSerialLotNum

        #region ManStandardCost

        /// <summary>
        /// Plain flag; nothing in this class computes costs from it.
        /// </summary>
        public bool ManStandardCost
        {
            set
            {
                _ManStandardCost = value;
                OnPropertyChanged("ManStandardCost");
            }
            get
            {
                return _ManStandardCost;
            }
        }
        private bool _ManStandardCost { get; set; }

        #endregion ManStandardCost

        #region PurchCostVar

        /// <summary>
        /// This flag does not affect WarnPurchOver or WarnPurchOverPerc.
        /// </summary>
        public bool PurchCostVar
        {
            set
            {
                _PurchCostVar = value;
                OnPropertyChanged("PurchCostVar");
            }
            get
            {
                return _PurchCostVar;
            }
        }
        private bool _PurchCostVar { get; set; }

        #endregion PurchCostVar

        #region WarnPurchOver

        /// <summary>
        /// This flag is independent of WarnPurchOverPerc. The percentage remains when the flag is
        /// off.
        /// </summary>
        public bool WarnPurchOver
        {
            set
            {
                _WarnPurchOver = value;
                OnPropertyChanged("WarnPurchOver");
            }
            get
            {
                return _WarnPurchOver;
            }
        }
        private bool _WarnPurchOver { get; set; }

        #endregion WarnPurchOver

        #region WarnPurchOverPerc

        /// <summary>
        /// Decimal percentage with no range limit. For example, 12.5 is stored exactly.
        /// </summary>
        public decimal WarnPurchOverPerc
        {
            set
            {
                _WarnPurchOverPerc = value;
                OnPropertyChanged("WarnPurchOverPerc");
            }
            get
            {
                return _WarnPurchOverPerc;
            }
        }
        private decimal _WarnPurchOverPerc { get; set; }

        #endregion

        #region SOUnavailable

        /// <summary>
        /// Int code, 0 until assigned.
        /// </summary>
        public int SOUnavailable
        {
            set
            {
                _SOUnavailable = value;
                OnPropertyChanged("SOUnavailable");
            }
            get
            {
                return _SOUnavailable;
            }
        }
        private int _SOUnavailable { get; set; }

        #endregion SOUnavailable

        #region DimensionFactor

        /// <summary>
        /// This value is 0m until assigned. In C#, dividing a decimal by this default throws
        /// DivideByZeroException.
        /// </summary>
        public decimal DimensionFactor
        {
            set
            {
                _DimensionFactor = value;
                OnPropertyChanged("DimensionFactor");
            }
            get
            {
                return _DimensionFactor;
            }
        }
        private decimal _DimensionFactor { get; set; }

        #endregion DimensionFactor

        #region ActivateProcessingDocument

        /// <summary>
        /// Plain flag with the same setter pattern.
        /// </summary>
        public bool ActivateProcessingDocument
        {
            set
            {
                _ActivateProcessingDocument = value;
                OnPropertyChanged("ActivateProcessingDocument");
            }
            get
            {
                return _ActivateProcessingDocument;
            }
        }
        private bool _ActivateProcessingDocument { get; set; }

        #endregion ActivateProcessingDocument

        #region DepreciationCalculationMethod

        /// <summary>
        /// Int code for the method, 0 until assigned, with no range check.
        /// </summary>
        public int DepreciationCalculationMethod
        {
            set
            {
                _DepreciationCalculationMethod = value;
                OnPropertyChanged("DepreciationCalculationMethod");
            }
            get
            {
                return _DepreciationCalculationMethod;
            }
        }
        private int _DepreciationCalculationMethod { get; set; }

        #endregion DepreciationCalculationMethod

        #region DimUnitOfMeasure

        /// <summary>
        /// Text, null until assigned. It is not checked against DimensionFactor.
        /// </summary>
        public string DimUnitOfMeasure
        {
            set
            {
                _DimUnitOfMeasure = value;
                OnPropertyChanged("DimUnitOfMeasure");
            }
            get
            {
                return _DimUnitOfMeasure;
            }
        }
        private string _DimUnitOfMeasure { get; set; }

        #endregion DimUnitOfMeasure

        #region GLAccountSegment

        /// <summary>
        /// Segment text stored as given, null by default.
        /// </summary>
        public string GLAccountSegment
        {
            set
            {
                _GLAccountSegment = value;
                OnPropertyChanged("GLAccountSegment");
            }
            get
            {
                return _GLAccountSegment;
            }
        }
        private string _GLAccountSegment { get; set; }

        #endregion GLAccountSegment

        #region BlockOverCreditLimitINV

        /// <summary>
        /// An int, while DecBlockOverCreditLimitINV below is a decimal. The two are stored and
        /// reported separately.
        /// </summary>
        public int BlockOverCreditLimitINV
        {
            set
            {
                _BlockOverCreditLimitINV = value;
                OnPropertyChanged("BlockOverCreditLimitINV");
            }
            get
            {
                return _BlockOverCreditLimitINV;
            }
        }
        private int _BlockOverCreditLimitINV { get; set; }

        #endregion BlockOverCreditLimitINV

        #region DecBlockOverCreditLimitINV

        /// <summary>
        /// Decimal companion to BlockOverCreditLimitINV, not derived from it. For example, the int
        /// at 1 and this value at 750.25 are both kept.
        /// </summary>
        public decimal DecBlockOverCreditLimitINV
        {
            set
            {
                _DecBlockOverCreditLimitINV = value;
                OnPropertyChanged("DecBlockOverCreditLimitINV");
            }
            get
            {
                return _DecBlockOverCreditLimitINV;
            }
        }
        private decimal _DecBlockOverCreditLimitINV { get; set; }

        #endregion DecBlockOverCreditLimitINV

        #region BlockOverCreditLimitSO

        /// <summary>
        /// Declared as a decimal, unlike the int BlockOverCreditLimitINV, so it can hold fractions.
        /// </summary>
        public decimal BlockOverCreditLimitSO
        {
            set
            {
                _BlockOverCreditLimitSO = value;
                OnPropertyChanged("BlockOverCreditLimitSO");
            }
            get
            {
                return _BlockOverCreditLimitSO;
            }
        }
        private decimal _BlockOverCreditLimitSO { get; set; }

        #endregion BlockOverCreditLimitSO

        #region ProjInvRepack

        /// <summary>
        /// Plain flag, independent of ProjInvAdj.
        /// </summary>
        public bool ProjInvRepack
        {
            set
            {
                _ProjInvRepack = value;
                OnPropertyChanged("ProjInvRepack");
            }
            get
            {
                return _ProjInvRepack;
            }
        }
        private bool _ProjInvRepack { get; set; }

        #endregion ProjInvRepack

        #region PROApprovalsPO

        /// <summary>
        /// This flag is independent of PROApprovalsPR.
        /// </summary>
        public bool PROApprovalsPO
        {
            set
            {
                _PROApprovalsPO = value;
                OnPropertyChanged("PROApprovalsPO");
            }
            get
            {
                return _PROApprovalsPO;
            }
        }
        private bool _PROApprovalsPO { get; set; }

        #endregion PROApprovalsPO

        #region PROApprovalsPR

        /// <summary>
        /// Separate from PROApprovalsPO and POApprovalsEnable.
        /// </summary>
        public bool PROApprovalsPR
        {
            set
            {
                _PROApprovalsPR = value;
                OnPropertyChanged("PROApprovalsPR");
            }
            get
            {
                return _PROApprovalsPR;
            }
        }
        private bool _PROApprovalsPR { get; set; }

        #endregion PROApprovalsPR

        #region Receipts on Sales Order

        /// <summary>
        /// Plain field backing the property below.
        /// </summary>
        private bool _isAllowReceiptOnSalesOrder;
        /// <summary>
        /// Stored apart from BitARReceiptsOnSalesOrder and ARReceiptsOnSalesOrder. None of the
        /// three follows the others.
        /// </summary>
        public bool IsAllowReceiptOnSalesOrder
        {
            set
            {
                _isAllowReceiptOnSalesOrder = value;
                OnPropertyChanged("IsAllowReceiptOnSalesOrder");
            }
            get
            {
                return _isAllowReceiptOnSalesOrder;
            }
        }

        #endregion

        #region IsCustStockCodes

        /// <summary>
        /// The backing store is a public auto-property. Code that assigns it directly bypasses the
        /// IsCustStockCodes setter, so no change is reported.
        /// </summary>
        public bool _isCustStockCodes { get; set; }
        /// <summary>
        /// The getter returns the public backing store, so it reflects direct writes to that store
        /// as well as writes through this setter.
        /// </summary>
        public bool IsCustStockCodes
        {
            set
            {
                _isCustStockCodes = value;
                OnPropertyChanged("IsCustStockCodes");
            }
            get { return _isCustStockCodes; }
        }

        #endregion

        #region SSP (Standard Selling Price) % and
        // SSP Margin/Markup
        public decimal _sSPPercentage { get; set; }
        /// <summary>
        /// The backing store _sSPPercentage above is public. A direct write to it changes this
        /// value without any notification. Through this setter, 15.5 is stored and reported as
        /// "SSPPercentage".
        /// </summary>
        public decimal SSPPercentage
        {
            set
            {
                _sSPPercentage = value;
                OnPropertyChanged("SSPPercentage");
            }
            get { return _sSPPercentage; }
        }
        /// <summary>
        /// Public backing store; assigning it directly skips the SSPMargMark notification.
        /// </summary>
        public int _sSPMargMark { get; set; }
        /// <summary>
        /// Int code, 0 until assigned and not validated.
        /// </summary>
        public int SSPMargMark
        {
            set
            {
                _sSPMargMark = value;
                OnPropertyChanged("SSPMargMark");
            }
            get { return _sSPMargMark; }
        }
        // SSP Update
        public int _sSPUpdate { get; set; }
        /// <summary>
        /// Reads and writes the public _sSPUpdate, so a direct write to that store also changes
        /// this value silently.
        /// </summary>
        public int SSPUpdate
        {
            set
            {
                _sSPUpdate = value;
                OnPropertyChanged("SSPUpdate");
            }
            get { return _sSPUpdate; }
        }
        // SSP Round
        public int _sSPRound { get; set; }
        /// <summary>
        /// Backed by the public _sSPRound. Only writes through this setter report "SSPRound".
        /// </summary>
        public int SSPRound
        {
            set
            {
                _sSPRound = value;
                OnPropertyChanged("SSPRound");
            }
            get { return _sSPRound; }
        }

        #endregion
        #region Accrual process
        /// <summary>
        /// Plain field, 0 until assigned.
        /// </summary>
        private int _accrualProcess;
        /// <summary>
        /// Stored apart from AccrualProcessing and DAAccrualProcessing, whose names are similar.
        /// </summary>
        public int AccrualProcess
        {
            set
            {
                _accrualProcess = value;
                OnPropertyChanged("AccrualProcess");
            }
            get
            {
                return _accrualProcess;
            }
        }

        #endregion

        #region Drop shipments
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _isDropShipments;
        /// <summary>
        /// Plain flag; setting it changes no other option.
        /// </summary>
        public bool IsDropShipments
        {
            set
            {
                _isDropShipments = value;
                OnPropertyChanged("IsDropShipments");
            }
            get
            {
                return _isDropShipments;
            }
        }

        #endregion

        #region POD is Required
        /// <summary>
        /// Plain field backing IsPODRequired.
        /// </summary>
        private bool _isPODRequired;
        /// <summary>
        /// Same store-then-report setter, false by default.
        /// </summary>
        public bool IsPODRequired
        {
            set
            {
                _isPODRequired = value;
                OnPropertyChanged("IsPODRequired");
            }
            get
            {
                return _isPODRequired;
            }
        }
        #endregion

        #region Cost centers on Manual journals
        /// <summary>
        /// Private auto-property used only as storage for CenterBM.
        /// </summary>
        private bool _centerBM { get; set; }
        /// <summary>
        /// This flag is independent of CenterStockCount and CentersPOS.
        /// </summary>
        public bool CenterBM
        {
            set
            {
                _centerBM = value;
                OnPropertyChanged("CenterBM");
            }
            get
            {
                return _centerBM;
            }
        }
        #endregion

        #region  CenterStockCount

        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _centerStockCount;
        /// <summary>
        /// Stored separately from CenterBM.
        /// </summary>
        public bool CenterStockCount
        {
            set
            {
                _centerStockCount = value;
                OnPropertyChanged("CenterStockCount");
            }
            get
            {
                return _centerStockCount;
            }
        }
        #endregion
        #region  Process Job Costing Journals
        /// <summary>
        /// Private auto-property storing ProjBM.
        /// </summary>
        private bool _projBM { get; set; }
        /// <summary>
        /// This flag is independent of the other flags whose names start with Proj.
        /// </summary>
        public bool ProjBM
        {
            set
            {
                _projBM = value;
                OnPropertyChanged("ProjBM");
            }
            get
            {
                return _projBM;
            }
        }
        #endregion

        #region Manage Promtek Files

        /// <summary>
        /// Private auto-property, false until assigned.
        /// </summary>
        private bool _isManPromtekRead { get; set; }

        /// <summary>
        /// This flag does not require the location settings below to be filled. True with null
        /// location texts is accepted.
        /// </summary>
        public bool IsManPromtekRead
        {
            set
            {
                _isManPromtekRead = value;
                OnPropertyChanged("IsManPromtekRead");
            }
            get
            {
                return _isManPromtekRead;
            }
        }

        #endregion

        #region Manage Promtek Warehouse Code

        /// <summary>
        /// Null until assigned; it stores location text.
        /// </summary>
        private string _manPromtekLoc { get; set; }

        /// <summary>
        /// Text stored as given. It is not checked against ManPromtekBinLoc.
        /// </summary>
        public string ManPromtekLoc
        {
            set
            {
                _manPromtekLoc = value;
                OnPropertyChanged("ManPromtekLoc");
            }
            get
            {
                return _manPromtekLoc;
            }
        }

        #endregion

        #region Manage Promtek Bin Location Code

        /// <summary>
        /// Private auto-property for the bin location text.
        /// </summary>
        private string _manPromtekBinLoc { get; set; }

        /// <summary>
        /// Independent of ManPromtekLoc. Either can be null while the other is set.
        /// </summary>
        public string ManPromtekBinLoc
        {
            set
            {
                _manPromtekBinLoc = value;
                OnPropertyChanged("ManPromtekBinLoc");
            }
            get
            {
                return _manPromtekBinLoc;
            }
        }

        #endregion

        #region Bin Facility Switch

        /// <summary>
        /// Private auto-property backing IsAllowBin.
        /// </summary>
        private bool _isAllowBin { get; set; }

        /// <summary>
        /// Stored apart from AllowBin. Setting one true leaves the other unchanged.
        /// </summary>
        public bool IsAllowBin
        {
            set
            {
                _isAllowBin = value;
                OnPropertyChanged("IsAllowBin");
            }
            get
            {
                return _isAllowBin;
            }
        }

        #endregion

        #region Company Code
        /// <summary>
        /// Private auto-property, null until assigned.
        /// </summary>
        private string _compCode { get; set; }

        /// <summary>
        /// Code text stored without trimming or case change.
        /// </summary>
        public string CompCode
        {
            set
            {
                _compCode = value;
                OnPropertyChanged("CompCode");
            }
            get
            {
                return _compCode;
            }
        }
        #endregion

        #region FTP
        /// <summary>
        /// First of two FTP groups, each holding a path, a user ID and a password. Every value is
        /// null until assigned.
        /// </summary>
        private string _palladiumFTPPath { get; set; }

        /// <summary>
        /// The path text is not parsed or checked. The user ID and password are stored separately.
        /// </summary>
        public string PalladiumFTPPath
        {
            set
            {
                _palladiumFTPPath = value;
                OnPropertyChanged("PalladiumFTPPath");
            }
            get
            {
                return _palladiumFTPPath;
            }
        }
        private string _palladiumFTPUserID { get; set; }

        /// <summary>
        /// Independent of PalladiumFTPPath. Setting the path does not clear or fill the user ID.
        /// </summary>
        public string PalladiumFTPUserID
        {
            set
            {
                _palladiumFTPUserID = value;
                OnPropertyChanged("PalladiumFTPUserID");
            }
            get
            {
                return _palladiumFTPUserID;
            }
        }

        private string _palladiumFTPPassword { get; set; }

        /// <summary>
        /// Reported as "PalladiumFTPPassword" on each set. It is null until assigned.
        /// </summary>
        public string PalladiumFTPPassword
        {
            set
            {
                _palladiumFTPPassword = value;
                OnPropertyChanged("PalladiumFTPPassword");
            }
            get
            {
                return _palladiumFTPPassword;
            }
        }

        /// <summary>
        /// Second FTP group, with storage fully separate from the first.
        /// </summary>
        private string _promtekFTPPath { get; set; }

        /// <summary>
        /// Path text for the second group. Assigning it does not touch the first group's path.
        /// </summary>
        public string PromtekFTPPath
        {
            set
            {
                _promtekFTPPath = value;
                OnPropertyChanged("PromtekFTPPath");
            }
            get
            {
                return _promtekFTPPath;
            }
        }
        private string _promtekFTPUserID { get; set; }

        /// <summary>
        /// User ID for the second group; null until assigned.
        /// </summary>
        public string PromtekFTPUserID
        {
            set
            {
                _promtekFTPUserID = value;
                OnPropertyChanged("PromtekFTPUserID");
            }
            get
            {
                return _promtekFTPUserID;
            }
        }

        private string _promtekFTPPassword { get; set; }

        /// <summary>
        /// Password for the second group, stored and reported like the first group's.
        /// </summary>
        public string PromtekFTPPassword
        {
            set
            {
                _promtekFTPPassword = value;
                OnPropertyChanged("PromtekFTPPassword");
            }
            get
            {
                return _promtekFTPPassword;
            }
        }


        #endregion

        #region CBDefaultItem
        /// <summary>
        /// Private auto-property, 0 until assigned.
        /// </summary>
        private int _cBDefaultItem { get; set; }
        /// <summary>
        /// Int code with no range check.
        /// </summary>
        public int CBDefaultItem
        {
            set
            {
                _cBDefaultItem = value;
                OnPropertyChanged("CBDefaultItem");
            }
            get
            {
                return _cBDefaultItem;
            }
        }

        #endregion CBDefaultItem

        #region AR Confirm delivery date of sales document
        /// <summary>
        /// Private auto-property storing the int below.
        /// </summary>
        private int _aRConfirmDelDtOnSaleDoc { get; set; }
        /// <summary>
        /// This int is separate from the plain auto-property
        /// ConfirmDeliveryDateOnSaleDocumentRequired. Only writes here are reported.
        /// </summary>
        public int ARConfirmDelDtOnSaleDoc
        {
            set
            {
                _aRConfirmDelDtOnSaleDoc = value;
                OnPropertyChanged("ARConfirmDelDtOnSaleDoc");
            }
            get
            {
                return _aRConfirmDelDtOnSaleDoc;
            }
        }
        #endregion AR Confirm delivery date of sales document

        #region AR Send Delivery Advice
        /// <summary>
        /// Private auto-property backing ARDeliveryAdvice.
        /// </summary>
        private bool _aRDeliveryAdvice { get; set; }
        /// <summary>
        /// Independent of ARDelAdvSO and IsDeliveryAdvice.
        /// </summary>
        public bool ARDeliveryAdvice
        {
            set
            {
                _aRDeliveryAdvice = value;
                OnPropertyChanged("ARDeliveryAdvice");
            }
            get
            {
                return _aRDeliveryAdvice;
            }
        }
        #endregion AR Send Delivery Advice

        #region AR Add New Items on Customer
        /// <summary>
        /// Private auto-property, 0 until assigned.
        /// </summary>
        private int _addNewItemsCP { get; set; }
        /// <summary>
        /// Declared as an int, so it can hold more than two states.
        /// </summary>
        public int AddNewItemsCP
        {
            set
            {
                _addNewItemsCP = value;
                OnPropertyChanged("AddNewItemsCP");
            }
            get
            {
                return _addNewItemsCP;
            }
        }
        #endregion AR Add New Items on Customer

        #region WH Allow issue Qty On fly
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _isAllowIssueQtyOnFly;
        /// <summary>
        /// Plain flag with the same store-then-report setter.
        /// </summary>
        public bool IsAllowIssueQtyOnFly
        {
            set
            {
                _isAllowIssueQtyOnFly = value;
                OnPropertyChanged("IsAllowIssueQtyOnFly");
            }
            get
            {
                return _isAllowIssueQtyOnFly;
            }
        }

        #endregion WH Allow issue Qty On fly

        #region Is Delivery Advice On Issue on Stock Delivery Document
        /// <summary>
        /// Plain field backing IsDeliveryAdvice.
        /// </summary>
        private bool _IsDeliveryAdvice;
        /// <summary>
        /// Stored apart from ARDeliveryAdvice, so the two flags can differ.
        /// </summary>
        public bool IsDeliveryAdvice
        {
            set
            {
                _IsDeliveryAdvice = value;
                OnPropertyChanged("IsDeliveryAdvice");
            }
            get
            {
                return _IsDeliveryAdvice;
            }
        }
        #endregion Is Delivery Advice On Issue on Stock Delivery Document

        /// <summary>
        /// Plain field declared outside any region. It defaults to false.
        /// </summary>
        private bool _trackBudgetsonPurchaseRequisitions;
        /// <summary>
        /// Plain flag with the same setter pattern as those inside regions.
        /// </summary>
        public bool TrackBudgetsonPurchaseRequisitions
        {
            set
            {
                _trackBudgetsonPurchaseRequisitions = value;
                OnPropertyChanged("TrackBudgetsonPurchaseRequisitions");
            }
            get
            {
                return _trackBudgetsonPurchaseRequisitions;
            }
        }

        #region VectaFTPPath
        /// <summary>
        /// Third FTP-style group: path, user ID and password, plus the IsVectaRead flag below.
        /// </summary>
        private string _vectaFTPPath { get; set; }

        /// <summary>
        /// Path text, null until assigned and not validated.
        /// </summary>
        public string VectaFTPPath
        {
            set
            {
                _vectaFTPPath = value;
                OnPropertyChanged("VectaFTPPath");
            }
            get
            {
                return _vectaFTPPath;
            }
        }
        #endregion

        #region VectaFTPUserID
        private string _vectaFTPUserID { get; set; }

        /// <summary>
        /// User ID for this group, independent of the other FTP groups.
        /// </summary>
        public string VectaFTPUserID
        {
            set
            {
                _vectaFTPUserID = value;
                OnPropertyChanged("VectaFTPUserID");
            }
            get
            {
                return _vectaFTPUserID;
            }
        }
        #endregion

        #region VectaFTPPassword
        private string _vectaFTPPassword { get; set; }

        /// <summary>
        /// Password text, null until assigned.
        /// </summary>
        public string VectaFTPPassword
        {
            set
            {
                _vectaFTPPassword = value;
                OnPropertyChanged("VectaFTPPassword");
            }
            get
            {
                return _vectaFTPPassword;
            }
        }
        #endregion

        #region  IsVectaRead
        /// <summary>
        /// Private auto-property storing the flag.
        /// </summary>
        private bool _isVectaRead { get; set; }
        /// <summary>
        /// This flag does not check whether this group's path or credentials are filled.
        /// </summary>
        public bool IsVectaRead
        {
            set
            {
                _isVectaRead = value;
                OnPropertyChanged("IsVectaRead");
            }
            get
            {
                return _isVectaRead;
            }
        }
        #endregion

        #region OAUTH
        #region IsOAuthEnable
        /// <summary>
        /// Private auto-property, false until assigned.
        /// </summary>
        private bool _isOAuthEnable { get; set; }
        /// <summary>
        /// Enabling this flag does not check whether OAuthClientID or OAuthClientSecret are set.
        /// </summary>
        public bool IsOAuthEnable
        {
            set
            {
                _isOAuthEnable = value;
                OnPropertyChanged("IsOAuthEnable");
            }
            get
            {
                return _isOAuthEnable;
            }
        }
        #endregion

        #region IntAppPassword
        /// <summary>
        /// Private auto-property storing an int, 0 until assigned.
        /// </summary>
        private int _intAppPassword { get; set; }
        /// <summary>
        /// An int, separate from the string OAuthAppPassword. The two are never compared or
        /// converted.
        /// </summary>
        public int IntAppPassword
        {
            set
            {
                _intAppPassword = value;
                OnPropertyChanged("IntAppPassword");
            }
            get
            {
                return _intAppPassword;
            }
        }
        #endregion
        #endregion
        #region OAuthAppPassword
        /// <summary>
        /// Private auto-property, null until assigned.
        /// </summary>
        private string _OAuthAppPassword { get; set; }

        /// <summary>
        /// Text stored as given, independent of IntAppPassword.
        /// </summary>
        public string OAuthAppPassword
        {
            set
            {
                _OAuthAppPassword = value;
                OnPropertyChanged("OAuthAppPassword");
            }
            get
            {
                return _OAuthAppPassword;
            }
        }
        #endregion

        #region OAuthClientID
        /// <summary>
        /// Private auto-property for the client ID text.
        /// </summary>
        private string _OAuthClientID { get; set; }

        /// <summary>
        /// Null until assigned. It is reported as "OAuthClientID".
        /// </summary>
        public string OAuthClientID
        {
            set
            {
                _OAuthClientID = value;
                OnPropertyChanged("OAuthClientID");
            }
            get
            {
                return _OAuthClientID;
            }
        }
        #endregion

        #region OAuthClientSecret
        /// <summary>
        /// Private auto-property for the client secret text.
        /// </summary>
        private string _OAuthClientSecret { get; set; }

        /// <summary>
        /// Stored independently of OAuthClientID. Setting one does not require the other.
        /// </summary>
        public string OAuthClientSecret
        {
            set
            {
                _OAuthClientSecret = value;
                OnPropertyChanged("OAuthClientSecret");
            }
            get
            {
                return _OAuthClientSecret;
            }
        }
        #endregion

        #region Unsed Properties
        /// <summary>
        /// Plain auto-property with no OnPropertyChanged call. It is separate from
        /// BitARReceiptsOnSalesOrder and IsAllowReceiptOnSalesOrder.
        /// </summary>
        public bool ARReceiptsOnSalesOrder { get; set; }
        /// <summary>
        /// Plain auto-property. Changes are not reported, and it shares no storage with
        /// IsCustAttchEmailPassword.
        /// </summary>
        public bool PL_IsCustAttchEmailPassword { get; set; }
        /// <summary>
        /// Plain auto-property. It is separate from WHOverPicking, so a value of 10 here leaves
        /// that property at its own value.
        /// </summary>
        public int PL_WHOverPicking { get; set; }
        /// <summary>
        /// Plain auto-property, separate from ARConfirmDelDtOnSaleDoc, and its writes are never
        /// reported.
        /// </summary>
        public int ConfirmDeliveryDateOnSaleDocumentRequired { get; set; }
        #endregion
        /// <summary>
        /// Private auto-property declared outside any region, false until assigned.
        /// </summary>
        private bool _NoPreview { get; set; }
        /// <summary>
        /// Plain flag with the same store-then-report setter.
        /// </summary>
        public bool NoPreview
        {
            set
            {
                _NoPreview = value;
                OnPropertyChanged("NoPreview");
            }
            get
            {
                return _NoPreview;
            }
        }

        #region POSOfflinePeriod
        /// <summary>
        /// Plain field, 0 until assigned.
        /// </summary>
        private int _POSOfflinePeriod;
        /// <summary>
        /// This int is not gated by AllowPOSOfflinePeriod; it is stored either way.
        /// </summary>
        public int POSOfflinePeriod
        {
            set
            {
                _POSOfflinePeriod = value;
                OnPropertyChanged("POSOfflinePeriod");
            }
            get
            {
                return _POSOfflinePeriod;
            }
        }
        #endregion POSOfflinePeriod

        #region AllowPOSOfflinePeriod
        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _AllowPOSOfflinePeriod;
        /// <summary>
        /// Turning this flag off does not reset POSOfflinePeriod.
        /// </summary>
        public bool AllowPOSOfflinePeriod
        {
            set
            {
                _AllowPOSOfflinePeriod = value;
                OnPropertyChanged("AllowPOSOfflinePeriod");
            }
            get
            {
                return _AllowPOSOfflinePeriod;
            }
        }
        #endregion AllowPOSOfflinePeriod

        #region Indent Request Approval
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _iRApprovalsEnable;
        /// <summary>
        /// This flag does not switch the document or employee limit flags below.
        /// </summary>
        public bool IRApprovalsEnable
        {
            set
            {
                _iRApprovalsEnable = value;
                OnPropertyChanged("IRApprovalsEnable");
            }
            get
            {
                return _iRApprovalsEnable;
            }
        }

        /// <summary>
        /// Plain field backing the document limit flag.
        /// </summary>
        private bool _iRApprovalsDocLimitEnable;
        /// <summary>
        /// Independent of IRApprovalsEnable; it can be true while that flag is false.
        /// </summary>
        public bool IRApprovalsDocLimitEnable
        {
            set
            {
                _iRApprovalsDocLimitEnable = value;
                OnPropertyChanged("IRApprovalsDocLimitEnable");
            }
            get
            {
                return _iRApprovalsDocLimitEnable;
            }
        }

        /// <summary>
        /// Plain field backing the employee limit flag.
        /// </summary>
        private bool _iRApprovalsEmpLimitEnable;
        /// <summary>
        /// Separate from IRApprovalsDocLimitEnable. Both may be true at once.
        /// </summary>
        public bool IRApprovalsEmpLimitEnable
        {
            set
            {
                _iRApprovalsEmpLimitEnable = value;
                OnPropertyChanged("IRApprovalsEmpLimitEnable");
            }
            get
            {
                return _iRApprovalsEmpLimitEnable;
            }
        }

        /// <summary>
        /// Plain decimal field, 0m until assigned.
        /// </summary>
        private decimal _iRDefaultDocLimit;
        /// <summary>
        /// Decimal stored exactly, for example 2500.00. It is kept whether or not the document
        /// limit flag is on.
        /// </summary>
        public decimal IRDefaultDocLimit
        {
            set
            {
                _iRDefaultDocLimit = value;
                OnPropertyChanged("IRDefaultDocLimit");
            }
            get
            {
                return _iRDefaultDocLimit;
            }
        }

        /// <summary>
        /// Plain decimal field for the employee limit.
        /// </summary>
        private decimal _iRDefaultEmpLimit;
        /// <summary>
        /// Separate from IRDefaultDocLimit. Nothing compares the two limits.
        /// </summary>
        public decimal IRDefaultEmpLimit
        {
            set
            {
                _iRDefaultEmpLimit = value;
                OnPropertyChanged("IRDefaultEmpLimit");
            }
            get
            {
                return _iRDefaultEmpLimit;
            }
        }
        #endregion Indent Request Approval

        #region ARLevel

        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _invEmpDocLevel;
        /// <summary>
        /// Not exclusive with InvEmpLineLevel. Both flags can be true at the same time.
        /// </summary>
        public bool InvEmpDocLevel
        {
            set
            {
                _invEmpDocLevel = value;
                OnPropertyChanged("InvEmpDocLevel");
            }
            get
            {
                return _invEmpDocLevel;
            }
        }

        /// <summary>
        /// Plain field backing the line-level flag.
        /// </summary>
        private bool _invEmpLineLevel;
        /// <summary>
        /// Setting this true does not clear InvEmpDocLevel.
        /// </summary>
        public bool InvEmpLineLevel
        {
            set
            {
                _invEmpLineLevel = value;
                OnPropertyChanged("InvEmpLineLevel");
            }
            get
            {
                return _invEmpLineLevel;
            }
        }
        #endregion ARLevel

        #region IREmployee
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _iREmpMandatory;
        /// <summary>
        /// Plain flag with the same setter pattern.
        /// </summary>
        public bool IREmpMandatory
        {
            set
            {
                _iREmpMandatory = value;
                OnPropertyChanged("IREmpMandatory");
            }
            get
            {
                return _iREmpMandatory;
            }
        }
        #endregion

        #region IREnforceSecurity
        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _iREnforceSecurity;
        /// <summary>
        /// Plain flag, reported as "IREnforceSecurity".
        /// </summary>
        public bool IREnforceSecurity
        {
            set
            {
                _iREnforceSecurity = value;
                OnPropertyChanged("IREnforceSecurity");
            }
            get
            {
                return _iREnforceSecurity;
            }
        }
        #endregion

        #region IROverBugetApproval

        /// <summary>
        /// Plain field; its name is spelled Budget, while the region label says Buget.
        /// </summary>
        private bool _iROverBudgetApproval;
        /// <summary>
        /// This flag is independent of IRNonBudgetApproval.
        /// </summary>
        public bool IROverBudgetApproval
        {
            set
            {
                _iROverBudgetApproval = value;
                OnPropertyChanged("IROverBudgetApproval");
            }
            get
            {
                return _iROverBudgetApproval;
            }
        }
        #endregion

        #region IRNonBugetApproval

        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _iRNonBudgetApproval;
        /// <summary>
        /// Separate from IROverBudgetApproval; each can be set alone.
        /// </summary>
        public bool IRNonBudgetApproval
        {
            set
            {
                _iRNonBudgetApproval = value;
                OnPropertyChanged("IRNonBudgetApproval");
            }
            get
            {
                return _iRNonBudgetApproval;
            }
        }
        #endregion

        #region ERDatabaseUpdate 
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _eRDatabaseUpdate;
        /// <summary>
        /// This flag does not check whether the ER server, database or credentials below are
        /// filled.
        /// </summary>
        public bool ERDatabaseUpdate
        {
            set
            {
                _eRDatabaseUpdate = value;
                OnPropertyChanged("ERDatabaseUpdate");
            }
            get
            {
                return _eRDatabaseUpdate;
            }
        }


        #endregion ERDatabaseUpdate 

        #region ERServerName

        /// <summary>
        /// Plain field, null until assigned.
        /// </summary>
        private string _eRServerName;
        /// <summary>
        /// Server text stored as given, without parsing.
        /// </summary>
        public string ERServerName
        {
            set
            {
                _eRServerName = value;
                OnPropertyChanged("ERServerName");
            }
            get
            {
                return _eRServerName;
            }
        }
        #endregion ERServerName

        #region ERDatabase

        /// <summary>
        /// Plain field backing the database name.
        /// </summary>
        private string _eRDatabase;
        /// <summary>
        /// Independent of ERServerName. Either can be null while the other is set.
        /// </summary>
        public string ERDatabase
        {
            set
            {
                _eRDatabase = value;
                OnPropertyChanged("ERDatabase");
            }
            get
            {
                return _eRDatabase;
            }
        }
        #endregion ERDatabase

        #region ERUsername

        /// <summary>
        /// Plain field for the user name text.
        /// </summary>
        private string _eRUsername;
        /// <summary>
        /// Null until assigned. It is reported as "ERUsername".
        /// </summary>
        public string ERUsername
        {
            set
            {
                _eRUsername = value;
                OnPropertyChanged("ERUsername");
            }
            get
            {
                return _eRUsername;
            }
        }
        #endregion ERUsername

        #region ERPassword

        /// <summary>
        /// Plain field for the password text.
        /// </summary>
        private string _eRPassword;
        /// <summary>
        /// Stored independently of ERUsername, and null until assigned.
        /// </summary>
        public string ERPassword
        {
            set
            {
                _eRPassword = value;
                OnPropertyChanged("ERPassword");
            }
            get
            {
                return _eRPassword;
            }
        }
        #endregion ERPassword

        #region ARLaybyPricelist

        /// <summary>
        /// Plain field, null until assigned.
        /// </summary>
        private string _ARLaybyPricelist;
        /// <summary>
        /// Stored apart from FHQPricelist. It is also not gated by IsLaybyPriceList.
        /// </summary>
        public string ARLaybyPricelist
        {
            set
            {
                _ARLaybyPricelist = value;
                OnPropertyChanged("ARLaybyPricelist");
            }
            get
            {
                return _ARLaybyPricelist;
            }
        }
        #endregion ARLaybyPricelist

        #region IsLaybyPriceList

        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _IsLaybyPriceList;
        /// <summary>
        /// Turning this flag off leaves ARLaybyPricelist unchanged.
        /// </summary>
        public bool IsLaybyPriceList
        {
            set
            {
                _IsLaybyPriceList = value;
                OnPropertyChanged("IsLaybyPriceList");
            }
            get
            {
                return _IsLaybyPriceList;
            }
        }
        #endregion IsLaybyPriceList

        #region Allow Bin
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _allowBin;
        /// <summary>
        /// Separate from IsAllowBin. The two flags are never synchronised.
        /// </summary>
        public bool AllowBin
        {
            set
            {
                _allowBin = value;
                OnPropertyChanged("AllowBin");
            }
            get
            {
                return _allowBin;
            }
        }
        #endregion Allow Bin

        #region POS ALLOW DEPOSITS
        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _pOSAllowDeposits;
        /// <summary>
        /// Plain flag with the same store-then-report setter.
        /// </summary>
        public bool POSAllowDeposits
        {
            set
            {
                _pOSAllowDeposits = value;
                OnPropertyChanged("POSAllowDeposits");
            }
            get
            {
                return _pOSAllowDeposits;
            }
        }
        #endregion

        #region ENABLE POS SYNC INTERVAL
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _enablePOSSyncInterval;
        /// <summary>
        /// Turning this flag off does not clear POSSyncInterval.
        /// </summary>
        public bool EnablePOSSyncInterval
        {
            set
            {
                _enablePOSSyncInterval = value;
                OnPropertyChanged("EnablePOSSyncInterval");
            }
            get
            {
                return _enablePOSSyncInterval;
            }
        }

        /// <summary>
        /// Nullable int, so null (the default) stays distinct from an assigned 0.
        /// </summary>
        private int? _pOSSyncInterval;
        /// <summary>
        /// Null, 0 and negative values are all stored and reported. This property is not gated by
        /// EnablePOSSyncInterval.
        /// </summary>
        public int? POSSyncInterval
        {
            set
            {
                _pOSSyncInterval = value;
                OnPropertyChanged("POSSyncInterval");
            }
            get
            {
                return _pOSSyncInterval;
            }
        }
        #endregion

        #region Indent Issue To Invoice

        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _iRIssueToInvoice;
        /// <summary>
        /// Plain flag with the same setter pattern.
        /// </summary>
        public bool IRIssueToInvoice
        {
            set
            {
                _iRIssueToInvoice = value;
                OnPropertyChanged("IRIssueToInvoice");
            }
            get
            {
                return _iRIssueToInvoice;
            }
        }

        #endregion

        #region POSApprovalForCustomer

        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _requireApprovalCustomerCreation;
        /// <summary>
        /// Plain flag, reported as "RequireApprovalCustomerCreation".
        /// </summary>
        public bool RequireApprovalCustomerCreation
        {
            set
            {
                _requireApprovalCustomerCreation = value;
                OnPropertyChanged("RequireApprovalCustomerCreation");
            }
            get
            {
                return _requireApprovalCustomerCreation;
            }
        }

        #endregion



        #region POSBlockOrigReceiptReprint
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _POSBlockOrigReceiptReprint;
        /// <summary>
        /// Independent of BlockOrigReceiptReprint, with separate storage.
        /// </summary>
        public bool POSBlockOrigReceiptReprint
        {
            set
            {
                _POSBlockOrigReceiptReprint = value;
                OnPropertyChanged("POSBlockOrigReceiptReprint");
            }
            get
            {
                return _POSBlockOrigReceiptReprint;
            }
        }

        #endregion

        #region AllowControlAccAP
        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _allowControlAccAP;
        /// <summary>
        /// This flag is independent of AllowControlAccAR.
        /// </summary>
        public bool AllowControlAccAP
        {
            set
            {
                _allowControlAccAP = value;
                OnPropertyChanged("AllowControlAccAP");
            }
            get
            {
                return _allowControlAccAP;
            }
        }
        #endregion AllowControlAccAP

        #region AllowControlAccAR
        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _allowControlAccAR;
        /// <summary>
        /// Separate from AllowControlAccAP. Both can be true.
        /// </summary>
        public bool AllowControlAccAR
        {
            set
            {
                _allowControlAccAR = value;
                OnPropertyChanged("AllowControlAccAR");
            }
            get
            {
                return _allowControlAccAR;
            }
        }
        #endregion AllowControlAccAR

        #region for Mobile User Tracking

        #region UserTrackingMobisalesKey
        /// <summary>
        /// Private auto-property, null until assigned.
        /// </summary>
        private string _userTrackingMobisalesKey { get; set; }

        /// <summary>
        /// Key text stored as given. It is not linked to intUserTrackingActivate.
        /// </summary>
        public string UserTrackingMobisalesKey
        {
            set
            {
                _userTrackingMobisalesKey = value;
                OnPropertyChanged("UserTrackingMobisalesKey");
            }
            get
            {
                return _userTrackingMobisalesKey;
            }
        }
        #endregion

        #region IsUserTrackingActivate
        /// <summary>
        /// The property notifies under its own name and also under "IsUserTrackingActivate".
        /// Bindings to either name refresh.
        /// </summary>
        private int _intUserTrackingActivate;
        /// <summary>
        /// Any int is accepted. Both names are reported even when the value is unchanged; for
        /// example, assigning 1 over 1 still makes two calls, first under this name and then under
        /// the second.
        /// </summary>
        public int intUserTrackingActivate
        {
            set
            {
                _intUserTrackingActivate = value;
                OnPropertyChanged("intUserTrackingActivate");
                OnPropertyChanged("IsUserTrackingActivate");
            }
            get
            {
                return _intUserTrackingActivate;
            }
        }
        #endregion
        
        #region intShippingTrackingActivate
        /// <summary>
        /// Plain field, 0 until assigned.
        /// </summary>
        private int _intShippingTrackingActivate;
        /// <summary>
        /// This int reports only its own name, unlike intUserTrackingActivate.
        /// </summary>
        public int intShippingTrackingActivate
        {
            set
            {
                _intShippingTrackingActivate = value;
                OnPropertyChanged("intShippingTrackingActivate");
            }
            get
            {
                return _intShippingTrackingActivate;
            }
        }
        #endregion

        #region Pickup & Shipment Tracking Allow
        /// <summary>
        /// Private auto-property backing the flag below.
        /// </summary>
        private bool _isShipemntActivationAllowed { get; set; }

        /// <summary>
        /// The name is spelled IsShipemntActivationAllowed, and the reported string matches that
        /// spelling.
        /// </summary>
        public bool IsShipemntActivationAllowed
        {
            set
            {
                _isShipemntActivationAllowed = value;
                OnPropertyChanged("IsShipemntActivationAllowed");
            }
            get
            {
                return _isShipemntActivationAllowed;
            }
        }
        #endregion

        #region ShipmentTrackingKey
        /// <summary>
        /// Private auto-property, null until assigned.
        /// </summary>
        private string _shippingTrackingKey { get; set; }

        /// <summary>
        /// Key text stored without checks. It is not linked to intShippingTrackingActivate.
        /// </summary>
        public string ShippingTrackingKey
        {
            set
            {
                _shippingTrackingKey = value;
                OnPropertyChanged("ShippingTrackingKey");
            }
            get
            {
                return _shippingTrackingKey;
            }
        }
        #endregion

        #region ShippingActivationPassword
        /// <summary>
        /// Private auto-property for the password text.
        /// </summary>
        private string _shippingActivationPassword { get; set; }

        /// <summary>
        /// Null until assigned. It is separate from MobisalesActivationPassword.
        /// </summary>
        public string ShippingActivationPassword
        {
            set
            {
                _shippingActivationPassword = value;
                OnPropertyChanged("ShippingActivationPassword");
            }
            get
            {
                return _shippingActivationPassword;
            }
        }
        #endregion

        #region MobisalesActivationPassword
        /// <summary>
        /// Private auto-property for the password text.
        /// </summary>
        private string _mobisalesActivationPassword { get; set; }

        /// <summary>
        /// Stored independently of ShippingActivationPassword.
        /// </summary>
        public string MobisalesActivationPassword
        {
            set
            {
                _mobisalesActivationPassword = value;
                OnPropertyChanged("MobisalesActivationPassword");
            }
            get
            {
                return _mobisalesActivationPassword;
            }
        }
        #endregion

        #region CanActiveValidate
        /// <summary>
        /// Private auto-property, false until assigned.
        /// </summary>
        private bool _canActiveValidate { get; set; }
        /// <summary>
        /// Plain flag. No other property reads it here.
        /// </summary>
        public bool CanActiveValidate
        {
            set
            {
                _canActiveValidate = value;
                OnPropertyChanged("CanActiveValidate");
            }
            get
            {
                return _canActiveValidate;
            }
        }
        #endregion

        #endregion for Mobile User Tracking

        #region ESD

        #region IsESDEnabled
        /// <summary>
        /// Private auto-property backing IsESDEnabled.
        /// </summary>
        private bool _isESDEnabled { get; set; }
        /// <summary>
        /// Enabling this flag does not check whether ESDCountry is set.
        /// </summary>
        public bool IsESDEnabled
        {
            set
            {
                _isESDEnabled = value;
                OnPropertyChanged("IsESDEnabled");
            }
            get
            {
                return _isESDEnabled;
            }
        }
        #endregion

        #region ESD Country
        /// <summary>
        /// Private auto-property, null until assigned.
        /// </summary>
        private string _esdCountry { get; set; }
        /// <summary>
        /// Country text stored as given, without validation.
        /// </summary>
        public string ESDCountry
        {
            set
            {
                _esdCountry = value;
                OnPropertyChanged("ESDCountry");
            }
            get
            {
                return _esdCountry;
            }
        }
        #endregion

        #endregion ESD

        #region Central Worskhop
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _PCWorkshop;
        /// <summary>
        /// This flag is independent of ProjWorkshop.
        /// </summary>
        public bool PCWorkshop
        {
            set
            {
                _PCWorkshop = value;
                OnPropertyChanged("PCWorkshop");
            }
            get
            {
                return _PCWorkshop;
            }
        }
        #endregion

        #region Project Worskhop
        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _ProjWorkshop;
        /// <summary>
        /// Separate from PCWorkshop; the two can differ.
        /// </summary>
        public bool ProjWorkshop
        {
            set
            {
                _ProjWorkshop = value;
                OnPropertyChanged("ProjWorkshop");
            }
            get
            {
                return _ProjWorkshop;
            }
        }
        #endregion

        #region IsSyncExtendedDesc
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _isSyncExtendedDesc;
        /// <summary>
        /// This flag is independent of IsSyncInventoryImages.
        /// </summary>
        public bool IsSyncExtendedDesc
        {
            set
            {
                _isSyncExtendedDesc = value;
                OnPropertyChanged("IsSyncExtendedDesc");
            }
            get
            {
                return _isSyncExtendedDesc;
            }
        }
        #endregion

        #region Cost Centers Allocation Percentage

        /// <summary>
        /// Plain field backing the flag below.
        /// </summary>
        private bool _centerAlloPerc;
        /// <summary>
        /// Separate from PCAllocPerc. Setting one does not set the other.
        /// </summary>
        public bool CenterAlloPerc
        {
            set
            {
                _centerAlloPerc = value;
                OnPropertyChanged("CenterAlloPerc");
            }
            get
            {
                return _centerAlloPerc;
            }
        }
        #endregion

        #region IsSyncInventoryImages
        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _isSyncInventoryImages;
        /// <summary>
        /// Plain flag with the same setter pattern.
        /// </summary>
        public bool IsSyncInventoryImages
        {
            set
            {
                _isSyncInventoryImages = value;
                OnPropertyChanged("IsSyncInventoryImages");
            }
            get
            {
                return _isSyncInventoryImages;
            }
        }
        #endregion

        #region CapExBudgetting
        /// <summary>
        /// Plain field, null until assigned.
        /// </summary>
        private string _capexBudget;
        /// <summary>
        /// Budget text stored as given, independent of CapexDeptBudget.
        /// </summary>
        public string CapexBudget
        {
            set
            {
                _capexBudget = value;
                OnPropertyChanged("CapexBudget");
            }
            get
            {
                return _capexBudget;
            }
        }
        #endregion

        #region CapexDepartmentBudget
        /// <summary>
        /// Plain field backing the department budget text.
        /// </summary>
        private string _capexDeptBudget;
        /// <summary>
        /// Null until assigned. It is reported as "CapexDeptBudget".
        /// </summary>
        public string CapexDeptBudget
        {
            set
            {
                _capexDeptBudget = value;
                OnPropertyChanged("CapexDeptBudget");
            }
            get
            {
                return _capexDeptBudget;
            }
        }
        #endregion

        #region CapexBudgetForDept
        /// <summary>
        /// Plain int field, 0 until assigned.
        /// </summary>
        private int _capexBudgetForDept;
        /// <summary>
        /// Int stored independently of IsCapexBudgetForDept.
        /// </summary>
        public int CapexBudgetForDept
        {
            set
            {
                _capexBudgetForDept = value;
                OnPropertyChanged("CapexBudgetForDept");
            }
            get
            {
                return _capexBudgetForDept;
            }
        }
        #endregion

        #region IsCapexBudgetForDept
        /// <summary>
        /// Declared as an int despite its Is prefix, so it can hold more than two states.
        /// </summary>
        private int _isCapexBudgetForDept;
        /// <summary>
        /// Any int is accepted and reported. It is separate from CapexBudgetForDept.
        /// </summary>
        public int IsCapexBudgetForDept
        {
            set
            {
                _isCapexBudgetForDept = value;
                OnPropertyChanged("IsCapexBudgetForDept");
            }
            get
            {
                return _isCapexBudgetForDept;
            }
        }
        #endregion

        #region Mobile User Performance Dashboard

        /// <summary>
        /// Plain field, false until assigned.
        /// </summary>
        private bool _isMobileUserDashandTrackingActive;
        /// <summary>
        /// Unlike most setters here, this one changes another property. Turning the flag off also
        /// empties MobileUserDashandTrackingURL, and setting it true does not restore an earlier
        /// URL.
        /// </summary>
        public bool IsMobileUserDashandTrackingActive
        {
            set
            {
                _isMobileUserDashandTrackingActive = value;

                // The flag's own notification is sent before the URL is cleared. A listener
                // reacting to the flag can still see the old URL at that moment.
                OnPropertyChanged("IsMobileUserDashandTrackingActive");

                // The test reads the field just written, so it uses the new value. For example,
                // assigning false when the flag is already false still empties the URL again.
                if (!_isMobileUserDashandTrackingActive)
                {
                    // The URL is cleared through the public property rather than the field, so
                    // "MobileUserDashandTrackingURL" is also reported. The URL becomes an empty
                    // string, not null.
                    MobileUserDashandTrackingURL = string.Empty;
                }
            }
            get
            {
                return _isMobileUserDashandTrackingActive;
            }
        }

        /// <summary>
        /// Plain field, null until assigned. After the flag is switched off it holds an empty
        /// string.
        /// </summary>
        private string _mobileUserDashandTrackingURL;
        /// <summary>
        /// A URL can be assigned while the flag is false, and nothing blocks it. The next
        /// assignment of false to the flag will empty it again.
        /// </summary>
        public string MobileUserDashandTrackingURL
        {
            set
            {
                _mobileUserDashandTrackingURL = value;
                OnPropertyChanged("MobileUserDashandTrackingURL");
            }
            get
            {
                return _mobileUserDashandTrackingURL;
            }
        }
        #endregion

        /// <summary>
        /// Private auto-property, false until assigned.
        /// </summary>
        private bool _isCreditNoteApprovalsActivated { get; set; }
        /// <summary>
        /// Plain flag, independent of IsGeneralLedgerJournalApprovalsActivated.
        /// </summary>
        public bool IsCreditNoteApprovalsActivated
        {
            set
            {
                _isCreditNoteApprovalsActivated = value;
                OnPropertyChanged("IsCreditNoteApprovalsActivated");
            }
            get
            {
                return _isCreditNoteApprovalsActivated;
            }
        }

        #region #33406 [ZERO SALES]

        /// <summary>
        /// Private auto-property backing the flag below.
        /// </summary>
        private bool _isZeroWorkshopItemInvoiced { get; set; }
        /// <summary>
        /// Plain flag with the same store-then-report setter.
        /// </summary>
        public bool IsZeroWorkshopItemInvoiced
        {
            set
            {
                _isZeroWorkshopItemInvoiced = value;
                OnPropertyChanged("IsZeroWorkshopItemInvoiced");
            }
            get
            {
                return _isZeroWorkshopItemInvoiced;
            }
        }
        #endregion

        #region #33802
        /// <summary>
        /// Private auto-property, false until assigned.
        /// </summary>
        private bool _isGeneralLedgerJournalApprovalsActivated { get; set; }
        /// <summary>
        /// Stored apart from IsCreditNoteApprovalsActivated, so the two are never synchronised.
        /// </summary>
        public bool IsGeneralLedgerJournalApprovalsActivated
        {
            set
            {
                _isGeneralLedgerJournalApprovalsActivated = value;
                OnPropertyChanged("IsGeneralLedgerJournalApprovalsActivated");
            }
            get
            {
                return _isGeneralLedgerJournalApprovalsActivated;
            }
        }
        #endregion
        #region [USER STORY][36691][INVERSE BOOLEAN THE EXISTING PROPERTY ]
        /// <summary>
        /// Its own backing store, not computed from DisableAirtime, and false until assigned.
        /// </summary>
        private bool _InverseDisableAirtime { get; set; }

            /// <summary>
            /// The name is spelled InvserseDisableAirtime, and the reported string matches it.
            /// Setting DisableAirtime to true leaves this property unchanged; both must be assigned
            /// for them to read as opposites.
            /// </summary>
            public bool InvserseDisableAirtime
        {
            set
            {
                _InverseDisableAirtime = value;
                OnPropertyChanged("InvserseDisableAirtime");
            }
            get
            {
                return _InverseDisableAirtime;
            }
        }
        #endregion
    }
}
