/*
 * Holds one user record as a set of independently stored values: name, contact and password
 * strings, session and token values, nullable department ids, a run of document-number strings,
 * and several hundred boolean flags. Nearly every property has a setter that stores the value
 * first and then passes the property's own name to the inherited OnPropertyChanged. The read-only
 * HasAny… properties fold named groups of flags with a short-circuit OR, so a caller can ask
 * whether at least one flag of a group is set without testing each one. InvInventoryActive and
 * InvIncompatibleItems read as true whenever IsAdmin is true, and Group picks a label from IsAdmin
 * and POSCash. No setter raises a notification for these derived values, so callers must re-read
 * them after changing the flags beneath them.
 */
using System;
namespace Palladium.Entities
{
    /// <summary>
    /// Inherits OnPropertyChanged from BaseEntity. Every notifying setter below calls that member
    /// by a string name, so it is the one point through which all change announcements of this
    /// class pass.
    /// </summary>
    public class UserEntity : BaseEntity
    {
        /// <summary>
        /// The body assigns nothing, so language defaults apply until callers set values: false for
        /// every bool, null for strings and int? fields, 0 for int, and default(DateTime) for
        /// LastLogin, TokenGerationTime and LastPasswordChangedTime. As a result a fresh instance
        /// answers false to every HasAny… property and "Users" to Group, unless other code sets
        /// values first.
        /// </summary>
        public UserEntity() { }
        /// <summary>
        /// Plain auto-property with no notification, like Status, ImageStatus and LoginAttempts
        /// further down. Assigning it changes the value silently, so anything that relies on
        /// OnPropertyChanged will not learn of the change.
        /// </summary>
        public int CompanyId { get; set; }
        /// <summary>
        /// Backing store declared as a private auto-property rather than a field. Reads and writes
        /// through it act like field access, and in this class only UserName uses it. Most other
        /// backing stores below follow the same form.
        /// </summary>
        private string _userName { get; set; }
        /// <summary>
        /// Shows the setter pattern used throughout. The value is stored first and the notification
        /// comes second, so any code reacting to the call and reading UserName sees the new value.
        /// No equality test is made, so assigning the same value again still calls
        /// OnPropertyChanged.
        /// </summary>
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
                // The literal must equal the property name exactly. Renaming UserName without
                // editing this string leaves the call announcing a name that no longer exists. No
                // compile-time check ties the two together.
                OnPropertyChanged("UserName");
            }
        }
        private string _name { get; set; }
        /// <summary>
        /// Stored separately from UserName. Neither value is derived from or checked against the
        /// other in this class.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
        private string _cellNumber { get; set; }
        /// <summary>
        /// Kept exactly as assigned. No format, length or null check happens here, so an empty or
        /// malformed number passes straight through to the store.
        /// </summary>
        public string CellNumber
        {
            get
            {
                return _cellNumber;
            }
            set
            {
                _cellNumber = value;
                OnPropertyChanged("CellNumber");
            }
        }
        private string _email { get; set; }
        /// <summary>
        /// Kept exactly as assigned, with no address check. Null is allowed and is also the value
        /// until something assigns one.
        /// </summary>
        public string Email
        {
            get
            {
                return _email;
            }
            set
            {
                _email = value;
                OnPropertyChanged("Email");
            }
        }
        private string _password { get; set; }
        /// <summary>
        /// Stores the string exactly as given. This class never compares it with PasswordAgain; the
        /// two properties hold separate values that callers must compare themselves.
        /// </summary>
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
                OnPropertyChanged("Password");
            }
        }
        private bool _isAdmin { get; set; }
        /// <summary>
        /// Drives three derived members besides its own value. Group returns "Administrators" when
        /// it is true, and the getters of InvInventoryActive and InvIncompatibleItems return true
        /// regardless of their stores. Setting IsAdmin raises only "IsAdmin", so those three change
        /// without any notification under their own names.
        /// </summary>
        public bool IsAdmin
        {
            get
            {
                return _isAdmin;
            }
            set
            {
                _isAdmin = value;
                OnPropertyChanged("IsAdmin");
            }
        }
        private bool _isLockedOut { get; set; }
        /// <summary>
        /// Stored and announced but read by no member of this class. It has no effect on Group or
        /// on any HasAny… result.
        /// </summary>
        public bool IsLockedOut
        {
            get
            {
                return _isLockedOut;
            }
            set
            {
                _isLockedOut = value;
                OnPropertyChanged("IsLockedOut");
            }
        }
        private bool _mustChange { get; set; }
        /// <summary>
        /// Separate store from IsMustChange further down. Setting one leaves the other unchanged,
        /// and nothing here keeps the two in step.
        /// </summary>
        public bool MustChange
        {
            get
            {
                return _mustChange;
            }
            set
            {
                _mustChange = value;
                OnPropertyChanged("MustChange");
            }
        }
        private bool _company { get; set; }
        /// <summary>
        /// A bool, unlike CompanyId, which is an int with no notification. The two are separate
        /// stores, and no HasAny… property reads this flag.
        /// </summary>
        public bool Company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
                OnPropertyChanged("Company");
            }
        }
        private bool _coFileHandle { get; set; }
        /// <summary>
        /// Read by no aggregate in this class. It only holds and announces its own value.
        /// </summary>
        public bool CoFileHandle
        {
            get
            {
                return _coFileHandle;
            }
            set
            {
                _coFileHandle = value;
                OnPropertyChanged("CoFileHandle");
            }
        }
        private bool _gL { get; set; }
        /// <summary>
        /// First check in HasAnyGL. When it is true that getter returns at once without reading the
        /// other twelve flags of its chain.
        /// </summary>
        public bool GL
        {
            get
            {
                return _gL;
            }
            set
            {
                _gL = value;
                OnPropertyChanged("GL");
            }
        }
        private bool _payables { get; set; }
        /// <summary>
        /// Counted by HasAnyAP as the eleventh check. HasAnyPayablesReports does not read it, so a
        /// true value here leaves that report aggregate unaffected.
        /// </summary>
        public bool Payables
        {
            get
            {
                return _payables;
            }
            set
            {
                _payables = value;
                OnPropertyChanged("Payables");
            }
        }
        private bool _payPayments { get; set; }
        /// <summary>
        /// Read by HasAnyAP as its fourth check, after APBatch, APBrowser and APPaymentApprovals.
        /// </summary>
        public bool PayPayments
        {
            get
            {
                return _payPayments;
            }
            set
            {
                _payPayments = value;
                OnPropertyChanged("PayPayments");
            }
        }
        private bool _receivables { get; set; }
        /// <summary>
        /// Feeds HasAnyAR as its fourth check. It is separate from RecReceipts and
        /// RecReceiptsReversal, which have their own stores and are tested right after it.
        /// </summary>
        public bool Receivables
        {
            get
            {
                return _receivables;
            }
            set
            {
                _receivables = value;
                OnPropertyChanged("Receivables");
            }
        }
        private bool _recReceipts { get; set; }
        /// <summary>
        /// HasAnyAR tests this one fifth. Setting it does not touch RecReceiptsReversal, which is a
        /// separate flag declared much further down.
        /// </summary>
        public bool RecReceipts
        {
            get
            {
                return _recReceipts;
            }
            set
            {
                _recReceipts = value;
                OnPropertyChanged("RecReceipts");
            }
        }
        private bool _isSelected { get; set; }
        /// <summary>
        /// Announces "IsSelected" like the other flags, but no aggregate or derived member of this
        /// class reads it.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                _isSelected = value;
                OnPropertyChanged("IsSelected");
            }
        }
        private string _installKey { get; set; }
        /// <summary>
        /// String kept as assigned and read by no member here. It starts null until set.
        /// </summary>
        public string InstallKey
        {
            get
            {
                return _installKey;
            }
            set
            {
                _installKey = value;
                OnPropertyChanged("InstallKey");
            }
        }
        private bool _inventory { get; set; }
        /// <summary>
        /// Eighth check of HasAnyInv. Earlier true flags such as InvAdjust or InvCount make that
        /// getter return before it is reached.
        /// </summary>
        public bool Inventory
        {
            get
            {
                return _inventory;
            }
            set
            {
                _inventory = value;
                OnPropertyChanged("Inventory");
            }
        }
        private bool _invWorkCentres { get; set; }
        /// <summary>
        /// Counted by HasAnyInv as the last stored flag before InvInventoryActive and
        /// InvIncompatibleItems. It is a different flag from MFWorkCentres, which feeds
        /// HasAnyManufacturing instead.
        /// </summary>
        public bool InvWorkCentres
        {
            get
            {
                return _invWorkCentres;
            }
            set
            {
                _invWorkCentres = value;
                OnPropertyChanged("InvWorkCentres");
            }
        }
        private bool _invAdjust { get; set; }
        /// <summary>
        /// First check of HasAnyInv, so a true value here settles that aggregate without reading
        /// any other inventory flag.
        /// </summary>
        public bool InvAdjust
        {
            get
            {
                return _invAdjust;
            }
            set
            {
                _invAdjust = value;
                OnPropertyChanged("InvAdjust");
            }
        }
        /// <summary>
        /// The only backing name here that starts with a capital after the underscore. It serves
        /// InvCategories alone and has no link to the InvCats store.
        /// </summary>
        private bool _InvCategories { get; set; }
        /// <summary>
        /// Separate from InvCats. HasAnyInv reads InvCats and no HasAny… property reads this one,
        /// so setting it alone leaves HasAnyInv false.
        /// </summary>
        public bool InvCategories
        {
            get
            {
                return _InvCategories;
            }
            set
            {
                _InvCategories = value;
                OnPropertyChanged("InvCategories");
            }
        }
        private bool _invCount { get; set; }
        /// <summary>
        /// Sixth check in HasAnyInv, after InvCatMarginApproval and before InvPDT.
        /// </summary>
        public bool InvCount
        {
            get
            {
                return _invCount;
            }
            set
            {
                _invCount = value;
                OnPropertyChanged("InvCount");
            }
        }
        private bool _sMS { get; set; }
        /// <summary>
        /// Fifth check of HasAnySMS. SMSR and SMSRLog are separate flags and feed HasAnySMSReports
        /// instead.
        /// </summary>
        public bool SMS
        {
            get
            {
                return _sMS;
            }
            set
            {
                _sMS = value;
                OnPropertyChanged("SMS");
            }
        }
        private bool _busMgr { get; set; }
        /// <summary>
        /// Opens the HasAnyBus chain. A true value here returns true before CashBook, Projects,
        /// Templates, JobCost or Files are read.
        /// </summary>
        public bool BusMgr
        {
            get
            {
                return _busMgr;
            }
            set
            {
                _busMgr = value;
                OnPropertyChanged("BusMgr");
            }
        }
        private bool _pOS { get; set; }
        /// <summary>
        /// Second check in HasAnyPOS, reached only when POSCash is false.
        /// </summary>
        public bool POS
        {
            get
            {
                return _pOS;
            }
            set
            {
                _pOS = value;
                OnPropertyChanged("POS");
            }
        }
        private bool _projects { get; set; }
        /// <summary>
        /// Third check of HasAnyBus. It is separate from the BRProj… flags, which count toward
        /// HasAnyBusinessReports.
        /// </summary>
        public bool Projects
        {
            get
            {
                return _projects;
            }
            set
            {
                _projects = value;
                OnPropertyChanged("Projects");
            }
        }
        private DateTime _lastLogin { get; set; }
        /// <summary>
        /// A DateTime value type, so it can never be null and holds default(DateTime) until
        /// assigned. LastLoginDisplay is a separate string and is not computed from this value;
        /// code that updates one must update the other itself.
        /// </summary>
        public DateTime LastLogin
        {
            get
            {
                return _lastLogin;
            }
            set
            {
                _lastLogin = value;
                OnPropertyChanged("LastLogin");
            }
        }
        private bool _cashBook { get; set; }
        /// <summary>
        /// Second check of HasAnyBus. It is unrelated to GLLRTranCashBook, which belongs to the
        /// ledger-report aggregate.
        /// </summary>
        public bool CashBook
        {
            get
            {
                return _cashBook;
            }
            set
            {
                _cashBook = value;
                OnPropertyChanged("CashBook");
            }
        }
        private bool _reminders { get; set; }
        /// <summary>
        /// Last check in HasAnySMS. If it and the five flags before it are all false, the getter
        /// returns false.
        /// </summary>
        public bool Reminders
        {
            get
            {
                return _reminders;
            }
            set
            {
                _reminders = value;
                OnPropertyChanged("Reminders");
            }
        }
        private bool _marketing { get; set; }
        /// <summary>
        /// Fourth check in HasAnySMS, after BulkSMS, Collection and SMSCredits.
        /// </summary>
        public bool Marketing
        {
            get
            {
                return _marketing;
            }
            set
            {
                _marketing = value;
                OnPropertyChanged("Marketing");
            }
        }
        private bool _collection { get; set; }
        /// <summary>
        /// Second check of HasAnySMS, after BulkSMS.
        /// </summary>
        public bool Collection
        {
            get
            {
                return _collection;
            }
            set
            {
                _collection = value;
                OnPropertyChanged("Collection");
            }
        }
        private bool _pOSCash { get; set; }
        /// <summary>
        /// Read in two places. It is the first check of HasAnyPOS, and Group uses it, where it
        /// yields "POS Cashiers" only when IsAdmin is false. For example, IsAdmin false and POSCash
        /// true give "POS Cashiers", while both true give "Administrators" because IsAdmin is
        /// tested first.
        /// </summary>
        public bool POSCash
        {
            get
            {
                return _pOSCash;
            }
            set
            {
                _pOSCash = value;
                OnPropertyChanged("POSCash");
            }
        }
        private bool _coAdmin { get; set; }
        /// <summary>
        /// Group ignores this flag and tests only IsAdmin, so setting CoAdmin never changes the
        /// label. No HasAny… property reads it either.
        /// </summary>
        public bool CoAdmin
        {
            get
            {
                return _coAdmin;
            }
            set
            {
                _coAdmin = value;
                OnPropertyChanged("CoAdmin");
            }
        }
        private bool _mainSum { get; set; }
        /// <summary>
        /// Stored and announced only. No aggregate includes it.
        /// </summary>
        public bool MainSum
        {
            get
            {
                return _mainSum;
            }
            set
            {
                _mainSum = value;
                OnPropertyChanged("MainSum");
            }
        }
        private bool _acctSets { get; set; }
        /// <summary>
        /// Third check of HasAnyGL. It is separate from GLLRListsAccountSets, which belongs to
        /// HasAnyGLLedgerReports.
        /// </summary>
        public bool AcctSets
        {
            get
            {
                return _acctSets;
            }
            set
            {
                _acctSets = value;
                OnPropertyChanged("AcctSets");
            }
        }
        private bool _journal { get; set; }
        /// <summary>
        /// HasAnyGL reaches this eighth, after GLExpense. It is unrelated to GLJournalReports and
        /// GLLRListsJournalCodes, which have their own stores.
        /// </summary>
        public bool Journal
        {
            get
            {
                return _journal;
            }
            set
            {
                _journal = value;
                OnPropertyChanged("Journal");
            }
        }
        private bool _bankTrans { get; set; }
        /// <summary>
        /// Fifth check of HasAnyGL, following Dept.
        /// </summary>
        public bool BankTrans
        {
            get
            {
                return _bankTrans;
            }
            set
            {
                _bankTrans = value;
                OnPropertyChanged("BankTrans");
            }
        }
        private bool _bankRecon { get; set; }
        /// <summary>
        /// Ninth check of HasAnyGL, read only if the eight flags before it are all false.
        /// </summary>
        public bool BankRecon
        {
            get
            {
                return _bankRecon;
            }
            set
            {
                _bankRecon = value;
                OnPropertyChanged("BankRecon");
            }
        }
        private bool _aPPurch { get; set; }
        /// <summary>
        /// Sixth check of HasAnyAP, after APTax.
        /// </summary>
        public bool APPurch
        {
            get
            {
                return _aPPurch;
            }
            set
            {
                _aPPurch = value;
                OnPropertyChanged("APPurch");
            }
        }
        private bool _aPTax { get; set; }
        /// <summary>
        /// Fifth check in HasAnyAP. It is a different store from APBlockTax, which HasAnyAP reads
        /// much later in its chain.
        /// </summary>
        public bool APTax
        {
            get
            {
                return _aPTax;
            }
            set
            {
                _aPTax = value;
                OnPropertyChanged("APTax");
            }
        }
        private bool _aRCredit { get; set; }
        /// <summary>
        /// Third check of HasAnyAR, after ARBatch and ARBrowser. It is separate from ARCreditNotes
        /// and ARCreditRequests.
        /// </summary>
        public bool ARCredit
        {
            get
            {
                return _aRCredit;
            }
            set
            {
                _aRCredit = value;
                OnPropertyChanged("ARCredit");
            }
        }
        private bool _aRSales { get; set; }
        /// <summary>
        /// Seventh check in HasAnyAR, directly after RecReceiptsReversal.
        /// </summary>
        public bool ARSales
        {
            get
            {
                return _aRSales;
            }
            set
            {
                _aRSales = value;
                OnPropertyChanged("ARSales");
            }
        }
        private bool _aRBatch { get; set; }
        /// <summary>
        /// First check of HasAnyAR; a true value here ends that long chain immediately.
        /// </summary>
        public bool ARBatch
        {
            get
            {
                return _aRBatch;
            }
            set
            {
                _aRBatch = value;
                OnPropertyChanged("ARBatch");
            }
        }
        private bool _invPricelists { get; set; }
        /// <summary>
        /// Read by HasAnyInv, after InvLoc and before the three InvValueBasedPrice flags.
        /// </summary>
        public bool InvPricelists
        {
            get
            {
                return _invPricelists;
            }
            set
            {
                _invPricelists = value;
                OnPropertyChanged("InvPricelists");
            }
        }
        private bool _invLoc { get; set; }
        /// <summary>
        /// Ninth check of HasAnyInv, just after Inventory.
        /// </summary>
        public bool InvLoc
        {
            get
            {
                return _invLoc;
            }
            set
            {
                _invLoc = value;
                OnPropertyChanged("InvLoc");
            }
        }
        private bool _invCats { get; set; }
        /// <summary>
        /// This is the category flag HasAnyInv reads, as its fourth check. InvCategories is a
        /// separate flag that no aggregate reads.
        /// </summary>
        public bool InvCats
        {
            get
            {
                return _invCats;
            }
            set
            {
                _invCats = value;
                OnPropertyChanged("InvCats");
            }
        }
        private bool _invAssbly { get; set; }
        /// <summary>
        /// Second check in HasAnyInv. MFBillOfMaterial and IRTranBillOfMaterials are separate flags
        /// in other groups.
        /// </summary>
        public bool InvAssbly
        {
            get
            {
                return _invAssbly;
            }
            set
            {
                _invAssbly = value;
                OnPropertyChanged("InvAssbly");
            }
        }
        private bool _invTrans { get; set; }
        /// <summary>
        /// No aggregate reads this flag; HasAnyInv does not include it in its chain.
        /// </summary>
        public bool InvTrans
        {
            get
            {
                return _invTrans;
            }
            set
            {
                _invTrans = value;
                OnPropertyChanged("InvTrans");
            }
        }
        private bool _sMSCredits { get; set; }
        /// <summary>
        /// Third check of HasAnySMS, after BulkSMS and Collection.
        /// </summary>
        public bool SMSCredits
        {
            get
            {
                return _sMSCredits;
            }
            set
            {
                _sMSCredits = value;
                OnPropertyChanged("SMSCredits");
            }
        }
        private bool _pOSDrop { get; set; }
        /// <summary>
        /// Third check in HasAnyPOS, after POSCash and POS.
        /// </summary>
        public bool POSDrop
        {
            get
            {
                return _pOSDrop;
            }
            set
            {
                _pOSDrop = value;
                OnPropertyChanged("POSDrop");
            }
        }
        private bool _pOSTerminalSetup { get; set; }
        /// <summary>
        /// Fourth check of HasAnyPOS. It is independent of POSTerminalSetupList, so each must be
        /// set on its own.
        /// </summary>
        public bool POSTerminalSetup
        {
            get
            {
                return _pOSTerminalSetup;
            }
            set
            {
                _pOSTerminalSetup = value;
                OnPropertyChanged("POSTerminalSetup");
            }
        }
        private bool _pOSTerminalSetupList { get; set; }
        /// <summary>
        /// Fifth check of HasAnyPOS, right after POSTerminalSetup.
        /// </summary>
        public bool POSTerminalSetupList
        {
            get
            {
                return _pOSTerminalSetupList;
            }
            set
            {
                _pOSTerminalSetupList = value;
                OnPropertyChanged("POSTerminalSetupList");
            }
        }
        private bool _pOSProfileMenu { get; set; }
        /// <summary>
        /// Last check in HasAnyPOS. When every earlier POS flag is false, this value alone decides
        /// that aggregate.
        /// </summary>
        public bool POSProfileMenu
        {
            get
            {
                return _pOSProfileMenu;
            }
            set
            {
                _pOSProfileMenu = value;
                OnPropertyChanged("POSProfileMenu");
            }
        }
        private bool _bulkSMS { get; set; }
        /// <summary>
        /// First check of HasAnySMS.
        /// </summary>
        public bool BulkSMS
        {
            get
            {
                return _bulkSMS;
            }
            set
            {
                _bulkSMS = value;
                OnPropertyChanged("BulkSMS");
            }
        }
        private bool _gLExpense { get; set; }
        /// <summary>
        /// Seventh check of HasAnyGL, between Deposits and Journal.
        /// </summary>
        public bool GLExpense
        {
            get
            {
                return _gLExpense;
            }
            set
            {
                _gLExpense = value;
                OnPropertyChanged("GLExpense");
            }
        }
        private bool _mergeAcct { get; set; }
        /// <summary>
        /// Twelfth check of HasAnyGL, just before GLContracts.
        /// </summary>
        public bool MergeAcct
        {
            get
            {
                return _mergeAcct;
            }
            set
            {
                _mergeAcct = value;
                OnPropertyChanged("MergeAcct");
            }
        }
        private bool _gLContracts { get; set; }
        /// <summary>
        /// Final check of HasAnyGL. GLLRContracts and its two children are separate flags that
        /// count toward HasAnyGLLedgerReports instead.
        /// </summary>
        public bool GLContracts
        {
            get
            {
                return _gLContracts;
            }
            set
            {
                _gLContracts = value;
                OnPropertyChanged("GLContracts");
            }
        }
        private bool _deposits { get; set; }
        /// <summary>
        /// Sixth check of HasAnyGL, following BankTrans.
        /// </summary>
        public bool Deposits
        {
            get
            {
                return _deposits;
            }
            set
            {
                _deposits = value;
                OnPropertyChanged("Deposits");
            }
        }
        private bool _invPDT { get; set; }
        /// <summary>
        /// Seventh check of HasAnyInv, between InvCount and Inventory.
        /// </summary>
        public bool InvPDT
        {
            get
            {
                return _invPDT;
            }
            set
            {
                _invPDT = value;
                OnPropertyChanged("InvPDT");
            }
        }
        private bool _aRPersons { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after Interest and before AREmail.
        /// </summary>
        public bool ARPersons
        {
            get
            {
                return _aRPersons;
            }
            set
            {
                _aRPersons = value;
                OnPropertyChanged("ARPersons");
            }
        }
        private bool _aPBatch { get; set; }
        /// <summary>
        /// First check in HasAnyAP, so a true value here ends that chain immediately.
        /// </summary>
        public bool APBatch
        {
            get
            {
                return _aPBatch;
            }
            set
            {
                _aPBatch = value;
                OnPropertyChanged("APBatch");
            }
        }
        private bool _aPBrowser { get; set; }
        /// <summary>
        /// Second check of HasAnyAP. ARBrowser and InvBrowser are separate flags in their own
        /// groups.
        /// </summary>
        public bool APBrowser
        {
            get
            {
                return _aPBrowser;
            }
            set
            {
                _aPBrowser = value;
                OnPropertyChanged("APBrowser");
            }
        }
        private bool _aRBrowser { get; set; }
        /// <summary>
        /// Second check of HasAnyAR, after ARBatch.
        /// </summary>
        public bool ARBrowser
        {
            get
            {
                return _aRBrowser;
            }
            set
            {
                _aRBrowser = value;
                OnPropertyChanged("ARBrowser");
            }
        }
        private bool _templates { get; set; }
        /// <summary>
        /// Fourth check of HasAnyBus, after Projects.
        /// </summary>
        public bool Templates
        {
            get
            {
                return _templates;
            }
            set
            {
                _templates = value;
                OnPropertyChanged("Templates");
            }
        }
        private bool _aREmail { get; set; }
        /// <summary>
        /// Counted by HasAnyAR between ARPersons and CLetters.
        /// </summary>
        public bool AREmail
        {
            get
            {
                return _aREmail;
            }
            set
            {
                _aREmail = value;
                OnPropertyChanged("AREmail");
            }
        }

        private bool _wHRec { get; set; }
        /// <summary>
        /// Counted by HasAnyAP as its seventh check, not by HasAnyWarehouse, despite the WH prefix.
        /// WHRecRemove and WHRecAdjust are grouped the same way.
        /// </summary>
        public bool WHRec
        {
            get
            {
                return _wHRec;
            }
            set
            {
                _wHRec = value;
                OnPropertyChanged("WHRec");
            }
        }
        private bool _wHPick { get; set; }
        /// <summary>
        /// Fifth check of HasAnyWarehouse, after the four WHDel… flags.
        /// </summary>
        public bool WHPick
        {
            get
            {
                return _wHPick;
            }
            set
            {
                _wHPick = value;
                OnPropertyChanged("WHPick");
            }
        }
        private bool _wHBatch { get; set; }
        /// <summary>
        /// Sixth check of HasAnyWarehouse.
        /// </summary>
        public bool WHBatch
        {
            get
            {
                return _wHBatch;
            }
            set
            {
                _wHBatch = value;
                OnPropertyChanged("WHBatch");
            }
        }
        private bool _files { get; set; }
        /// <summary>
        /// Last check of HasAnyBus. It returns false only when this and the five flags before it
        /// are all false.
        /// </summary>
        public bool Files
        {
            get
            {
                return _files;
            }
            set
            {
                _files = value;
                OnPropertyChanged("Files");
            }
        }
        private string _locName { get; set; }
        /// <summary>
        /// String stored and announced but read by no member here. It is separate from
        /// SelectedDefaultCompanyLocation at the end of the class.
        /// </summary>
        public string LocName
        {
            get
            {
                return _locName;
            }
            set
            {
                _locName = value;
                OnPropertyChanged("LocName");
            }
        }
        private bool _cycle { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, after FHQCreatePurchaseOrder.
        /// </summary>
        public bool Cycle
        {
            get
            {
                return _cycle;
            }
            set
            {
                _cycle = value;
                OnPropertyChanged("Cycle");
            }
        }
        private bool _interest { get; set; }
        /// <summary>
        /// Counted by HasAnyAR directly after Cycle.
        /// </summary>
        public bool Interest
        {
            get
            {
                return _interest;
            }
            set
            {
                _interest = value;
                OnPropertyChanged("Interest");
            }
        }
        private bool _aPOrders { get; set; }
        /// <summary>
        /// Eighth check in HasAnyAP. APOrdersRemove is a separate flag that the same chain reads
        /// later.
        /// </summary>
        public bool APOrders
        {
            get
            {
                return _aPOrders;
            }
            set
            {
                _aPOrders = value;
                OnPropertyChanged("APOrders");
            }
        }
        private bool _aPReq { get; set; }
        /// <summary>
        /// Ninth check of HasAnyAP. APReqRemove has its own store and is read further along the
        /// chain.
        /// </summary>
        public bool APReq
        {
            get
            {
                return _aPReq;
            }
            set
            {
                _aPReq = value;
                OnPropertyChanged("APReq");
            }
        }
        private bool _aROrders { get; set; }
        /// <summary>
        /// Eighth check in HasAnyAR, just before ARLayby.
        /// </summary>
        public bool AROrders
        {
            get
            {
                return _aROrders;
            }
            set
            {
                _aROrders = value;
                OnPropertyChanged("AROrders");
            }
        }
        private bool _aRQuotes { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARCreditRequests. ARQuotesRemove is a separate flag.
        /// </summary>
        public bool ARQuotes
        {
            get
            {
                return _aRQuotes;
            }
            set
            {
                _aRQuotes = value;
                OnPropertyChanged("ARQuotes");
            }
        }
        private bool _aRQuSys { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARQuotes. ARQuSysRemove is stored and checked separately.
        /// </summary>
        public bool ARQuSys
        {
            get
            {
                return _aRQuSys;
            }
            set
            {
                _aRQuSys = value;
                OnPropertyChanged("ARQuSys");
            }
        }
        private bool _wHStPick { get; set; }
        /// <summary>
        /// Read by HasAnyWarehouse, after WHBatch.
        /// </summary>
        public bool WHStPick
        {
            get
            {
                return _wHStPick;
            }
            set
            {
                _wHStPick = value;
                OnPropertyChanged("WHStPick");
            }
        }
        private bool _invBrowser { get; set; }
        /// <summary>
        /// Counted by HasAnyInv, after InvProdSchedule.
        /// </summary>
        public bool InvBrowser
        {
            get
            {
                return _invBrowser;
            }
            set
            {
                _invBrowser = value;
                OnPropertyChanged("InvBrowser");
            }
        }
        private bool _wHShp { get; set; }
        /// <summary>
        /// Read by HasAnyWarehouse after WHStPick. WHShpRemove is a separate flag.
        /// </summary>
        public bool WHShp
        {
            get
            {
                return _wHShp;
            }
            set
            {
                _wHShp = value;
                OnPropertyChanged("WHShp");
            }
        }
        private bool _wHPrPack { get; set; }
        /// <summary>
        /// Read by HasAnyWarehouse between WHShp and WHCont.
        /// </summary>
        public bool WHPrPack
        {
            get
            {
                return _wHPrPack;
            }
            set
            {
                _wHPrPack = value;
                OnPropertyChanged("WHPrPack");
            }
        }
        private bool _wHCont { get; set; }
        /// <summary>
        /// Read by HasAnyWarehouse. WHContRemove is a separate flag in the same chain.
        /// </summary>
        public bool WHCont
        {
            get
            {
                return _wHCont;
            }
            set
            {
                _wHCont = value;
                OnPropertyChanged("WHCont");
            }
        }
        private bool _wHMani { get; set; }
        /// <summary>
        /// Read by HasAnyWarehouse after WHCont.
        /// </summary>
        public bool WHMani
        {
            get
            {
                return _wHMani;
            }
            set
            {
                _wHMani = value;
                OnPropertyChanged("WHMani");
            }
        }
        private bool _wHShBrow { get; set; }
        /// <summary>
        /// HasAnyWarehouse does not include this flag in its chain, and no other aggregate reads
        /// it.
        /// </summary>
        public bool WHShBrow
        {
            get
            {
                return _wHShBrow;
            }
            set
            {
                _wHShBrow = value;
                OnPropertyChanged("WHShBrow");
            }
        }
        private bool _jobCost { get; set; }
        /// <summary>
        /// Fifth check of HasAnyBus.
        /// </summary>
        public bool JobCost
        {
            get
            {
                return _jobCost;
            }
            set
            {
                _jobCost = value;
                OnPropertyChanged("JobCost");
            }
        }
        private bool _dept { get; set; }
        /// <summary>
        /// A bool, counted by HasAnyGL as its fourth check. ARDept and APDept are nullable ints,
        /// and ARDepartment and APDepartment are strings; none of these is derived from this flag.
        /// </summary>
        public bool Dept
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
        private bool _subLedger { get; set; }
        /// <summary>
        /// Second check of HasAnyGL, after GL.
        /// </summary>
        public bool SubLedger
        {
            get
            {
                return _subLedger;
            }
            set
            {
                _subLedger = value;
                OnPropertyChanged("SubLedger");
            }
        }
        private bool _cLetters { get; set; }
        /// <summary>
        /// Counted by HasAnyAR between AREmail and ARCats.
        /// </summary>
        public bool CLetters
        {
            get
            {
                return _cLetters;
            }
            set
            {
                _cLetters = value;
                OnPropertyChanged("CLetters");
            }
        }
        private bool _top20 { get; set; }
        /// <summary>
        /// Stored and announced only; no aggregate reads it.
        /// </summary>
        public bool Top20
        {
            get
            {
                return _top20;
            }
            set
            {
                _top20 = value;
                OnPropertyChanged("Top20");
            }
        }
        private bool _transTab { get; set; }
        /// <summary>
        /// No aggregate reads this flag.
        /// </summary>
        public bool TransTab
        {
            get
            {
                return _transTab;
            }
            set
            {
                _transTab = value;
                OnPropertyChanged("TransTab");
            }
        }
        private bool _recPayJournal { get; set; }
        /// <summary>
        /// Tenth check of HasAnyGL, after BankRecon.
        /// </summary>
        public bool RecPayJournal
        {
            get
            {
                return _recPayJournal;
            }
            set
            {
                _recPayJournal = value;
                OnPropertyChanged("RecPayJournal");
            }
        }
        private bool _aRCats { get; set; }
        /// <summary>
        /// Counted by HasAnyAR directly after CLetters. APCats is a separate flag that HasAnyAP
        /// reads.
        /// </summary>
        public bool ARCats
        {
            get
            {
                return _aRCats;
            }
            set
            {
                _aRCats = value;
                OnPropertyChanged("ARCats");
            }
        }
        private bool _invDiscMatrix { get; set; }
        /// <summary>
        /// Counted by HasAnyInv, after the InvValueBasedPrice flags.
        /// </summary>
        public bool InvDiscMatrix
        {
            get
            {
                return _invDiscMatrix;
            }
            set
            {
                _invDiscMatrix = value;
                OnPropertyChanged("InvDiscMatrix");
            }
        }
        private bool _aRBlockDesc { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, after ARCats. Its AP counterpart APBlockDesc is a separate store
        /// that HasAnyAP reads.
        /// </summary>
        public bool ARBlockDesc
        {
            get
            {
                return _aRBlockDesc;
            }
            set
            {
                _aRBlockDesc = value;
                OnPropertyChanged("ARBlockDesc");
            }
        }
        private bool _aRBlockUnit { get; set; }
        /// <summary>
        /// Counted by HasAnyAR right after ARBlockDesc.
        /// </summary>
        public bool ARBlockUnit
        {
            get
            {
                return _aRBlockUnit;
            }
            set
            {
                _aRBlockUnit = value;
                OnPropertyChanged("ARBlockUnit");
            }
        }
        private bool _aRBlockDiscount { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARBlockUnit. ARBlockTax follows it in the chain though it is
        /// declared much later.
        /// </summary>
        public bool ARBlockDiscount
        {
            get
            {
                return _aRBlockDiscount;
            }
            set
            {
                _aRBlockDiscount = value;
                OnPropertyChanged("ARBlockDiscount");
            }
        }
        private bool _aPBlockDesc { get; set; }
        /// <summary>
        /// Counted by HasAnyAP, after APBulkRFQ and Payables.
        /// </summary>
        public bool APBlockDesc
        {
            get
            {
                return _aPBlockDesc;
            }
            set
            {
                _aPBlockDesc = value;
                OnPropertyChanged("APBlockDesc");
            }
        }
        private bool _aPBlockUnit { get; set; }
        /// <summary>
        /// Counted by HasAnyAP directly after APBlockDesc.
        /// </summary>
        public bool APBlockUnit
        {
            get
            {
                return _aPBlockUnit;
            }
            set
            {
                _aPBlockUnit = value;
                OnPropertyChanged("APBlockUnit");
            }
        }
        private bool _aPBlockDiscount { get; set; }
        /// <summary>
        /// Counted by HasAnyAP after APBlockUnit, with APBlockTax tested next.
        /// </summary>
        public bool APBlockDiscount
        {
            get
            {
                return _aPBlockDiscount;
            }
            set
            {
                _aPBlockDiscount = value;
                OnPropertyChanged("APBlockDiscount");
            }
        }
        private bool _wHDelDriver { get; set; }
        /// <summary>
        /// First check of HasAnyWarehouse.
        /// </summary>
        public bool WHDelDriver
        {
            get
            {
                return _wHDelDriver;
            }
            set
            {
                _wHDelDriver = value;
                OnPropertyChanged("WHDelDriver");
            }
        }
        private bool _wHDelVehicle { get; set; }
        /// <summary>
        /// Second check of HasAnyWarehouse.
        /// </summary>
        public bool WHDelVehicle
        {
            get
            {
                return _wHDelVehicle;
            }
            set
            {
                _wHDelVehicle = value;
                OnPropertyChanged("WHDelVehicle");
            }
        }
        private bool _wHDelRoute { get; set; }
        /// <summary>
        /// Third check of HasAnyWarehouse; WHDelMethod comes right after it.
        /// </summary>
        public bool WHDelRoute
        {
            get
            {
                return _wHDelRoute;
            }
            set
            {
                _wHDelRoute = value;
                OnPropertyChanged("WHDelRoute");
            }
        }
        private bool _aRCreditRequests { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARLayby. ARCreditRequestsRemove is a separate flag.
        /// </summary>
        public bool ARCreditRequests
        {
            get
            {
                return _aRCreditRequests;
            }
            set
            {
                _aRCreditRequests = value;
                OnPropertyChanged("ARCreditRequests");
            }
        }
        private bool _bITab { get; set; }
        /// <summary>
        /// This flag and the six BI cube and view flags after it are read by no aggregate in this
        /// class.
        /// </summary>
        public bool BITab
        {
            get
            {
                return _bITab;
            }
            set
            {
                _bITab = value;
                OnPropertyChanged("BITab");
            }
        }
        private bool _bICubeAdd { get; set; }
        /// <summary>
        /// Add, edit and delete are three separate stores. Setting one does not imply or clear the
        /// others.
        /// </summary>
        public bool BICubeAdd
        {
            get
            {
                return _bICubeAdd;
            }
            set
            {
                _bICubeAdd = value;
                OnPropertyChanged("BICubeAdd");
            }
        }
        private bool _bICubeEdit { get; set; }
        public bool BICubeEdit
        {
            get
            {
                return _bICubeEdit;
            }
            set
            {
                _bICubeEdit = value;
                OnPropertyChanged("BICubeEdit");
            }
        }
        private bool _bICubeDelete { get; set; }
        public bool BICubeDelete
        {
            get
            {
                return _bICubeDelete;
            }
            set
            {
                _bICubeDelete = value;
                OnPropertyChanged("BICubeDelete");
            }
        }
        private bool _bIViewAdd { get; set; }
        /// <summary>
        /// The view flags mirror the cube flags but are separate stores. Each one must be set on
        /// its own.
        /// </summary>
        public bool BIViewAdd
        {
            get
            {
                return _bIViewAdd;
            }
            set
            {
                _bIViewAdd = value;
                OnPropertyChanged("BIViewAdd");
            }
        }
        private bool _bIViewEdit { get; set; }
        public bool BIViewEdit
        {
            get
            {
                return _bIViewEdit;
            }
            set
            {
                _bIViewEdit = value;
                OnPropertyChanged("BIViewEdit");
            }
        }
        private bool _bIViewDelete { get; set; }
        public bool BIViewDelete
        {
            get
            {
                return _bIViewDelete;
            }
            set
            {
                _bIViewDelete = value;
                OnPropertyChanged("BIViewDelete");
            }
        }
        private bool _aRSendPricelists { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, after ARBlockTax.
        /// </summary>
        public bool ARSendPricelists
        {
            get
            {
                return _aRSendPricelists;
            }
            set
            {
                _aRSendPricelists = value;
                OnPropertyChanged("ARSendPricelists");
            }
        }
        private bool _invNumConv { get; set; }
        /// <summary>
        /// Counted by HasAnyInv, after InvDiscMatrix.
        /// </summary>
        public bool InvNumConv
        {
            get
            {
                return _invNumConv;
            }
            set
            {
                _invNumConv = value;
                OnPropertyChanged("InvNumConv");
            }
        }
        private bool _invSerialTypes { get; set; }
        /// <summary>
        /// Counted by HasAnyInv, before InvLotNumExpiryDates.
        /// </summary>
        public bool InvSerialTypes
        {
            get
            {
                return _invSerialTypes;
            }
            set
            {
                _invSerialTypes = value;
                OnPropertyChanged("InvSerialTypes");
            }
        }
        private bool _aPCats { get; set; }
        /// <summary>
        /// Counted by HasAnyAP after APBlockTax.
        /// </summary>
        public bool APCats
        {
            get
            {
                return _aPCats;
            }
            set
            {
                _aPCats = value;
                OnPropertyChanged("APCats");
            }
        }
        private bool _aRPrintPreview { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WSPrintPreview is a separate flag that HasAnyWS reads.
        /// </summary>
        public bool ARPrintPreview
        {
            get
            {
                return _aRPrintPreview;
            }
            set
            {
                _aRPrintPreview = value;
                OnPropertyChanged("ARPrintPreview");
            }
        }
        private bool _aRCNChangesAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. ARCNAdjAllowed is a different flag with its own store.
        /// </summary>
        public bool ARCNChangesAllowed
        {
            get
            {
                return _aRCNChangesAllowed;
            }
            set
            {
                _aRCNChangesAllowed = value;
                OnPropertyChanged("ARCNChangesAllowed");
            }
        }
        private bool _aRPriceChangeAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. APPriceChangeAllowed is a separate flag and closes the HasAnyAP
        /// chain.
        /// </summary>
        public bool ARPriceChangeAllowed
        {
            get
            {
                return _aRPriceChangeAllowed;
            }
            set
            {
                _aRPriceChangeAllowed = value;
                OnPropertyChanged("ARPriceChangeAllowed");
            }
        }
        private bool _aPDNChangesAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAP after APCats.
        /// </summary>
        public bool APDNChangesAllowed
        {
            get
            {
                return _aPDNChangesAllowed;
            }
            set
            {
                _aPDNChangesAllowed = value;
                OnPropertyChanged("APDNChangesAllowed");
            }
        }
        private bool _aRInvoiceAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARSalesPersonChangeApproval. APInvoiceAdjAllowed and
        /// WSInvoiceAdjAllowed are separate flags.
        /// </summary>
        public bool ARInvoiceAdjAllowed
        {
            get
            {
                return _aRInvoiceAdjAllowed;
            }
            set
            {
                _aRInvoiceAdjAllowed = value;
                OnPropertyChanged("ARInvoiceAdjAllowed");
            }
        }
        private bool _aRAllowCreditNotesAndRequestItems { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WSAllowCreditNotesAndRequestItems is the separate flag that
        /// HasAnyWS reads.
        /// </summary>
        public bool ARAllowCreditNotesAndRequestItems
        {
            get
            {
                return _aRAllowCreditNotesAndRequestItems;
            }
            set
            {
                _aRAllowCreditNotesAndRequestItems = value;
                OnPropertyChanged("ARAllowCreditNotesAndRequestItems");
            }
        }
        private bool _aPPaymentApprovals { get; set; }
        /// <summary>
        /// Third check of HasAnyAP. APPendingPayApprovals is a different flag that no aggregate
        /// reads.
        /// </summary>
        public bool APPaymentApprovals
        {
            get
            {
                return _aPPaymentApprovals;
            }
            set
            {
                _aPPaymentApprovals = value;
                OnPropertyChanged("APPaymentApprovals");
            }
        }
        private bool _invForecasting { get; set; }
        /// <summary>
        /// Counted by HasAnyInv after InvLotNumExpiryDates.
        /// </summary>
        public bool InvForecasting
        {
            get
            {
                return _invForecasting;
            }
            set
            {
                _invForecasting = value;
                OnPropertyChanged("InvForecasting");
            }
        }
        private bool _invBarcode { get; set; }
        /// <summary>
        /// Counted by HasAnyInv after InvForecasting.
        /// </summary>
        public bool InvBarcode
        {
            get
            {
                return _invBarcode;
            }
            set
            {
                _invBarcode = value;
                OnPropertyChanged("InvBarcode");
            }
        }
        private bool _invItemCostUpdater { get; set; }
        /// <summary>
        /// Counted by HasAnyInv.
        /// </summary>
        public bool InvItemCostUpdater
        {
            get
            {
                return _invItemCostUpdater;
            }
            set
            {
                _invItemCostUpdater = value;
                OnPropertyChanged("InvItemCostUpdater");
            }
        }
        private bool _invItemRenaming { get; set; }
        /// <summary>
        /// Counted by HasAnyInv, before InvProdSchedule.
        /// </summary>
        public bool InvItemRenaming
        {
            get
            {
                return _invItemRenaming;
            }
            set
            {
                _invItemRenaming = value;
                OnPropertyChanged("InvItemRenaming");
            }
        }
        private bool _aPECOMSettings { get; set; }
        /// <summary>
        /// Counted by HasAnyAP after APDNChangesAllowed.
        /// </summary>
        public bool APECOMSettings
        {
            get
            {
                return _aPECOMSettings;
            }
            set
            {
                _aPECOMSettings = value;
                OnPropertyChanged("APECOMSettings");
            }
        }
        private bool _aPShowStatsOnDocs { get; set; }
        /// <summary>
        /// Counted by HasAnyAP. ARShowStatsOnDocs is the separate receivables counterpart.
        /// </summary>
        public bool APShowStatsOnDocs
        {
            get
            {
                return _aPShowStatsOnDocs;
            }
            set
            {
                _aPShowStatsOnDocs = value;
                OnPropertyChanged("APShowStatsOnDocs");
            }
        }
        private bool _aRShowStatsOnDocs { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARViewMarginPercentage.
        /// </summary>
        public bool ARShowStatsOnDocs
        {
            get
            {
                return _aRShowStatsOnDocs;
            }
            set
            {
                _aRShowStatsOnDocs = value;
                OnPropertyChanged("ARShowStatsOnDocs");
            }
        }
        private bool _gLOpenItemAlloc { get; set; }
        /// <summary>
        /// Eleventh check of HasAnyGL.
        /// </summary>
        public bool GLOpenItemAlloc
        {
            get
            {
                return _gLOpenItemAlloc;
            }
            set
            {
                _gLOpenItemAlloc = value;
                OnPropertyChanged("GLOpenItemAlloc");
            }
        }
        private bool _gLLR { get; set; }
        /// <summary>
        /// First check of HasAnyGLLedgerReports. It does not set or clear GLLRFin or any other
        /// child flag; every flag in that group keeps its own value, and the aggregate treats
        /// parent and child alike.
        /// </summary>
        public bool GLLR
        {
            get
            {
                return _gLLR;
            }
            set
            {
                _gLLR = value;
                OnPropertyChanged("GLLR");
            }
        }
        private bool _gLLRFin { get; set; }
        /// <summary>
        /// Second check of HasAnyGLLedgerReports. Setting it leaves GLLRFinBalSheetStd and the
        /// other GLLRFin… flags untouched.
        /// </summary>
        public bool GLLRFin
        {
            get
            {
                return _gLLRFin;
            }
            set
            {
                _gLLRFin = value;
                OnPropertyChanged("GLLRFin");
            }
        }
        private bool _gLLRFinBalSheetStd { get; set; }
        /// <summary>
        /// Third check of HasAnyGLLedgerReports.
        /// </summary>
        public bool GLLRFinBalSheetStd
        {
            get
            {
                return _gLLRFinBalSheetStd;
            }
            set
            {
                _gLLRFinBalSheetStd = value;
                OnPropertyChanged("GLLRFinBalSheetStd");
            }
        }
        private bool _gLLRFinBalSheetComp { get; set; }
        /// <summary>
        /// Fourth check of HasAnyGLLedgerReports.
        /// </summary>
        public bool GLLRFinBalSheetComp
        {
            get
            {
                return _gLLRFinBalSheetComp;
            }
            set
            {
                _gLLRFinBalSheetComp = value;
                OnPropertyChanged("GLLRFinBalSheetComp");
            }
        }
        private bool _gLLRFinIncomeStd { get; set; }
        /// <summary>
        /// Fifth check of HasAnyGLLedgerReports. GLLRDeptIncomeStd is a separate flag later in the
        /// chain.
        /// </summary>
        public bool GLLRFinIncomeStd
        {
            get
            {
                return _gLLRFinIncomeStd;
            }
            set
            {
                _gLLRFinIncomeStd = value;
                OnPropertyChanged("GLLRFinIncomeStd");
            }
        }
        private bool _gLLRFinIncomeComp { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLLRDeptIncomeComp is stored separately.
        /// </summary>
        public bool GLLRFinIncomeComp
        {
            get
            {
                return _gLLRFinIncomeComp;
            }
            set
            {
                _gLLRFinIncomeComp = value;
                OnPropertyChanged("GLLRFinIncomeComp");
            }
        }
        private bool _gLLRFinIncomeMulti { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLCRFinIncomeMulti is a different flag that belongs to
        /// HasAnyGLCenterReports.
        /// </summary>
        public bool GLLRFinIncomeMulti
        {
            get
            {
                return _gLLRFinIncomeMulti;
            }
            set
            {
                _gLLRFinIncomeMulti = value;
                OnPropertyChanged("GLLRFinIncomeMulti");
            }
        }
        private bool _gLLRFinIncomeGP { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRFinIncomeMulti.
        /// </summary>
        public bool GLLRFinIncomeGP
        {
            get
            {
                return _gLLRFinIncomeGP;
            }
            set
            {
                _gLLRFinIncomeGP = value;
                OnPropertyChanged("GLLRFinIncomeGP");
            }
        }
        private bool _gLLRFinIncomeMini { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRFinIncomeGP.
        /// </summary>
        public bool GLLRFinIncomeMini
        {
            get
            {
                return _gLLRFinIncomeMini;
            }
            set
            {
                _gLLRFinIncomeMini = value;
                OnPropertyChanged("GLLRFinIncomeMini");
            }
        }
        private bool _gLLRFinTrialBal { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLLRDeptTrialBal is a separate flag.
        /// </summary>
        public bool GLLRFinTrialBal
        {
            get
            {
                return _gLLRFinTrialBal;
            }
            set
            {
                _gLLRFinTrialBal = value;
                OnPropertyChanged("GLLRFinTrialBal");
            }
        }
        private bool _gLLRFinPerMovement { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRFinTrialBal.
        /// </summary>
        public bool GLLRFinPerMovement
        {
            get
            {
                return _gLLRFinPerMovement;
            }
            set
            {
                _gLLRFinPerMovement = value;
                OnPropertyChanged("GLLRFinPerMovement");
            }
        }
        private bool _gLLRFinMultiCompany { get; set; }
        /// <summary>
        /// Last of the GLLRFin… flags in HasAnyGLLedgerReports; GLLRTran comes next.
        /// </summary>
        public bool GLLRFinMultiCompany
        {
            get
            {
                return _gLLRFinMultiCompany;
            }
            set
            {
                _gLLRFinMultiCompany = value;
                OnPropertyChanged("GLLRFinMultiCompany");
            }
        }
        private bool _gLLRTran { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. Setting it does not set GLLRTranLedger or its other
        /// children.
        /// </summary>
        public bool GLLRTran
        {
            get
            {
                return _gLLRTran;
            }
            set
            {
                _gLLRTran = value;
                OnPropertyChanged("GLLRTran");
            }
        }
        private bool _gLLRTranLedger { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRTran.
        /// </summary>
        public bool GLLRTranLedger
        {
            get
            {
                return _gLLRTranLedger;
            }
            set
            {
                _gLLRTranLedger = value;
                OnPropertyChanged("GLLRTranLedger");
            }
        }
        private bool _gLLRTranEntryType { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLLRTranCashBook, declared far below, is tested right
        /// after this one.
        /// </summary>
        public bool GLLRTranEntryType
        {
            get
            {
                return _gLLRTranEntryType;
            }
            set
            {
                _gLLRTranEntryType = value;
                OnPropertyChanged("GLLRTranEntryType");
            }
        }
        private bool _gLLRTranTax { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRTranCashBook.
        /// </summary>
        public bool GLLRTranTax
        {
            get
            {
                return _gLLRTranTax;
            }
            set
            {
                _gLLRTranTax = value;
                OnPropertyChanged("GLLRTranTax");
            }
        }
        private bool _gLLRTranDocTran { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRTranTax.
        /// </summary>
        public bool GLLRTranDocTran
        {
            get
            {
                return _gLLRTranDocTran;
            }
            set
            {
                _gLLRTranDocTran = value;
                OnPropertyChanged("GLLRTranDocTran");
            }
        }
        private bool _gLLRBudgets { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. It is a separate flag from GLCRBudget, which
        /// HasAnyGLCenterReports reads.
        /// </summary>
        public bool GLLRBudgets
        {
            get
            {
                return _gLLRBudgets;
            }
            set
            {
                _gLLRBudgets = value;
                OnPropertyChanged("GLLRBudgets");
            }
        }
        private bool _gLLRBudgetsAmounts { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRBudgets.
        /// </summary>
        public bool GLLRBudgetsAmounts
        {
            get
            {
                return _gLLRBudgetsAmounts;
            }
            set
            {
                _gLLRBudgetsAmounts = value;
                OnPropertyChanged("GLLRBudgetsAmounts");
            }
        }
        private bool _gLLRBudgetsCompIncome { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLLRBudgetsCompIncomeF is a separate flag tested right
        /// after it.
        /// </summary>
        public bool GLLRBudgetsCompIncome
        {
            get
            {
                return _gLLRBudgetsCompIncome;
            }
            set
            {
                _gLLRBudgetsCompIncome = value;
                OnPropertyChanged("GLLRBudgetsCompIncome");
            }
        }
        private bool _gLLRBudgetsCompIncomeF { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports, directly after GLLRBudgetsCompIncome.
        /// </summary>
        public bool GLLRBudgetsCompIncomeF
        {
            get
            {
                return _gLLRBudgetsCompIncomeF;
            }
            set
            {
                _gLLRBudgetsCompIncomeF = value;
                OnPropertyChanged("GLLRBudgetsCompIncomeF");
            }
        }
        private bool _gLLRBudgetsCompBalSheet { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRBudgetsCompIncomeF.
        /// </summary>
        public bool GLLRBudgetsCompBalSheet
        {
            get
            {
                return _gLLRBudgetsCompBalSheet;
            }
            set
            {
                _gLLRBudgetsCompBalSheet = value;
                OnPropertyChanged("GLLRBudgetsCompBalSheet");
            }
        }
        private bool _gLLRDept { get; set; }
        /// <summary>
        /// A bool in the ledger-report group, counted by HasAnyGLLedgerReports. It is separate from
        /// Dept, which HasAnyGL reads.
        /// </summary>
        public bool GLLRDept
        {
            get
            {
                return _gLLRDept;
            }
            set
            {
                _gLLRDept = value;
                OnPropertyChanged("GLLRDept");
            }
        }
        private bool _gLLRDeptBalSheetStd { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRDept.
        /// </summary>
        public bool GLLRDeptBalSheetStd
        {
            get
            {
                return _gLLRDeptBalSheetStd;
            }
            set
            {
                _gLLRDeptBalSheetStd = value;
                OnPropertyChanged("GLLRDeptBalSheetStd");
            }
        }
        private bool _gLLRDeptIncomeStd { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports.
        /// </summary>
        public bool GLLRDeptIncomeStd
        {
            get
            {
                return _gLLRDeptIncomeStd;
            }
            set
            {
                _gLLRDeptIncomeStd = value;
                OnPropertyChanged("GLLRDeptIncomeStd");
            }
        }
        private bool _gLLRDeptIncomeComp { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports.
        /// </summary>
        public bool GLLRDeptIncomeComp
        {
            get
            {
                return _gLLRDeptIncomeComp;
            }
            set
            {
                _gLLRDeptIncomeComp = value;
                OnPropertyChanged("GLLRDeptIncomeComp");
            }
        }
        private bool _gLLRDeptTrialBal { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRDeptIncomeComp.
        /// </summary>
        public bool GLLRDeptTrialBal
        {
            get
            {
                return _gLLRDeptTrialBal;
            }
            set
            {
                _gLLRDeptTrialBal = value;
                OnPropertyChanged("GLLRDeptTrialBal");
            }
        }
        private bool _gLLRDeptLedger { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports.
        /// </summary>
        public bool GLLRDeptLedger
        {
            get
            {
                return _gLLRDeptLedger;
            }
            set
            {
                _gLLRDeptLedger = value;
                OnPropertyChanged("GLLRDeptLedger");
            }
        }
        private bool _gLLRDeptBudgetAmounts { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLLRBudgetsAmounts is a separate flag.
        /// </summary>
        public bool GLLRDeptBudgetAmounts
        {
            get
            {
                return _gLLRDeptBudgetAmounts;
            }
            set
            {
                _gLLRDeptBudgetAmounts = value;
                OnPropertyChanged("GLLRDeptBudgetAmounts");
            }
        }
        private bool _gLLRDeptCompIncome { get; set; }
        /// <summary>
        /// Last of the GLLRDept… flags in HasAnyGLLedgerReports.
        /// </summary>
        public bool GLLRDeptCompIncome
        {
            get
            {
                return _gLLRDeptCompIncome;
            }
            set
            {
                _gLLRDeptCompIncome = value;
                OnPropertyChanged("GLLRDeptCompIncome");
            }
        }
        private bool _gLLRLists { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. It does not set GLLRListsAccounts or the other list
        /// flags.
        /// </summary>
        public bool GLLRLists
        {
            get
            {
                return _gLLRLists;
            }
            set
            {
                _gLLRLists = value;
                OnPropertyChanged("GLLRLists");
            }
        }
        private bool _gLLRListsAccounts { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRLists.
        /// </summary>
        public bool GLLRListsAccounts
        {
            get
            {
                return _gLLRListsAccounts;
            }
            set
            {
                _gLLRListsAccounts = value;
                OnPropertyChanged("GLLRListsAccounts");
            }
        }
        private bool _gLLRListsAccountSets { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. AcctSets is a separate flag that HasAnyGL reads.
        /// </summary>
        public bool GLLRListsAccountSets
        {
            get
            {
                return _gLLRListsAccountSets;
            }
            set
            {
                _gLLRListsAccountSets = value;
                OnPropertyChanged("GLLRListsAccountSets");
            }
        }
        private bool _gLLRListsJournalCodes { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRListsAccountSets.
        /// </summary>
        public bool GLLRListsJournalCodes
        {
            get
            {
                return _gLLRListsJournalCodes;
            }
            set
            {
                _gLLRListsJournalCodes = value;
                OnPropertyChanged("GLLRListsJournalCodes");
            }
        }
        private bool _gLLRContracts { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports. GLContracts is the separate flag that HasAnyGL reads.
        /// </summary>
        public bool GLLRContracts
        {
            get
            {
                return _gLLRContracts;
            }
            set
            {
                _gLLRContracts = value;
                OnPropertyChanged("GLLRContracts");
            }
        }
        private bool _gLLRContractsMonthly { get; set; }
        /// <summary>
        /// Counted by HasAnyGLLedgerReports after GLLRContracts.
        /// </summary>
        public bool GLLRContractsMonthly
        {
            get
            {
                return _gLLRContractsMonthly;
            }
            set
            {
                _gLLRContractsMonthly = value;
                OnPropertyChanged("GLLRContractsMonthly");
            }
        }
        private bool _gLLRContractsIncomeStatement { get; set; }
        /// <summary>
        /// Last GLLR… flag in HasAnyGLLedgerReports; only GLZRAVatTrans is tested after it.
        /// </summary>
        public bool GLLRContractsIncomeStatement
        {
            get
            {
                return _gLLRContractsIncomeStatement;
            }
            set
            {
                _gLLRContractsIncomeStatement = value;
                OnPropertyChanged("GLLRContractsIncomeStatement");
            }
        }
        private bool _gLCR { get; set; }
        /// <summary>
        /// First check of HasAnyGLCenterReports. Like the other parent flags, it does not change
        /// its children GLCRFin and the rest.
        /// </summary>
        public bool GLCR
        {
            get
            {
                return _gLCR;
            }
            set
            {
                _gLCR = value;
                OnPropertyChanged("GLCR");
            }
        }
        private bool _gLCRFin { get; set; }
        /// <summary>
        /// Second check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRFin
        {
            get
            {
                return _gLCRFin;
            }
            set
            {
                _gLCRFin = value;
                OnPropertyChanged("GLCRFin");
            }
        }
        private bool _gLCRFinIncome { get; set; }
        /// <summary>
        /// Third check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRFinIncome
        {
            get
            {
                return _gLCRFinIncome;
            }
            set
            {
                _gLCRFinIncome = value;
                OnPropertyChanged("GLCRFinIncome");
            }
        }
        private bool _gLCRFinIncomeMulti { get; set; }
        /// <summary>
        /// Fourth check of HasAnyGLCenterReports. GLLRFinIncomeMulti is an unrelated store in the
        /// ledger-report group.
        /// </summary>
        public bool GLCRFinIncomeMulti
        {
            get
            {
                return _gLCRFinIncomeMulti;
            }
            set
            {
                _gLCRFinIncomeMulti = value;
                OnPropertyChanged("GLCRFinIncomeMulti");
            }
        }
        private bool _gLCRTran { get; set; }
        /// <summary>
        /// Fifth check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRTran
        {
            get
            {
                return _gLCRTran;
            }
            set
            {
                _gLCRTran = value;
                OnPropertyChanged("GLCRTran");
            }
        }
        private bool _gLCRTranAlloc { get; set; }
        /// <summary>
        /// Sixth check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRTranAlloc
        {
            get
            {
                return _gLCRTranAlloc;
            }
            set
            {
                _gLCRTranAlloc = value;
                OnPropertyChanged("GLCRTranAlloc");
            }
        }
        private bool _gLCRTranAllocMissing { get; set; }
        /// <summary>
        /// Seventh check of HasAnyGLCenterReports, after GLCRTranAlloc.
        /// </summary>
        public bool GLCRTranAllocMissing
        {
            get
            {
                return _gLCRTranAllocMissing;
            }
            set
            {
                _gLCRTranAllocMissing = value;
                OnPropertyChanged("GLCRTranAllocMissing");
            }
        }
        private bool _gLCRBudget { get; set; }
        /// <summary>
        /// Eighth check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRBudget
        {
            get
            {
                return _gLCRBudget;
            }
            set
            {
                _gLCRBudget = value;
                OnPropertyChanged("GLCRBudget");
            }
        }
        private bool _gLCRBudgetCompBudget { get; set; }
        /// <summary>
        /// Ninth check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRBudgetCompBudget
        {
            get
            {
                return _gLCRBudgetCompBudget;
            }
            set
            {
                _gLCRBudgetCompBudget = value;
                OnPropertyChanged("GLCRBudgetCompBudget");
            }
        }
        private bool _gLCRLists { get; set; }
        /// <summary>
        /// Tenth check of HasAnyGLCenterReports.
        /// </summary>
        public bool GLCRLists
        {
            get
            {
                return _gLCRLists;
            }
            set
            {
                _gLCRLists = value;
                OnPropertyChanged("GLCRLists");
            }
        }
        private bool _gLCRListsProfitCenters { get; set; }
        /// <summary>
        /// Last of the eleven checks in HasAnyGLCenterReports. If it is false along with the ten
        /// before it, that getter returns false.
        /// </summary>
        public bool GLCRListsProfitCenters
        {
            get
            {
                return _gLCRListsProfitCenters;
            }
            set
            {
                _gLCRListsProfitCenters = value;
                OnPropertyChanged("GLCRListsProfitCenters");
            }
        }
        private bool _aPPR { get; set; }
        /// <summary>
        /// First check of HasAnyPayablesReports. It does not change APPRFin or any other APPR…
        /// child flag.
        /// </summary>
        public bool APPR
        {
            get
            {
                return _aPPR;
            }
            set
            {
                _aPPR = value;
                OnPropertyChanged("APPR");
            }
        }
        private bool _aPPRFin { get; set; }
        /// <summary>
        /// Second check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRFin
        {
            get
            {
                return _aPPRFin;
            }
            set
            {
                _aPPRFin = value;
                OnPropertyChanged("APPRFin");
            }
        }
        private bool _aPPRFinVendorAged { get; set; }
        /// <summary>
        /// Third check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRFinVendorAged
        {
            get
            {
                return _aPPRFinVendorAged;
            }
            set
            {
                _aPPRFinVendorAged = value;
                OnPropertyChanged("APPRFinVendorAged");
            }
        }
        private bool _aPPRTran { get; set; }
        /// <summary>
        /// Fourth check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRTran
        {
            get
            {
                return _aPPRTran;
            }
            set
            {
                _aPPRTran = value;
                OnPropertyChanged("APPRTran");
            }
        }
        private bool _aPPRTranVendorPurchases { get; set; }
        /// <summary>
        /// Fifth check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRTranVendorPurchases
        {
            get
            {
                return _aPPRTranVendorPurchases;
            }
            set
            {
                _aPPRTranVendorPurchases = value;
                OnPropertyChanged("APPRTranVendorPurchases");
            }
        }
        private bool _aPPRTranPendingPurchaseOrders { get; set; }
        /// <summary>
        /// Sixth check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRTranPendingPurchaseOrders
        {
            get
            {
                return _aPPRTranPendingPurchaseOrders;
            }
            set
            {
                _aPPRTranPendingPurchaseOrders = value;
                OnPropertyChanged("APPRTranPendingPurchaseOrders");
            }
        }
        private bool _aPPRTranPendingPurchaseReq { get; set; }
        /// <summary>
        /// Seventh check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRTranPendingPurchaseReq
        {
            get
            {
                return _aPPRTranPendingPurchaseReq;
            }
            set
            {
                _aPPRTranPendingPurchaseReq = value;
                OnPropertyChanged("APPRTranPendingPurchaseReq");
            }
        }
        private bool _aPPRTranVendorTran { get; set; }
        /// <summary>
        /// Eighth check of HasAnyPayablesReports.
        /// </summary>
        public bool APPRTranVendorTran
        {
            get
            {
                return _aPPRTranVendorTran;
            }
            set
            {
                _aPPRTranVendorTran = value;
                OnPropertyChanged("APPRTranVendorTran");
            }
        }
        private bool _aPETIMSPurchasesTrans { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports as the ninth check, even though its name lacks the APPR
        /// part.
        /// </summary>
        public bool APETIMSPurchasesTrans
        {
            get
            {
                return _aPETIMSPurchasesTrans;
            }
            set
            {
                _aPETIMSPurchasesTrans = value;
                OnPropertyChanged("APETIMSPurchasesTrans");
            }
        }
        private bool _aPPRLists { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports, after APPRTranBulkRFQ.
        /// </summary>
        public bool APPRLists
        {
            get
            {
                return _aPPRLists;
            }
            set
            {
                _aPPRLists = value;
                OnPropertyChanged("APPRLists");
            }
        }
        private bool _aPPRListsVendors { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports after APPRLists.
        /// </summary>
        public bool APPRListsVendors
        {
            get
            {
                return _aPPRListsVendors;
            }
            set
            {
                _aPPRListsVendors = value;
                OnPropertyChanged("APPRListsVendors");
            }
        }
        private bool _aPPRListsContacts { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports. ARRRListsContactsList is a separate flag in the
        /// receivables-report group.
        /// </summary>
        public bool APPRListsContacts
        {
            get
            {
                return _aPPRListsContacts;
            }
            set
            {
                _aPPRListsContacts = value;
                OnPropertyChanged("APPRListsContacts");
            }
        }
        private bool _aRRR { get; set; }
        /// <summary>
        /// First check of HasAnyReceivablesReports. Setting it does not touch ARRRFin or other
        /// children.
        /// </summary>
        public bool ARRR
        {
            get
            {
                return _aRRR;
            }
            set
            {
                _aRRR = value;
                OnPropertyChanged("ARRR");
            }
        }
        private bool _aRRRFin { get; set; }
        /// <summary>
        /// Second check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFin
        {
            get
            {
                return _aRRRFin;
            }
            set
            {
                _aRRRFin = value;
                OnPropertyChanged("ARRRFin");
            }
        }
        private bool _aRRRFinCustAged { get; set; }
        /// <summary>
        /// Third check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinCustAged
        {
            get
            {
                return _aRRRFinCustAged;
            }
            set
            {
                _aRRRFinCustAged = value;
                OnPropertyChanged("ARRRFinCustAged");
            }
        }
        private bool _aRRRFinCallSheet { get; set; }
        /// <summary>
        /// Fourth check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinCallSheet
        {
            get
            {
                return _aRRRFinCallSheet;
            }
            set
            {
                _aRRRFinCallSheet = value;
                OnPropertyChanged("ARRRFinCallSheet");
            }
        }
        private bool _aRRRFinCustStatements { get; set; }
        /// <summary>
        /// Fifth check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinCustStatements
        {
            get
            {
                return _aRRRFinCustStatements;
            }
            set
            {
                _aRRRFinCustStatements = value;
                OnPropertyChanged("ARRRFinCustStatements");
            }
        }
        private bool _aRRRFinSalesStatements { get; set; }
        /// <summary>
        /// Sixth check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinSalesStatements
        {
            get
            {
                return _aRRRFinSalesStatements;
            }
            set
            {
                _aRRRFinSalesStatements = value;
                OnPropertyChanged("ARRRFinSalesStatements");
            }
        }
        private bool _aRRRFinInvoiceGP { get; set; }
        /// <summary>
        /// Seventh check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinInvoiceGP
        {
            get
            {
                return _aRRRFinInvoiceGP;
            }
            set
            {
                _aRRRFinInvoiceGP = value;
                OnPropertyChanged("ARRRFinInvoiceGP");
            }
        }
        private bool _aRRRFinCustProfiability { get; set; }
        /// <summary>
        /// Eighth check of HasAnyReceivablesReports; any reference to it must keep this exact
        /// spelling.
        /// </summary>
        public bool ARRRFinCustProfiability
        {
            get
            {
                return _aRRRFinCustProfiability;
            }
            set
            {
                _aRRRFinCustProfiability = value;
                OnPropertyChanged("ARRRFinCustProfiability");
            }
        }
        private bool _aRRRFinCustSalesTargets { get; set; }
        /// <summary>
        /// Ninth check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinCustSalesTargets
        {
            get
            {
                return _aRRRFinCustSalesTargets;
            }
            set
            {
                _aRRRFinCustSalesTargets = value;
                OnPropertyChanged("ARRRFinCustSalesTargets");
            }
        }
        private bool _aRRRFinCustSalesTrends { get; set; }
        /// <summary>
        /// Tenth check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinCustSalesTrends
        {
            get
            {
                return _aRRRFinCustSalesTrends;
            }
            set
            {
                _aRRRFinCustSalesTrends = value;
                OnPropertyChanged("ARRRFinCustSalesTrends");
            }
        }
        private bool _aRRRFinSPPerf { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports after ARRRFinCustSalesTrends.
        /// </summary>
        public bool ARRRFinSPPerf
        {
            get
            {
                return _aRRRFinSPPerf;
            }
            set
            {
                _aRRRFinSPPerf = value;
                OnPropertyChanged("ARRRFinSPPerf");
            }
        }
        private bool _aRRRFinSPTargets { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports; ARRRTran is tested next.
        /// </summary>
        public bool ARRRFinSPTargets
        {
            get
            {
                return _aRRRFinSPTargets;
            }
            set
            {
                _aRRRFinSPTargets = value;
                OnPropertyChanged("ARRRFinSPTargets");
            }
        }
        private bool _aRRRTran { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports. It does not set ARRRTranCustSales or other
        /// ARRRTran… flags.
        /// </summary>
        public bool ARRRTran
        {
            get
            {
                return _aRRRTran;
            }
            set
            {
                _aRRRTran = value;
                OnPropertyChanged("ARRRTran");
            }
        }
        private bool _aRRRTranCustSales { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports. ARRRTranSalesSummary, declared later, is tested
        /// right after it.
        /// </summary>
        public bool ARRRTranCustSales
        {
            get
            {
                return _aRRRTranCustSales;
            }
            set
            {
                _aRRRTranCustSales = value;
                OnPropertyChanged("ARRRTranCustSales");
            }
        }
        private bool _aRRRTranSPSales { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports after ARRRTranSalesSummary.
        /// </summary>
        public bool ARRRTranSPSales
        {
            get
            {
                return _aRRRTranSPSales;
            }
            set
            {
                _aRRRTranSPSales = value;
                OnPropertyChanged("ARRRTranSPSales");
            }
        }
        private bool _aRRRTranSPMissing { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranSPMissing
        {
            get
            {
                return _aRRRTranSPMissing;
            }
            set
            {
                _aRRRTranSPMissing = value;
                OnPropertyChanged("ARRRTranSPMissing");
            }
        }
        private bool _aRRRTranInvoiceDocs { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports. APPRTranInvoiceDocs is a separate flag that
        /// HasAnyPayablesReports does not read.
        /// </summary>
        public bool ARRRTranInvoiceDocs
        {
            get
            {
                return _aRRRTranInvoiceDocs;
            }
            set
            {
                _aRRRTranInvoiceDocs = value;
                OnPropertyChanged("ARRRTranInvoiceDocs");
            }
        }
        private bool _aRRRTranCashUp { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranCashUp
        {
            get
            {
                return _aRRRTranCashUp;
            }
            set
            {
                _aRRRTranCashUp = value;
                OnPropertyChanged("ARRRTranCashUp");
            }
        }
        private bool _aRRRTranPendingSalesOrders { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports. WROrdersPendingSalesOrders is a separate flag in
        /// the warehouse-report group.
        /// </summary>
        public bool ARRRTranPendingSalesOrders
        {
            get
            {
                return _aRRRTranPendingSalesOrders;
            }
            set
            {
                _aRRRTranPendingSalesOrders = value;
                OnPropertyChanged("ARRRTranPendingSalesOrders");
            }
        }
        private bool _aRRRTranClosedSalesOrders { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranClosedSalesOrders
        {
            get
            {
                return _aRRRTranClosedSalesOrders;
            }
            set
            {
                _aRRRTranClosedSalesOrders = value;
                OnPropertyChanged("ARRRTranClosedSalesOrders");
            }
        }
        private bool _aRRRTranCredits { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranCredits
        {
            get
            {
                return _aRRRTranCredits;
            }
            set
            {
                _aRRRTranCredits = value;
                OnPropertyChanged("ARRRTranCredits");
            }
        }
        private bool _aRRRTranCustTran { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranCustTran
        {
            get
            {
                return _aRRRTranCustTran;
            }
            set
            {
                _aRRRTranCustTran = value;
                OnPropertyChanged("ARRRTranCustTran");
            }
        }
        private bool _aRRRTranOpenQuotes { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranOpenQuotes
        {
            get
            {
                return _aRRRTranOpenQuotes;
            }
            set
            {
                _aRRRTranOpenQuotes = value;
                OnPropertyChanged("ARRRTranOpenQuotes");
            }
        }
        private bool _aRRRLists { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports. Its list children are separate stores.
        /// </summary>
        public bool ARRRLists
        {
            get
            {
                return _aRRRLists;
            }
            set
            {
                _aRRRLists = value;
                OnPropertyChanged("ARRRLists");
            }
        }
        private bool _aRRRListsPricelist { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRListsPricelist
        {
            get
            {
                return _aRRRListsPricelist;
            }
            set
            {
                _aRRRListsPricelist = value;
                OnPropertyChanged("ARRRListsPricelist");
            }
        }
        private bool _aRRRListsCustomers { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRListsCustomers
        {
            get
            {
                return _aRRRListsCustomers;
            }
            set
            {
                _aRRRListsCustomers = value;
                OnPropertyChanged("ARRRListsCustomers");
            }
        }
        private bool _aRRRListsSalesPersons { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRListsSalesPersons
        {
            get
            {
                return _aRRRListsSalesPersons;
            }
            set
            {
                _aRRRListsSalesPersons = value;
                OnPropertyChanged("ARRRListsSalesPersons");
            }
        }
        private bool _aRRRListsContactsList { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports, after ARRRListsSalesPersons.
        /// </summary>
        public bool ARRRListsContactsList
        {
            get
            {
                return _aRRRListsContactsList;
            }
            set
            {
                _aRRRListsContactsList = value;
                OnPropertyChanged("ARRRListsContactsList");
            }
        }
        private bool _iR { get; set; }
        /// <summary>
        /// First check of HasAnyInventoryReports. Setting it does not change IRFin or other
        /// children.
        /// </summary>
        public bool IR
        {
            get
            {
                return _iR;
            }
            set
            {
                _iR = value;
                OnPropertyChanged("IR");
            }
        }
        private bool _iRFin { get; set; }
        /// <summary>
        /// Second check of HasAnyInventoryReports.
        /// </summary>
        public bool IRFin
        {
            get
            {
                return _iRFin;
            }
            set
            {
                _iRFin = value;
                OnPropertyChanged("IRFin");
            }
        }
        private bool _iRFinInvAged { get; set; }
        /// <summary>
        /// Third check of HasAnyInventoryReports.
        /// </summary>
        public bool IRFinInvAged
        {
            get
            {
                return _iRFinInvAged;
            }
            set
            {
                _iRFinInvAged = value;
                OnPropertyChanged("IRFinInvAged");
            }
        }
        private bool _iRFinInvValuation { get; set; }
        /// <summary>
        /// Fourth check of HasAnyInventoryReports.
        /// </summary>
        public bool IRFinInvValuation
        {
            get
            {
                return _iRFinInvValuation;
            }
            set
            {
                _iRFinInvValuation = value;
                OnPropertyChanged("IRFinInvValuation");
            }
        }
        private bool _iRFinLocSum { get; set; }
        /// <summary>
        /// Fifth check of HasAnyInventoryReports.
        /// </summary>
        public bool IRFinLocSum
        {
            get
            {
                return _iRFinLocSum;
            }
            set
            {
                _iRFinLocSum = value;
                OnPropertyChanged("IRFinLocSum");
            }
        }
        private bool _iRFinInvLoc { get; set; }
        /// <summary>
        /// Sixth check of HasAnyInventoryReports.
        /// </summary>
        public bool IRFinInvLoc
        {
            get
            {
                return _iRFinInvLoc;
            }
            set
            {
                _iRFinInvLoc = value;
                OnPropertyChanged("IRFinInvLoc");
            }
        }
        private bool _iRFinInvBin { get; set; }
        /// <summary>
        /// HasAnyInventoryReports goes from IRFinInvLoc straight to IRFinQuantity and does not read
        /// this flag. No other aggregate reads it either.
        /// </summary>
        public bool IRFinInvBin
        {
            get
            {
                return _iRFinInvBin;
            }
            set
            {
                _iRFinInvBin = value;
                OnPropertyChanged("IRFinInvBin");
            }
        }
        private bool _iRFinQuantity { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRFinQuantity
        {
            get
            {
                return _iRFinQuantity;
            }
            set
            {
                _iRFinQuantity = value;
                OnPropertyChanged("IRFinQuantity");
            }
        }
        private bool _iRFinQuantityLoc { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports after IRFinQuantity.
        /// </summary>
        public bool IRFinQuantityLoc
        {
            get
            {
                return _iRFinQuantityLoc;
            }
            set
            {
                _iRFinQuantityLoc = value;
                OnPropertyChanged("IRFinQuantityLoc");
            }
        }
        private bool _iRFinInvSalesTargets { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports. IRFinInvPurchaseTargets is a separate flag that it
        /// does not read.
        /// </summary>
        public bool IRFinInvSalesTargets
        {
            get
            {
                return _iRFinInvSalesTargets;
            }
            set
            {
                _iRFinInvSalesTargets = value;
                OnPropertyChanged("IRFinInvSalesTargets");
            }
        }
        private bool _iRTran { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports, after IRFinInvCostAnalysis.
        /// </summary>
        public bool IRTran
        {
            get
            {
                return _iRTran;
            }
            set
            {
                _iRTran = value;
                OnPropertyChanged("IRTran");
            }
        }
        private bool _iRTranInvSales { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranInvSales
        {
            get
            {
                return _iRTranInvSales;
            }
            set
            {
                _iRTranInvSales = value;
                OnPropertyChanged("IRTranInvSales");
            }
        }
        private bool _iRTranInvTran { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranInvTran
        {
            get
            {
                return _iRTranInvTran;
            }
            set
            {
                _iRTranInvTran = value;
                OnPropertyChanged("IRTranInvTran");
            }
        }
        private bool _iRTranInvLedger { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports. IRTranInvLedgerLoc is separate and is tested next.
        /// </summary>
        public bool IRTranInvLedger
        {
            get
            {
                return _iRTranInvLedger;
            }
            set
            {
                _iRTranInvLedger = value;
                OnPropertyChanged("IRTranInvLedger");
            }
        }
        private bool _iRTranInvLedgerLoc { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranInvLedgerLoc
        {
            get
            {
                return _iRTranInvLedgerLoc;
            }
            set
            {
                _iRTranInvLedgerLoc = value;
                OnPropertyChanged("IRTranInvLedgerLoc");
            }
        }
        private bool _iRTranNegInvCorrections { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranNegInvCorrections
        {
            get
            {
                return _iRTranNegInvCorrections;
            }
            set
            {
                _iRTranNegInvCorrections = value;
                OnPropertyChanged("IRTranNegInvCorrections");
            }
        }
        private bool _iRTranPricelistChangeLog { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranPricelistChangeLog
        {
            get
            {
                return _iRTranPricelistChangeLog;
            }
            set
            {
                _iRTranPricelistChangeLog = value;
                OnPropertyChanged("IRTranPricelistChangeLog");
            }
        }
        private bool _iRTranSegInvMovement { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranSegInvMovement
        {
            get
            {
                return _iRTranSegInvMovement;
            }
            set
            {
                _iRTranSegInvMovement = value;
                OnPropertyChanged("IRTranSegInvMovement");
            }
        }
        private bool _iRTranSegInvSales { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranSegInvSales
        {
            get
            {
                return _iRTranSegInvSales;
            }
            set
            {
                _iRTranSegInvSales = value;
                OnPropertyChanged("IRTranSegInvSales");
            }
        }
        private bool _iRTranSerializedItemTracking { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRTranSerializedItemTracking
        {
            get
            {
                return _iRTranSerializedItemTracking;
            }
            set
            {
                _iRTranSerializedItemTracking = value;
                OnPropertyChanged("IRTranSerializedItemTracking");
            }
        }
        private bool _iRLists { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports. It does not set IRListsPricing or the other list
        /// flags.
        /// </summary>
        public bool IRLists
        {
            get
            {
                return _iRLists;
            }
            set
            {
                _iRLists = value;
                OnPropertyChanged("IRLists");
            }
        }
        private bool _iRListsPricing { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRListsPricing
        {
            get
            {
                return _iRListsPricing;
            }
            set
            {
                _iRListsPricing = value;
                OnPropertyChanged("IRListsPricing");
            }
        }
        private bool _iRListsInventory { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRListsInventory
        {
            get
            {
                return _iRListsInventory;
            }
            set
            {
                _iRListsInventory = value;
                OnPropertyChanged("IRListsInventory");
            }
        }
        private bool _iRListsStockCountSheets { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRListsStockCountSheets
        {
            get
            {
                return _iRListsStockCountSheets;
            }
            set
            {
                _iRListsStockCountSheets = value;
                OnPropertyChanged("IRListsStockCountSheets");
            }
        }
        private bool _iRListsAdjustments { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports. A true value here alone makes that getter return
        /// true.
        /// </summary>
        public bool IRListsAdjustments
        {
            get
            {
                return _iRListsAdjustments;
            }
            set
            {
                _iRListsAdjustments = value;
                OnPropertyChanged("IRListsAdjustments");
            }
        }
        private bool _wR { get; set; }
        /// <summary>
        /// First check of HasAnyWarehouseReports.
        /// </summary>
        public bool WR
        {
            get
            {
                return _wR;
            }
            set
            {
                _wR = value;
                OnPropertyChanged("WR");
            }
        }
        private bool _wROrders { get; set; }
        /// <summary>
        /// Second check of HasAnyWarehouseReports.
        /// </summary>
        public bool WROrders
        {
            get
            {
                return _wROrders;
            }
            set
            {
                _wROrders = value;
                OnPropertyChanged("WROrders");
            }
        }
        private bool _wROrdersPendingPurchaseOrders { get; set; }
        /// <summary>
        /// Third check of HasAnyWarehouseReports. APPRTranPendingPurchaseOrders is a separate flag
        /// in the payables-report group.
        /// </summary>
        public bool WROrdersPendingPurchaseOrders
        {
            get
            {
                return _wROrdersPendingPurchaseOrders;
            }
            set
            {
                _wROrdersPendingPurchaseOrders = value;
                OnPropertyChanged("WROrdersPendingPurchaseOrders");
            }
        }
        private bool _wROrdersPendingSalesOrders { get; set; }
        /// <summary>
        /// Fourth check of HasAnyWarehouseReports; WRShipmentReport is the fifth and last.
        /// </summary>
        public bool WROrdersPendingSalesOrders
        {
            get
            {
                return _wROrdersPendingSalesOrders;
            }
            set
            {
                _wROrdersPendingSalesOrders = value;
                OnPropertyChanged("WROrdersPendingSalesOrders");
            }
        }
        private bool _pOSR { get; set; }
        /// <summary>
        /// First check of HasAnyPOSReports.
        /// </summary>
        public bool POSR
        {
            get
            {
                return _pOSR;
            }
            set
            {
                _pOSR = value;
                OnPropertyChanged("POSR");
            }
        }
        private bool _pOSDrawers { get; set; }
        /// <summary>
        /// Read by no aggregate. POSRListsCashDrawers is the flag that HasAnyPOSReports reads.
        /// </summary>
        public bool POSDrawers
        {
            get
            {
                return _pOSDrawers;
            }
            set
            {
                _pOSDrawers = value;
                OnPropertyChanged("POSDrawers");
            }
        }
        private bool _pOSRFin { get; set; }
        /// <summary>
        /// Second check of HasAnyPOSReports.
        /// </summary>
        public bool POSRFin
        {
            get
            {
                return _pOSRFin;
            }
            set
            {
                _pOSRFin = value;
                OnPropertyChanged("POSRFin");
            }
        }
        private bool _pOSRFinDrawerClosing { get; set; }
        /// <summary>
        /// Third check of HasAnyPOSReports.
        /// </summary>
        public bool POSRFinDrawerClosing
        {
            get
            {
                return _pOSRFinDrawerClosing;
            }
            set
            {
                _pOSRFinDrawerClosing = value;
                OnPropertyChanged("POSRFinDrawerClosing");
            }
        }
        private bool _pOSRFinCashierVariance { get; set; }
        /// <summary>
        /// Fourth check of HasAnyPOSReports.
        /// </summary>
        public bool POSRFinCashierVariance
        {
            get
            {
                return _pOSRFinCashierVariance;
            }
            set
            {
                _pOSRFinCashierVariance = value;
                OnPropertyChanged("POSRFinCashierVariance");
            }
        }
        private bool _pOSRLists { get; set; }
        /// <summary>
        /// Fifth check of HasAnyPOSReports.
        /// </summary>
        public bool POSRLists
        {
            get
            {
                return _pOSRLists;
            }
            set
            {
                _pOSRLists = value;
                OnPropertyChanged("POSRLists");
            }
        }
        private bool _pOSRListsCashDrawers { get; set; }
        /// <summary>
        /// Last check of HasAnyPOSReports.
        /// </summary>
        public bool POSRListsCashDrawers
        {
            get
            {
                return _pOSRListsCashDrawers;
            }
            set
            {
                _pOSRListsCashDrawers = value;
                OnPropertyChanged("POSRListsCashDrawers");
            }
        }
        private bool _bR { get; set; }
        /// <summary>
        /// First check of HasAnyBusinessReports. It does not set BRProj or BRAdmin.
        /// </summary>
        public bool BR
        {
            get
            {
                return _bR;
            }
            set
            {
                _bR = value;
                OnPropertyChanged("BR");
            }
        }
        private bool _bRProj { get; set; }
        /// <summary>
        /// Second check of HasAnyBusinessReports.
        /// </summary>
        public bool BRProj
        {
            get
            {
                return _bRProj;
            }
            set
            {
                _bRProj = value;
                OnPropertyChanged("BRProj");
            }
        }
        private bool _bRProjTender { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports.
        /// </summary>
        public bool BRProjTender
        {
            get
            {
                return _bRProjTender;
            }
            set
            {
                _bRProjTender = value;
                OnPropertyChanged("BRProjTender");
            }
        }
        private bool _bRProjAlloc { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports.
        /// </summary>
        public bool BRProjAlloc
        {
            get
            {
                return _bRProjAlloc;
            }
            set
            {
                _bRProjAlloc = value;
                OnPropertyChanged("BRProjAlloc");
            }
        }
        private bool _bRProjMissingAllow { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports.
        /// </summary>
        public bool BRProjMissingAllow
        {
            get
            {
                return _bRProjMissingAllow;
            }
            set
            {
                _bRProjMissingAllow = value;
                OnPropertyChanged("BRProjMissingAllow");
            }
        }
        private bool _bRProjSalesMatrix { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports.
        /// </summary>
        public bool BRProjSalesMatrix
        {
            get
            {
                return _bRProjSalesMatrix;
            }
            set
            {
                _bRProjSalesMatrix = value;
                OnPropertyChanged("BRProjSalesMatrix");
            }
        }
        private bool _bRProjPurchMatrix { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports.
        /// </summary>
        public bool BRProjPurchMatrix
        {
            get
            {
                return _bRProjPurchMatrix;
            }
            set
            {
                _bRProjPurchMatrix = value;
                OnPropertyChanged("BRProjPurchMatrix");
            }
        }
        private bool _bRProjCombinedMatrix { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports. It does not combine BRProjSalesMatrix and
        /// BRProjPurchMatrix; it is a third independent store.
        /// </summary>
        public bool BRProjCombinedMatrix
        {
            get
            {
                return _bRProjCombinedMatrix;
            }
            set
            {
                _bRProjCombinedMatrix = value;
                OnPropertyChanged("BRProjCombinedMatrix");
            }
        }
        private bool _bRProjActvsBudget { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports; BRProjClaimStatement, declared later, is tested next.
        /// </summary>
        public bool BRProjActvsBudget
        {
            get
            {
                return _bRProjActvsBudget;
            }
            set
            {
                _bRProjActvsBudget = value;
                OnPropertyChanged("BRProjActvsBudget");
            }
        }
        private bool _bRAdmin { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports.
        /// </summary>
        public bool BRAdmin
        {
            get
            {
                return _bRAdmin;
            }
            set
            {
                _bRAdmin = value;
                OnPropertyChanged("BRAdmin");
            }
        }
        private bool _bRAdminHistory { get; set; }
        /// <summary>
        /// Last check of HasAnyBusinessReports. BRProjResources, BRProjFinInfo, BRProjChecklist and
        /// BRProjCashFlow are declared later and are not part of that chain.
        /// </summary>
        public bool BRAdminHistory
        {
            get
            {
                return _bRAdminHistory;
            }
            set
            {
                _bRAdminHistory = value;
                OnPropertyChanged("BRAdminHistory");
            }
        }
        private bool _sMSRLog { get; set; }
        /// <summary>
        /// Second and last check of HasAnySMSReports.
        /// </summary>
        public bool SMSRLog
        {
            get
            {
                return _sMSRLog;
            }
            set
            {
                _sMSRLog = value;
                OnPropertyChanged("SMSRLog");
            }
        }
        private bool _gLJournalReports { get; set; }
        /// <summary>
        /// HasAnyGLLedgerReports does not read this flag. No aggregate in this class does.
        /// </summary>
        public bool GLJournalReports
        {
            get
            {
                return _gLJournalReports;
            }
            set
            {
                _gLJournalReports = value;
                OnPropertyChanged("GLJournalReports");
            }
        }
        private bool _gLTransactionReports { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool GLTransactionReports
        {
            get
            {
                return _gLTransactionReports;
            }
            set
            {
                _gLTransactionReports = value;
                OnPropertyChanged("GLTransactionReports");
            }
        }
        private bool _gLZRAVatTrans { get; set; }
        /// <summary>
        /// Last check of HasAnyGLLedgerReports, even though its name does not carry the GLLR part.
        /// </summary>
        public bool GLZRAVatTrans
        {
            get
            {
                return _gLZRAVatTrans;
            }
            set
            {
                _gLZRAVatTrans = value;
                OnPropertyChanged("GLZRAVatTrans");
            }
        }
        private bool _aPPaymentsReports { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports after APPRListsContacts.
        /// </summary>
        public bool APPaymentsReports
        {
            get
            {
                return _aPPaymentsReports;
            }
            set
            {
                _aPPaymentsReports = value;
                OnPropertyChanged("APPaymentsReports");
            }
        }
        private bool _aPTransactionsReports { get; set; }
        /// <summary>
        /// No aggregate reads this flag.
        /// </summary>
        public bool APTransactionsReports
        {
            get
            {
                return _aPTransactionsReports;
            }
            set
            {
                _aPTransactionsReports = value;
                OnPropertyChanged("APTransactionsReports");
            }
        }
        private bool _aRReceiptsReports { get; set; }
        /// <summary>
        /// No aggregate reads this flag; HasAnyReceivablesReports does not include it.
        /// </summary>
        public bool ARReceiptsReports
        {
            get
            {
                return _aRReceiptsReports;
            }
            set
            {
                _aRReceiptsReports = value;
                OnPropertyChanged("ARReceiptsReports");
            }
        }
        private bool _aRTransactionsReports { get; set; }
        /// <summary>
        /// Read by no aggregate in this class.
        /// </summary>
        public bool ARTransactionsReports
        {
            get
            {
                return _aRTransactionsReports;
            }
            set
            {
                _aRTransactionsReports = value;
                OnPropertyChanged("ARTransactionsReports");
            }
        }
        private bool _iSalesReports { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool ISalesReports
        {
            get
            {
                return _iSalesReports;
            }
            set
            {
                _iSalesReports = value;
                OnPropertyChanged("ISalesReports");
            }
        }
        private bool _iTransactionsReports { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool ITransactionsReports
        {
            get
            {
                return _iTransactionsReports;
            }
            set
            {
                _iTransactionsReports = value;
                OnPropertyChanged("ITransactionsReports");
            }
        }
        private bool _sMSR { get; set; }
        /// <summary>
        /// First check of HasAnySMSReports.
        /// </summary>
        public bool SMSR
        {
            get
            {
                return _sMSR;
            }
            set
            {
                _sMSR = value;
                OnPropertyChanged("SMSR");
            }
        }
        private bool _fHQCanApprove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR even though the name has no AR prefix. FHQCreatePurchaseOrder comes
        /// right after it in that chain.
        /// </summary>
        public bool FHQCanApprove
        {
            get
            {
                return _fHQCanApprove;
            }
            set
            {
                _fHQCanApprove = value;
                OnPropertyChanged("FHQCanApprove");
            }
        }
        private bool _fHQCreatePurchaseOrder { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. ARFHQAdjAllowed is a separate flag further along the chain.
        /// </summary>
        public bool FHQCreatePurchaseOrder
        {
            get
            {
                return _fHQCreatePurchaseOrder;
            }
            set
            {
                _fHQCreatePurchaseOrder = value;
                OnPropertyChanged("FHQCreatePurchaseOrder");
            }
        }
        private bool _aRViewMarginPercentage { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WSViewMarginPercentage is the separate flag that HasAnyWS reads.
        /// </summary>
        public bool ARViewMarginPercentage
        {
            get
            {
                return _aRViewMarginPercentage;
            }
            set
            {
                _aRViewMarginPercentage = value;
                OnPropertyChanged("ARViewMarginPercentage");
            }
        }
        private bool _aPPendingPayApprovals { get; set; }
        /// <summary>
        /// Read by no aggregate. APPaymentApprovals is the flag that HasAnyAP reads.
        /// </summary>
        public bool APPendingPayApprovals
        {
            get
            {
                return _aPPendingPayApprovals;
            }
            set
            {
                _aPPendingPayApprovals = value;
                OnPropertyChanged("APPendingPayApprovals");
            }
        }
        private bool _gLLRTranCashBook { get; set; }
        /// <summary>
        /// Declared here, but HasAnyGLLedgerReports tests it between GLLRTranEntryType and
        /// GLLRTranTax. The order of declarations has no effect on the order of checks.
        /// </summary>
        public bool GLLRTranCashBook
        {
            get
            {
                return _gLLRTranCashBook;
            }
            set
            {
                _gLLRTranCashBook = value;
                OnPropertyChanged("GLLRTranCashBook");
            }
        }
        private bool _aPPRTranVendAccrual { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports. ARRRTranCustAccrual is the separate receivables
        /// counterpart.
        /// </summary>
        public bool APPRTranVendAccrual
        {
            get
            {
                return _aPPRTranVendAccrual;
            }
            set
            {
                _aPPRTranVendAccrual = value;
                OnPropertyChanged("APPRTranVendAccrual");
            }
        }
        private bool _iRListsItemWhereUsed { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports. MFRItemWhereUsed is a separate flag in the
        /// manufacturing-report group.
        /// </summary>
        public bool IRListsItemWhereUsed
        {
            get
            {
                return _iRListsItemWhereUsed;
            }
            set
            {
                _iRListsItemWhereUsed = value;
                OnPropertyChanged("IRListsItemWhereUsed");
            }
        }
        private bool _iRTranBillOfMaterials { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports. MFRBillOfMaterial has its own store.
        /// </summary>
        public bool IRTranBillOfMaterials
        {
            get
            {
                return _iRTranBillOfMaterials;
            }
            set
            {
                _iRTranBillOfMaterials = value;
                OnPropertyChanged("IRTranBillOfMaterials");
            }
        }
        private bool _aPBulkRFQ { get; set; }
        /// <summary>
        /// Counted by HasAnyAP. APBulkRFQRemove and APPRTranBulkRFQ are separate flags.
        /// </summary>
        public bool APBulkRFQ
        {
            get
            {
                return _aPBulkRFQ;
            }
            set
            {
                _aPBulkRFQ = value;
                OnPropertyChanged("APBulkRFQ");
            }
        }
        private bool _invProdSchedule { get; set; }
        /// <summary>
        /// Counted by HasAnyInv. IRListsProductionSchedule and MFProductionSchedule are independent
        /// flags in other groups.
        /// </summary>
        public bool InvProdSchedule
        {
            get
            {
                return _invProdSchedule;
            }
            set
            {
                _invProdSchedule = value;
                OnPropertyChanged("InvProdSchedule");
            }
        }
        private bool _iRListsProductionSchedule { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports.
        /// </summary>
        public bool IRListsProductionSchedule
        {
            get
            {
                return _iRListsProductionSchedule;
            }
            set
            {
                _iRListsProductionSchedule = value;
                OnPropertyChanged("IRListsProductionSchedule");
            }
        }
        private bool _aPPRTranBulkRFQ { get; set; }
        /// <summary>
        /// Counted by HasAnyPayablesReports, after APPRTranVendAccrual.
        /// </summary>
        public bool APPRTranBulkRFQ
        {
            get
            {
                return _aPPRTranBulkRFQ;
            }
            set
            {
                _aPPRTranBulkRFQ = value;
                OnPropertyChanged("APPRTranBulkRFQ");
            }
        }
        private bool _recReceiptsReversal { get; set; }
        /// <summary>
        /// Counted by HasAnyAR as its sixth check. Setting it does not change RecReceipts.
        /// </summary>
        public bool RecReceiptsReversal
        {
            get
            {
                return _recReceiptsReversal;
            }
            set
            {
                _recReceiptsReversal = value;
                OnPropertyChanged("RecReceiptsReversal");
            }
        }
        private bool _aRRRTranSalesSummary { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports, right after ARRRTranCustSales.
        /// </summary>
        public bool ARRRTranSalesSummary
        {
            get
            {
                return _aRRRTranSalesSummary;
            }
            set
            {
                _aRRRTranSalesSummary = value;
                OnPropertyChanged("ARRRTranSalesSummary");
            }
        }
        private bool _dashMain { get; set; }
        /// <summary>
        /// First check of HasAnyDashboards.
        /// </summary>
        public bool DashMain
        {
            get
            {
                return _dashMain;
            }
            set
            {
                _dashMain = value;
                OnPropertyChanged("DashMain");
            }
        }
        private bool _dashBusiness { get; set; }
        /// <summary>
        /// Counted by HasAnyDashboards after DashWarehouse.
        /// </summary>
        public bool DashBusiness
        {
            get
            {
                return _dashBusiness;
            }
            set
            {
                _dashBusiness = value;
                OnPropertyChanged("DashBusiness");
            }
        }
        private bool _dashAR { get; set; }
        /// <summary>
        /// Third check of HasAnyDashboards, after DashAP.
        /// </summary>
        public bool DashAR
        {
            get
            {
                return _dashAR;
            }
            set
            {
                _dashAR = value;
                OnPropertyChanged("DashAR");
            }
        }
        private bool _dashCRM { get; set; }
        /// <summary>
        /// Counted by HasAnyDashboards. It is unrelated to CRMDashboard, which no aggregate reads.
        /// </summary>
        public bool DashCRM
        {
            get
            {
                return _dashCRM;
            }
            set
            {
                _dashCRM = value;
                OnPropertyChanged("DashCRM");
            }
        }
        /// <summary>
        /// The backing name carries an "is" prefix that the property lacks. The notification
        /// literal follows the property name, not the backing name, and this is the form a rename
        /// must keep.
        /// </summary>
        private bool _isCRMMyActivities { get; set; }
        /// <summary>
        /// None of the CRM… flags from here to CRMReports is read by HasAnyCRMReport. That getter
        /// reads only CRMTaskListing, CRMOverdueTask, CRMStatusGroups and CRMProductivity.
        /// </summary>
        public bool CRMMyActivities
        {
            get
            {
                return _isCRMMyActivities;
            }
            set
            {
                _isCRMMyActivities = value;
                OnPropertyChanged("CRMMyActivities");
            }
        }
        private bool _isCRMMyActions { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool CRMMyActions
        {
            get
            {
                return _isCRMMyActions;
            }
            set
            {
                _isCRMMyActions = value;
                OnPropertyChanged("CRMMyActions");
            }
        }
        private bool _isCRMUnassignedActivities { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool CRMUnassignedActivities
        {
            get
            {
                return _isCRMUnassignedActivities;
            }
            set
            {
                _isCRMUnassignedActivities = value;
                OnPropertyChanged("CRMUnassignedActivities");
            }
        }
        private bool _isCRMNotifications { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool CRMNotifications
        {
            get
            {
                return _isCRMNotifications;
            }
            set
            {
                _isCRMNotifications = value;
                OnPropertyChanged("CRMNotifications");
            }
        }
        private bool _isCRMAllActivities { get; set; }
        /// <summary>
        /// Read by no aggregate; it is a separate store from CRMMyActivities.
        /// </summary>
        public bool CRMAllActivities
        {
            get
            {
                return _isCRMAllActivities;
            }
            set
            {
                _isCRMAllActivities = value;
                OnPropertyChanged("CRMAllActivities");
            }
        }
        private bool _isCRMAllActions { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool CRMAllActions
        {
            get
            {
                return _isCRMAllActions;
            }
            set
            {
                _isCRMAllActions = value;
                OnPropertyChanged("CRMAllActions");
            }
        }
        private bool _isCRMDashboard { get; set; }
        /// <summary>
        /// Read by no aggregate; DashCRM is the flag that HasAnyDashboards reads.
        /// </summary>
        public bool CRMDashboard
        {
            get
            {
                return _isCRMDashboard;
            }
            set
            {
                _isCRMDashboard = value;
                OnPropertyChanged("CRMDashboard");
            }
        }
        private bool _isCRMReports { get; set; }
        /// <summary>
        /// HasAnyCRMReport does not read this flag; that getter checks the four flags declared near
        /// the end of the class.
        /// </summary>
        public bool CRMReports
        {
            get
            {
                return _isCRMReports;
            }
            set
            {
                _isCRMReports = value;
                OnPropertyChanged("CRMReports");
            }
        }
        private bool _aRChangeCustOnSO { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. ARChangeCustOnLB and ARChangeCustOnSQ are separate flags that come
        /// after it in the chain.
        /// </summary>
        public bool ARChangeCustOnSO
        {
            get
            {
                return _aRChangeCustOnSO;
            }
            set
            {
                _aRChangeCustOnSO = value;
                OnPropertyChanged("ARChangeCustOnSO");
            }
        }
        private bool _aRChangeCustOnSQ { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, after ARChangeCustOnLB.
        /// </summary>
        public bool ARChangeCustOnSQ
        {
            get
            {
                return _aRChangeCustOnSQ;
            }
            set
            {
                _aRChangeCustOnSQ = value;
                OnPropertyChanged("ARChangeCustOnSQ");
            }
        }
        private bool _aPOrdersRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAP. It is separate from APOrders, so holding this flag without APOrders
        /// is possible.
        /// </summary>
        public bool APOrdersRemove
        {
            get
            {
                return _aPOrdersRemove;
            }
            set
            {
                _aPOrdersRemove = value;
                OnPropertyChanged("APOrdersRemove");
            }
        }
        private bool _aPReqRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAP.
        /// </summary>
        public bool APReqRemove
        {
            get
            {
                return _aPReqRemove;
            }
            set
            {
                _aPReqRemove = value;
                OnPropertyChanged("APReqRemove");
            }
        }
        private bool _aROrdersRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, after ARChangeCustOnSQ.
        /// </summary>
        public bool AROrdersRemove
        {
            get
            {
                return _aROrdersRemove;
            }
            set
            {
                _aROrdersRemove = value;
                OnPropertyChanged("AROrdersRemove");
            }
        }
        private bool _aRQuotesRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, after ARLaybyRemove.
        /// </summary>
        public bool ARQuotesRemove
        {
            get
            {
                return _aRQuotesRemove;
            }
            set
            {
                _aRQuotesRemove = value;
                OnPropertyChanged("ARQuotesRemove");
            }
        }
        private bool _aRCreditRequestsRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WSCreditRequestsRemove is a separate flag that HasAnyWS does not
        /// read.
        /// </summary>
        public bool ARCreditRequestsRemove
        {
            get
            {
                return _aRCreditRequestsRemove;
            }
            set
            {
                _aRCreditRequestsRemove = value;
                OnPropertyChanged("ARCreditRequestsRemove");
            }
        }
        private bool _aPBlockTax { get; set; }
        /// <summary>
        /// Counted by HasAnyAP after APBlockDiscount.
        /// </summary>
        public bool APBlockTax
        {
            get
            {
                return _aPBlockTax;
            }
            set
            {
                _aPBlockTax = value;
                OnPropertyChanged("APBlockTax");
            }
        }
        private bool _aRBlockTax { get; set; }
        /// <summary>
        /// Counted by HasAnyAR after ARBlockDiscount.
        /// </summary>
        public bool ARBlockTax
        {
            get
            {
                return _aRBlockTax;
            }
            set
            {
                _aRBlockTax = value;
                OnPropertyChanged("ARBlockTax");
            }
        }
        private bool _aPBulkRFQRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAP, after APReqRemove.
        /// </summary>
        public bool APBulkRFQRemove
        {
            get
            {
                return _aPBulkRFQRemove;
            }
            set
            {
                _aPBulkRFQRemove = value;
                OnPropertyChanged("APBulkRFQRemove");
            }
        }
        private bool _aRQuSysRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARQuSysRemove
        {
            get
            {
                return _aRQuSysRemove;
            }
            set
            {
                _aRQuSysRemove = value;
                OnPropertyChanged("ARQuSysRemove");
            }
        }
        private bool _wHStPickRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyWarehouse, which reads it after the second WHStPick check.
        /// </summary>
        public bool WHStPickRemove
        {
            get
            {
                return _wHStPickRemove;
            }
            set
            {
                _wHStPickRemove = value;
                OnPropertyChanged("WHStPickRemove");
            }
        }
        private bool _wHRecRemove { get; set; }
        /// <summary>
        /// Grouped with WHRec under HasAnyAP, not under HasAnyWarehouse.
        /// </summary>
        public bool WHRecRemove
        {
            get
            {
                return _wHRecRemove;
            }
            set
            {
                _wHRecRemove = value;
                OnPropertyChanged("WHRecRemove");
            }
        }
        private bool _wHShpRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyWarehouse.
        /// </summary>
        public bool WHShpRemove
        {
            get
            {
                return _wHShpRemove;
            }
            set
            {
                _wHShpRemove = value;
                OnPropertyChanged("WHShpRemove");
            }
        }
        private bool _wHContRemove { get; set; }
        /// <summary>
        /// Last check of HasAnyWarehouse.
        /// </summary>
        public bool WHContRemove
        {
            get
            {
                return _wHContRemove;
            }
            set
            {
                _wHContRemove = value;
                OnPropertyChanged("WHContRemove");
            }
        }
        private bool _aRMatrixType { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. The edit and remove flags that follow are independent, so each must
        /// be set separately.
        /// </summary>
        public bool ARMatrixType
        {
            get
            {
                return _aRMatrixType;
            }
            set
            {
                _aRMatrixType = value;
                OnPropertyChanged("ARMatrixType");
            }
        }
        private bool _aRMatrixTypeEdit { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARMatrixTypeEdit
        {
            get
            {
                return _aRMatrixTypeEdit;
            }
            set
            {
                _aRMatrixTypeEdit = value;
                OnPropertyChanged("ARMatrixTypeEdit");
            }
        }
        private bool _aRMatrixTypeRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARMatrixTypeRemove
        {
            get
            {
                return _aRMatrixTypeRemove;
            }
            set
            {
                _aRMatrixTypeRemove = value;
                OnPropertyChanged("ARMatrixTypeRemove");
            }
        }
        private bool _iRTranInvEfficiency { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports after IRTranBillOfMaterials.
        /// </summary>
        public bool IRTranInvEfficiency
        {
            get
            {
                return _iRTranInvEfficiency;
            }
            set
            {
                _iRTranInvEfficiency = value;
                OnPropertyChanged("IRTranInvEfficiency");
            }
        }
        private bool _invLotNumExpiryDates { get; set; }
        /// <summary>
        /// Counted by HasAnyInv; its getter runs again later in the same chain when earlier flags
        /// are false.
        /// </summary>
        public bool InvLotNumExpiryDates
        {
            get
            {
                return _invLotNumExpiryDates;
            }
            set
            {
                _invLotNumExpiryDates = value;
                OnPropertyChanged("InvLotNumExpiryDates");
            }
        }
        private bool _aRRRTranMatrixTypeChangeLog { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranMatrixTypeChangeLog
        {
            get
            {
                return _aRRRTranMatrixTypeChangeLog;
            }
            set
            {
                _aRRRTranMatrixTypeChangeLog = value;
                OnPropertyChanged("ARRRTranMatrixTypeChangeLog");
            }
        }
        private bool _invBulkLabelPrinting { get; set; }
        /// <summary>
        /// Counted by HasAnyInv.
        /// </summary>
        public bool InvBulkLabelPrinting
        {
            get
            {
                return _invBulkLabelPrinting;
            }
            set
            {
                _invBulkLabelPrinting = value;
                OnPropertyChanged("InvBulkLabelPrinting");
            }
        }
        private bool _invVoucher { get; set; }
        /// <summary>
        /// Counted by HasAnyInv. ARVoucerReprint is an unrelated flag in the AR group.
        /// </summary>
        public bool InvVoucher
        {
            get
            {
                return _invVoucher;
            }
            set
            {
                _invVoucher = value;
                OnPropertyChanged("InvVoucher");
            }
        }
        private bool _invShowItemCost { get; set; }
        /// <summary>
        /// Counted by HasAnyInv.
        /// </summary>
        public bool InvShowItemCost
        {
            get
            {
                return _invShowItemCost;
            }
            set
            {
                _invShowItemCost = value;
                OnPropertyChanged("InvShowItemCost");
            }
        }
        private bool _invWebstoreSync { get; set; }
        /// <summary>
        /// Counted by HasAnyInv.
        /// </summary>
        public bool InvWebstoreSync
        {
            get
            {
                return _invWebstoreSync;
            }
            set
            {
                _invWebstoreSync = value;
                OnPropertyChanged("InvWebstoreSync");
            }
        }
        private string _salesName { get; set; }
        /// <summary>
        /// Text stored and announced but read by no member here; null until assigned.
        /// </summary>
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
        private int? _aRDept { get; set; }
        /// <summary>
        /// Nullable, so null means no value assigned and is distinct from 0. ARDepartment below is
        /// a separate string store, so setting one does not update the other.
        /// </summary>
        public int? ARDept
        {
            get
            {
                return _aRDept;
            }
            set
            {
                _aRDept = value;
                OnPropertyChanged("ARDept");
            }
        }
        private int? _aPDept { get; set; }
        /// <summary>
        /// Nullable int like ARDept. APDepartment holds text separately, and nothing here converts
        /// between them.
        /// </summary>
        public int? APDept
        {
            get
            {
                return _aPDept;
            }
            set
            {
                _aPDept = value;
                OnPropertyChanged("APDept");
            }
        }
        private bool _aRVoucerReprint { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. Any reference must keep the spelling exactly as declared, since the
        /// notification literal uses it too.
        /// </summary>
        public bool ARVoucerReprint
        {
            get
            {
                return _aRVoucerReprint;
            }
            set
            {
                _aRVoucerReprint = value;
                OnPropertyChanged("ARVoucerReprint");
            }
        }
        private bool _aRChangeDocInfo { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. APChangeDocInfo is its separate AP counterpart.
        /// </summary>
        public bool ARChangeDocInfo
        {
            get
            {
                return _aRChangeDocInfo;
            }
            set
            {
                _aRChangeDocInfo = value;
                OnPropertyChanged("ARChangeDocInfo");
            }
        }
        private bool _aPChangeDocInfo { get; set; }
        /// <summary>
        /// Counted by HasAnyAP.
        /// </summary>
        public bool APChangeDocInfo
        {
            get
            {
                return _aPChangeDocInfo;
            }
            set
            {
                _aPChangeDocInfo = value;
                OnPropertyChanged("APChangeDocInfo");
            }
        }
        private bool _fADepreciateAsset { get; set; }
        /// <summary>
        /// First check of HasAnyFixedAssets.
        /// </summary>
        public bool FADepreciateAsset
        {
            get
            {
                return _fADepreciateAsset;
            }
            set
            {
                _fADepreciateAsset = value;
                OnPropertyChanged("FADepreciateAsset");
            }
        }
        private bool _fAAssets { get; set; }
        /// <summary>
        /// Third check of HasAnyFixedAssets, after FAAssetsDisposal.
        /// </summary>
        public bool FAAssets
        {
            get
            {
                return _fAAssets;
            }
            set
            {
                _fAAssets = value;
                OnPropertyChanged("FAAssets");
            }
        }
        private bool _fAAssetTypes { get; set; }
        /// <summary>
        /// Fourth check of HasAnyFixedAssets.
        /// </summary>
        public bool FAAssetTypes
        {
            get
            {
                return _fAAssetTypes;
            }
            set
            {
                _fAAssetTypes = value;
                OnPropertyChanged("FAAssetTypes");
            }
        }
        private bool _fADepreciationMethods { get; set; }
        /// <summary>
        /// Fifth check of HasAnyFixedAssets.
        /// </summary>
        public bool FADepreciationMethods
        {
            get
            {
                return _fADepreciationMethods;
            }
            set
            {
                _fADepreciationMethods = value;
                OnPropertyChanged("FADepreciationMethods");
            }
        }
        private bool _fACostTypes { get; set; }
        /// <summary>
        /// Sixth check of HasAnyFixedAssets.
        /// </summary>
        public bool FACostTypes
        {
            get
            {
                return _fACostTypes;
            }
            set
            {
                _fACostTypes = value;
                OnPropertyChanged("FACostTypes");
            }
        }
        private bool _fADisposalMethods { get; set; }
        /// <summary>
        /// Last check of HasAnyFixedAssets. FARDisposals is a separate flag in the report group.
        /// </summary>
        public bool FADisposalMethods
        {
            get
            {
                return _fADisposalMethods;
            }
            set
            {
                _fADisposalMethods = value;
                OnPropertyChanged("FADisposalMethods");
            }
        }
        private bool _fAR { get; set; }
        /// <summary>
        /// First check of HasAnyFixedAssetsReports. It does not set FARSummary or any other FAR…
        /// flag.
        /// </summary>
        public bool FAR
        {
            get
            {
                return _fAR;
            }
            set
            {
                _fAR = value;
                OnPropertyChanged("FAR");
            }
        }
        private bool _fARSummary { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports, just before FARTran.
        /// </summary>
        public bool FARSummary
        {
            get
            {
                return _fARSummary;
            }
            set
            {
                _fARSummary = value;
                OnPropertyChanged("FARSummary");
            }
        }
        private bool _fARAssetListing { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARAssetListing
        {
            get
            {
                return _fARAssetListing;
            }
            set
            {
                _fARAssetListing = value;
                OnPropertyChanged("FARAssetListing");
            }
        }
        private bool _fARDisposals { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARDisposals
        {
            get
            {
                return _fARDisposals;
            }
            set
            {
                _fARDisposals = value;
                OnPropertyChanged("FARDisposals");
            }
        }
        private bool _fARDepreciationListing { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARDepreciationListing
        {
            get
            {
                return _fARDepreciationListing;
            }
            set
            {
                _fARDepreciationListing = value;
                OnPropertyChanged("FARDepreciationListing");
            }
        }
        private bool _fARAssetPurchases { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARAssetPurchases
        {
            get
            {
                return _fARAssetPurchases;
            }
            set
            {
                _fARAssetPurchases = value;
                OnPropertyChanged("FARAssetPurchases");
            }
        }
        private bool _fARAssetEfficiency { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARAssetEfficiency
        {
            get
            {
                return _fARAssetEfficiency;
            }
            set
            {
                _fARAssetEfficiency = value;
                OnPropertyChanged("FARAssetEfficiency");
            }
        }
        private bool _fARAssetClass { get; set; }
        /// <summary>
        /// Second check of HasAnyFixedAssetsReports, after FAR.
        /// </summary>
        public bool FARAssetClass
        {
            get
            {
                return _fARAssetClass;
            }
            set
            {
                _fARAssetClass = value;
                OnPropertyChanged("FARAssetClass");
            }
        }
        private bool _invDimensions { get; set; }
        /// <summary>
        /// Read by no aggregate; HasAnyInv does not include it.
        /// </summary>
        public bool InvDimensions
        {
            get
            {
                return _invDimensions;
            }
            set
            {
                _invDimensions = value;
                OnPropertyChanged("InvDimensions");
            }
        }
        private bool _invValueBasedPrice { get; set; }
        /// <summary>
        /// Counted by HasAnyInv. The edit and remove flags that follow are separate, so holding
        /// this one does not imply them.
        /// </summary>
        public bool InvValueBasedPrice
        {
            get
            {
                return _invValueBasedPrice;
            }
            set
            {
                _invValueBasedPrice = value;
                OnPropertyChanged("InvValueBasedPrice");
            }
        }
        private bool _invValueBasedPriceEdit { get; set; }
        /// <summary>
        /// Counted by HasAnyInv.
        /// </summary>
        public bool InvValueBasedPriceEdit
        {
            get
            {
                return _invValueBasedPriceEdit;
            }
            set
            {
                _invValueBasedPriceEdit = value;
                OnPropertyChanged("InvValueBasedPriceEdit");
            }
        }
        private bool _invValueBasedPriceRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyInv.
        /// </summary>
        public bool InvValueBasedPriceRemove
        {
            get
            {
                return _invValueBasedPriceRemove;
            }
            set
            {
                _invValueBasedPriceRemove = value;
                OnPropertyChanged("InvValueBasedPriceRemove");
            }
        }
        private bool _fARTran { get; set; }
        /// <summary>
        /// Last check of HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARTran
        {
            get
            {
                return _fARTran;
            }
            set
            {
                _fARTran = value;
                OnPropertyChanged("FARTran");
            }
        }
        private bool _fARLists { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARLists
        {
            get
            {
                return _fARLists;
            }
            set
            {
                _fARLists = value;
                OnPropertyChanged("FARLists");
            }
        }
        private bool _aRSOAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. ARLBAdjAllowed, declared near the end, is tested right after it.
        /// </summary>
        public bool ARSOAdjAllowed
        {
            get
            {
                return _aRSOAdjAllowed;
            }
            set
            {
                _aRSOAdjAllowed = value;
                OnPropertyChanged("ARSOAdjAllowed");
            }
        }
        private bool _aRSQAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARSQAdjAllowed
        {
            get
            {
                return _aRSQAdjAllowed;
            }
            set
            {
                _aRSQAdjAllowed = value;
                OnPropertyChanged("ARSQAdjAllowed");
            }
        }
        private bool _aRFHQAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARFHQAdjAllowed
        {
            get
            {
                return _aRFHQAdjAllowed;
            }
            set
            {
                _aRFHQAdjAllowed = value;
                OnPropertyChanged("ARFHQAdjAllowed");
            }
        }
        private bool _aRCNAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. ARCNChangesAllowed is a different flag.
        /// </summary>
        public bool ARCNAdjAllowed
        {
            get
            {
                return _aRCNAdjAllowed;
            }
            set
            {
                _aRCNAdjAllowed = value;
                OnPropertyChanged("ARCNAdjAllowed");
            }
        }
        private bool _aRCRAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARCRAdjAllowed
        {
            get
            {
                return _aRCRAdjAllowed;
            }
            set
            {
                _aRCRAdjAllowed = value;
                OnPropertyChanged("ARCRAdjAllowed");
            }
        }
        private bool _aRCreditNotes { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WSCreditNote is a separate flag in the HasAnyWS group.
        /// </summary>
        public bool ARCreditNotes
        {
            get
            {
                return _aRCreditNotes;
            }
            set
            {
                _aRCreditNotes = value;
                OnPropertyChanged("ARCreditNotes");
            }
        }
        private bool _aRChangeDept { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. It does not change ARDept or ARDepartment.
        /// </summary>
        public bool ARChangeDept
        {
            get
            {
                return _aRChangeDept;
            }
            set
            {
                _aRChangeDept = value;
                OnPropertyChanged("ARChangeDept");
            }
        }
        private bool _aPInvoiceAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAP.
        /// </summary>
        public bool APInvoiceAdjAllowed
        {
            get
            {
                return _aPInvoiceAdjAllowed;
            }
            set
            {
                _aPInvoiceAdjAllowed = value;
                OnPropertyChanged("APInvoiceAdjAllowed");
            }
        }
        private bool _aPPOAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAP.
        /// </summary>
        public bool APPOAdjAllowed
        {
            get
            {
                return _aPPOAdjAllowed;
            }
            set
            {
                _aPPOAdjAllowed = value;
                OnPropertyChanged("APPOAdjAllowed");
            }
        }
        private bool _aPPRAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyAP, not by HasAnyPayablesReports, despite the APPR part of its name.
        /// </summary>
        public bool APPRAdjAllowed
        {
            get
            {
                return _aPPRAdjAllowed;
            }
            set
            {
                _aPPRAdjAllowed = value;
                OnPropertyChanged("APPRAdjAllowed");
            }
        }
        private bool _aRChangeCenter { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WSChangeCenter is a separate flag.
        /// </summary>
        public bool ARChangeCenter
        {
            get
            {
                return _aRChangeCenter;
            }
            set
            {
                _aRChangeCenter = value;
                OnPropertyChanged("ARChangeCenter");
            }
        }
        private bool _pOSEnableEditDiscount { get; set; }
        /// <summary>
        /// This flag and the POS flags up to POSAuthoriseReturn are read by no aggregate; HasAnyPOS
        /// reads only its own six.
        /// </summary>
        public bool POSEnableEditDiscount
        {
            get
            {
                return _pOSEnableEditDiscount;
            }
            set
            {
                _pOSEnableEditDiscount = value;
                OnPropertyChanged("POSEnableEditDiscount");
            }
        }
        private bool _pOSRePrintLastInvoice { get; set; }
        /// <summary>
        /// Separate from POSReprintInvoiceFromHistory further down. Each has its own store.
        /// </summary>
        public bool POSRePrintLastInvoice
        {
            get
            {
                return _pOSRePrintLastInvoice;
            }
            set
            {
                _pOSRePrintLastInvoice = value;
                OnPropertyChanged("POSRePrintLastInvoice");
            }
        }
        private bool _pOSOrders { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSOrders
        {
            get
            {
                return _pOSOrders;
            }
            set
            {
                _pOSOrders = value;
                OnPropertyChanged("POSOrders");
            }
        }
        private bool _pOSQuotes { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSQuotes
        {
            get
            {
                return _pOSQuotes;
            }
            set
            {
                _pOSQuotes = value;
                OnPropertyChanged("POSQuotes");
            }
        }
        private bool _pOSConvertOrders { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSConvertOrders
        {
            get
            {
                return _pOSConvertOrders;
            }
            set
            {
                _pOSConvertOrders = value;
                OnPropertyChanged("POSConvertOrders");
            }
        }
        private bool _pOSConvertQuotes { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSConvertQuotes
        {
            get
            {
                return _pOSConvertQuotes;
            }
            set
            {
                _pOSConvertQuotes = value;
                OnPropertyChanged("POSConvertQuotes");
            }
        }
        private bool _pOSAuthPayByAccount { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSAuthPayByAccount
        {
            get
            {
                return _pOSAuthPayByAccount;
            }
            set
            {
                _pOSAuthPayByAccount = value;
                OnPropertyChanged("POSAuthPayByAccount");
            }
        }
        private bool _pOSAuthoriseRefunds { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSAuthoriseRefunds
        {
            get
            {
                return _pOSAuthoriseRefunds;
            }
            set
            {
                _pOSAuthoriseRefunds = value;
                OnPropertyChanged("POSAuthoriseRefunds");
            }
        }
        private bool _pOSAuthoriseReturn { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSAuthoriseReturn
        {
            get
            {
                return _pOSAuthoriseReturn;
            }
            set
            {
                _pOSAuthoriseReturn = value;
                OnPropertyChanged("POSAuthoriseReturn");
            }
        }
        private bool _aRCreditBlockSI { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. The SO and LB variants are separate flags.
        /// </summary>
        public bool ARCreditBlockSI
        {
            get
            {
                return _aRCreditBlockSI;
            }
            set
            {
                _aRCreditBlockSI = value;
                OnPropertyChanged("ARCreditBlockSI");
            }
        }
        private bool _aRCreditBlockSO { get; set; }
        /// <summary>
        /// Counted by HasAnyAR, directly before ARCreditBlockLB.
        /// </summary>
        public bool ARCreditBlockSO
        {
            get
            {
                return _aRCreditBlockSO;
            }
            set
            {
                _aRCreditBlockSO = value;
                OnPropertyChanged("ARCreditBlockSO");
            }
        }
        private bool _aRDeliveryAdvice { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. The remove and adjust-approval variants are independent stores.
        /// </summary>
        public bool ARDeliveryAdvice
        {
            get
            {
                return _aRDeliveryAdvice;
            }
            set
            {
                _aRDeliveryAdvice = value;
                OnPropertyChanged("ARDeliveryAdvice");
            }
        }
        private bool _aRDeliveryAdviceRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARDeliveryAdviceRemove
        {
            get
            {
                return _aRDeliveryAdviceRemove;
            }
            set
            {
                _aRDeliveryAdviceRemove = value;
                OnPropertyChanged("ARDeliveryAdviceRemove");
            }
        }
        private bool _invCanChangeSellingPrice { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool InvCanChangeSellingPrice
        {
            get
            {
                return _invCanChangeSellingPrice;
            }
            set
            {
                _invCanChangeSellingPrice = value;
                OnPropertyChanged("InvCanChangeSellingPrice");
            }
        }
        private bool _aRSalesPersonChangeApproval { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARSalesPersonChangeApproval
        {
            get
            {
                return _aRSalesPersonChangeApproval;
            }
            set
            {
                _aRSalesPersonChangeApproval = value;
                OnPropertyChanged("ARSalesPersonChangeApproval");
            }
        }
        private bool _iRFinInvCostAnalysis { get; set; }
        /// <summary>
        /// Counted by HasAnyInventoryReports, right before IRTran.
        /// </summary>
        public bool IRFinInvCostAnalysis
        {
            get
            {
                return _iRFinInvCostAnalysis;
            }
            set
            {
                _iRFinInvCostAnalysis = value;
                OnPropertyChanged("IRFinInvCostAnalysis");
            }
        }
        private bool _mFWorkOrders { get; set; }
        /// <summary>
        /// First check of HasAnyManufacturing. InvWorkOrder is a separate flag that HasAnyInv
        /// reads.
        /// </summary>
        public bool MFWorkOrders
        {
            get
            {
                return _mFWorkOrders;
            }
            set
            {
                _mFWorkOrders = value;
                OnPropertyChanged("MFWorkOrders");
            }
        }
        private bool _mFJobs { get; set; }
        /// <summary>
        /// Second check of HasAnyManufacturing.
        /// </summary>
        public bool MFJobs
        {
            get
            {
                return _mFJobs;
            }
            set
            {
                _mFJobs = value;
                OnPropertyChanged("MFJobs");
            }
        }
        private bool _mFJobAdjustApproval { get; set; }
        /// <summary>
        /// Third check of HasAnyManufacturing.
        /// </summary>
        public bool MFJobAdjustApproval
        {
            get
            {
                return _mFJobAdjustApproval;
            }
            set
            {
                _mFJobAdjustApproval = value;
                OnPropertyChanged("MFJobAdjustApproval");
            }
        }
        private bool _mFProductionSchedule { get; set; }
        /// <summary>
        /// Fourth check of HasAnyManufacturing.
        /// </summary>
        public bool MFProductionSchedule
        {
            get
            {
                return _mFProductionSchedule;
            }
            set
            {
                _mFProductionSchedule = value;
                OnPropertyChanged("MFProductionSchedule");
            }
        }
        private bool _mFPostWIP { get; set; }
        /// <summary>
        /// Fifth check of HasAnyManufacturing.
        /// </summary>
        public bool MFPostWIP
        {
            get
            {
                return _mFPostWIP;
            }
            set
            {
                _mFPostWIP = value;
                OnPropertyChanged("MFPostWIP");
            }
        }
        private bool _mFBillOfMaterial { get; set; }
        /// <summary>
        /// Sixth check of HasAnyManufacturing.
        /// </summary>
        public bool MFBillOfMaterial
        {
            get
            {
                return _mFBillOfMaterial;
            }
            set
            {
                _mFBillOfMaterial = value;
                OnPropertyChanged("MFBillOfMaterial");
            }
        }
        private bool _mFBOMAdjustApproval { get; set; }
        /// <summary>
        /// Seventh check of HasAnyManufacturing.
        /// </summary>
        public bool MFBOMAdjustApproval
        {
            get
            {
                return _mFBOMAdjustApproval;
            }
            set
            {
                _mFBOMAdjustApproval = value;
                OnPropertyChanged("MFBOMAdjustApproval");
            }
        }
        private bool _mFWorkCentres { get; set; }
        /// <summary>
        /// Eighth check of HasAnyManufacturing.
        /// </summary>
        public bool MFWorkCentres
        {
            get
            {
                return _mFWorkCentres;
            }
            set
            {
                _mFWorkCentres = value;
                OnPropertyChanged("MFWorkCentres");
            }
        }
        private bool _mFLabour { get; set; }
        /// <summary>
        /// Ninth check of HasAnyManufacturing.
        /// </summary>
        public bool MFLabour
        {
            get
            {
                return _mFLabour;
            }
            set
            {
                _mFLabour = value;
                OnPropertyChanged("MFLabour");
            }
        }
        private bool _mFMachinery { get; set; }
        /// <summary>
        /// Tenth check of HasAnyManufacturing.
        /// </summary>
        public bool MFMachinery
        {
            get
            {
                return _mFMachinery;
            }
            set
            {
                _mFMachinery = value;
                OnPropertyChanged("MFMachinery");
            }
        }
        private bool _mFTransferJobs { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturing, after MFMachinery.
        /// </summary>
        public bool MFTransferJobs
        {
            get
            {
                return _mFTransferJobs;
            }
            set
            {
                _mFTransferJobs = value;
                OnPropertyChanged("MFTransferJobs");
            }
        }
        private bool _mFR { get; set; }
        /// <summary>
        /// First check of HasAnyManufacturingReports. It does not set MFRTran or other children.
        /// </summary>
        public bool MFR
        {
            get
            {
                return _mFR;
            }
            set
            {
                _mFR = value;
                OnPropertyChanged("MFR");
            }
        }
        private bool _mFRTran { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRTran
        {
            get
            {
                return _mFRTran;
            }
            set
            {
                _mFRTran = value;
                OnPropertyChanged("MFRTran");
            }
        }
        private bool _mFRWorkInProgress { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports. WSWorkInProgress is a separate flag in the
        /// workshop-report group.
        /// </summary>
        public bool MFRWorkInProgress
        {
            get
            {
                return _mFRWorkInProgress;
            }
            set
            {
                _mFRWorkInProgress = value;
                OnPropertyChanged("MFRWorkInProgress");
            }
        }
        private bool _mFRProdVariance { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRProdVariance
        {
            get
            {
                return _mFRProdVariance;
            }
            set
            {
                _mFRProdVariance = value;
                OnPropertyChanged("MFRProdVariance");
            }
        }
        private bool _mFRManVariance { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRManVariance
        {
            get
            {
                return _mFRManVariance;
            }
            set
            {
                _mFRManVariance = value;
                OnPropertyChanged("MFRManVariance");
            }
        }
        private bool _mFRLists { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRLists
        {
            get
            {
                return _mFRLists;
            }
            set
            {
                _mFRLists = value;
                OnPropertyChanged("MFRLists");
            }
        }
        private bool _mFRBillOfMaterial { get; set; }
        /// <summary>
        /// Second check of HasAnyManufacturingReports.
        /// </summary>
        public bool MFRBillOfMaterial
        {
            get
            {
                return _mFRBillOfMaterial;
            }
            set
            {
                _mFRBillOfMaterial = value;
                OnPropertyChanged("MFRBillOfMaterial");
            }
        }
        private bool _mFRResource { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRResource
        {
            get
            {
                return _mFRResource;
            }
            set
            {
                _mFRResource = value;
                OnPropertyChanged("MFRResource");
            }
        }
        private bool _mFRItemWhereUsed { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRItemWhereUsed
        {
            get
            {
                return _mFRItemWhereUsed;
            }
            set
            {
                _mFRItemWhereUsed = value;
                OnPropertyChanged("MFRItemWhereUsed");
            }
        }
        private bool _mFRSerialLotOutOfSeq { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRSerialLotOutOfSeq
        {
            get
            {
                return _mFRSerialLotOutOfSeq;
            }
            set
            {
                _mFRSerialLotOutOfSeq = value;
                OnPropertyChanged("MFRSerialLotOutOfSeq");
            }
        }
        private bool _mFRMRP { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRMRP
        {
            get
            {
                return _mFRMRP;
            }
            set
            {
                _mFRMRP = value;
                OnPropertyChanged("MFRMRP");
            }
        }
        private bool _invWorkOrder { get; set; }
        /// <summary>
        /// Counted by HasAnyInv, after InvVoucher.
        /// </summary>
        public bool InvWorkOrder
        {
            get
            {
                return _invWorkOrder;
            }
            set
            {
                _invWorkOrder = value;
                OnPropertyChanged("InvWorkOrder");
            }
        }
        private bool _invIntReq { get; set; }
        /// <summary>
        /// Read by no aggregate. It is separate from IRListsInvIntReq.
        /// </summary>
        public bool InvIntReq
        {
            get
            {
                return _invIntReq;
            }
            set
            {
                _invIntReq = value;
                OnPropertyChanged("InvIntReq");
            }
        }
        private bool _invIssReq { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool InvIssReq
        {
            get
            {
                return _invIssReq;
            }
            set
            {
                _invIssReq = value;
                OnPropertyChanged("InvIssReq");
            }
        }
        private bool _aRRRTranCustAccrual { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRTranCustAccrual
        {
            get
            {
                return _aRRRTranCustAccrual;
            }
            set
            {
                _aRRRTranCustAccrual = value;
                OnPropertyChanged("ARRRTranCustAccrual");
            }
        }
        private bool _aRRRFinOrderStatement { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinOrderStatement
        {
            get
            {
                return _aRRRFinOrderStatement;
            }
            set
            {
                _aRRRFinOrderStatement = value;
                OnPropertyChanged("ARRRFinOrderStatement");
            }
        }
        private bool _iRListsInvIntReq { get; set; }
        /// <summary>
        /// Its own store, separate from InvIntReq; setting one leaves the other unchanged.
        /// </summary>
        public bool IRListsInvIntReq
        {
            get
            {
                return _iRListsInvIntReq;
            }
            set
            {
                _iRListsInvIntReq = value;
                OnPropertyChanged("IRListsInvIntReq");
            }
        }
        private bool _mFCloseJobs { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturing. MFOpenJobs is the next flag and is read by no aggregate.
        /// </summary>
        public bool MFCloseJobs
        {
            get
            {
                return _mFCloseJobs;
            }
            set
            {
                _mFCloseJobs = value;
                OnPropertyChanged("MFCloseJobs");
            }
        }
        private bool _mFOpenJobs { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MFOpenJobs
        {
            get
            {
                return _mFOpenJobs;
            }
            set
            {
                _mFOpenJobs = value;
                OnPropertyChanged("MFOpenJobs");
            }
        }
        private bool _fAAssetsDisposal { get; set; }
        /// <summary>
        /// Second check of HasAnyFixedAssets, tested before FAAssets.
        /// </summary>
        public bool FAAssetsDisposal
        {
            get
            {
                return _fAAssetsDisposal;
            }
            set
            {
                _fAAssetsDisposal = value;
                OnPropertyChanged("FAAssetsDisposal");
            }
        }
        private bool _fAAssetsLocations { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool FAAssetsLocations
        {
            get
            {
                return _fAAssetsLocations;
            }
            set
            {
                _fAAssetsLocations = value;
                OnPropertyChanged("FAAssetsLocations");
            }
        }
        private bool _fARAssetRegister { get; set; }
        /// <summary>
        /// Counted by HasAnyFixedAssetsReports.
        /// </summary>
        public bool FARAssetRegister
        {
            get
            {
                return _fARAssetRegister;
            }
            set
            {
                _fARAssetRegister = value;
                OnPropertyChanged("FARAssetRegister");
            }
        }
        private bool _dashAP { get; set; }
        /// <summary>
        /// Second check of HasAnyDashboards.
        /// </summary>
        public bool DashAP
        {
            get
            {
                return _dashAP;
            }
            set
            {
                _dashAP = value;
                OnPropertyChanged("DashAP");
            }
        }
        private bool _dashInventory { get; set; }
        /// <summary>
        /// Counted by HasAnyDashboards.
        /// </summary>
        public bool DashInventory
        {
            get
            {
                return _dashInventory;
            }
            set
            {
                _dashInventory = value;
                OnPropertyChanged("DashInventory");
            }
        }
        private bool _dashWarehouse { get; set; }
        /// <summary>
        /// Counted by HasAnyDashboards.
        /// </summary>
        public bool DashWarehouse
        {
            get
            {
                return _dashWarehouse;
            }
            set
            {
                _dashWarehouse = value;
                OnPropertyChanged("DashWarehouse");
            }
        }
        private bool _aPSetupPQApprovers { get; set; }
        /// <summary>
        /// Read by no aggregate. APSetupIRApprovers is a separate flag declared later.
        /// </summary>
        public bool APSetupPQApprovers
        {
            get
            {
                return _aPSetupPQApprovers;
            }
            set
            {
                _aPSetupPQApprovers = value;
                OnPropertyChanged("APSetupPQApprovers");
            }
        }
        private bool _approvePurchaseQuotes { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool ApprovePurchaseQuotes
        {
            get
            {
                return _approvePurchaseQuotes;
            }
            set
            {
                _approvePurchaseQuotes = value;
                OnPropertyChanged("ApprovePurchaseQuotes");
            }
        }
        private bool _approvePurchaseOrders { get; set; }
        /// <summary>
        /// Read by no aggregate. MobPhPOApproval is a separate store.
        /// </summary>
        public bool ApprovePurchaseOrders
        {
            get
            {
                return _approvePurchaseOrders;
            }
            set
            {
                _approvePurchaseOrders = value;
                OnPropertyChanged("ApprovePurchaseOrders");
            }
        }
        private bool _mFRWCTransfer { get; set; }
        /// <summary>
        /// Counted by HasAnyManufacturingReports.
        /// </summary>
        public bool MFRWCTransfer
        {
            get
            {
                return _mFRWCTransfer;
            }
            set
            {
                _mFRWCTransfer = value;
                OnPropertyChanged("MFRWCTransfer");
            }
        }
        private bool _invCatMarginApproval { get; set; }
        /// <summary>
        /// Fifth check of HasAnyInv.
        /// </summary>
        public bool InvCatMarginApproval
        {
            get
            {
                return _invCatMarginApproval;
            }
            set
            {
                _invCatMarginApproval = value;
                OnPropertyChanged("InvCatMarginApproval");
            }
        }
        private bool _mobSa { get; set; }
        /// <summary>
        /// This flag and the Mob… flags after it are read by no aggregate in this class. Each is a
        /// plain notifying store.
        /// </summary>
        public bool MobSa
        {
            get
            {
                return _mobSa;
            }
            set
            {
                _mobSa = value;
                OnPropertyChanged("MobSa");
            }
        }
        private bool _mobSaOrdProcess { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobSaOrdProcess
        {
            get
            {
                return _mobSaOrdProcess;
            }
            set
            {
                _mobSaOrdProcess = value;
                OnPropertyChanged("MobSaOrdProcess");
            }
        }
        private bool _mobSaGeoTrack { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobSaGeoTrack
        {
            get
            {
                return _mobSaGeoTrack;
            }
            set
            {
                _mobSaGeoTrack = value;
                OnPropertyChanged("MobSaGeoTrack");
            }
        }
        private bool _mobPhDash { get; set; }
        /// <summary>
        /// Read by no aggregate, and it does not set any MobPhDash… child.
        /// </summary>
        public bool MobPhDash
        {
            get
            {
                return _mobPhDash;
            }
            set
            {
                _mobPhDash = value;
                OnPropertyChanged("MobPhDash");
            }
        }
        private bool _mobPhDashBankBal { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashBankBal
        {
            get
            {
                return _mobPhDashBankBal;
            }
            set
            {
                _mobPhDashBankBal = value;
                OnPropertyChanged("MobPhDashBankBal");
            }
        }
        private bool _mobPhDashSalesItemComp { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashSalesItemComp
        {
            get
            {
                return _mobPhDashSalesItemComp;
            }
            set
            {
                _mobPhDashSalesItemComp = value;
                OnPropertyChanged("MobPhDashSalesItemComp");
            }
        }
        private bool _mobPhDashSalesCustCat { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashSalesCustCat
        {
            get
            {
                return _mobPhDashSalesCustCat;
            }
            set
            {
                _mobPhDashSalesCustCat = value;
                OnPropertyChanged("MobPhDashSalesCustCat");
            }
        }
        private bool _mobPhDashOutCustCat { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashOutCustCat
        {
            get
            {
                return _mobPhDashOutCustCat;
            }
            set
            {
                _mobPhDashOutCustCat = value;
                OnPropertyChanged("MobPhDashOutCustCat");
            }
        }
        private bool _mobPhDashCustVendBal { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashCustVendBal
        {
            get
            {
                return _mobPhDashCustVendBal;
            }
            set
            {
                _mobPhDashCustVendBal = value;
                OnPropertyChanged("MobPhDashCustVendBal");
            }
        }
        private bool _mobPhDashInvQty { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashInvQty
        {
            get
            {
                return _mobPhDashInvQty;
            }
            set
            {
                _mobPhDashInvQty = value;
                OnPropertyChanged("MobPhDashInvQty");
            }
        }
        private bool _mobPhDashSalesPerf { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashSalesPerf
        {
            get
            {
                return _mobPhDashSalesPerf;
            }
            set
            {
                _mobPhDashSalesPerf = value;
                OnPropertyChanged("MobPhDashSalesPerf");
            }
        }
        private bool _mobPhPOApproval { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhPOApproval
        {
            get
            {
                return _mobPhPOApproval;
            }
            set
            {
                _mobPhPOApproval = value;
                OnPropertyChanged("MobPhPOApproval");
            }
        }
        private bool _mobPhDashTimesheet { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPhDashTimesheet
        {
            get
            {
                return _mobPhDashTimesheet;
            }
            set
            {
                _mobPhDashTimesheet = value;
                OnPropertyChanged("MobPhDashTimesheet");
            }
        }
        private bool _bRProjClaimStatement { get; set; }
        /// <summary>
        /// Counted by HasAnyBusinessReports, tested just before BRAdmin.
        /// </summary>
        public bool BRProjClaimStatement
        {
            get
            {
                return _bRProjClaimStatement;
            }
            set
            {
                _bRProjClaimStatement = value;
                OnPropertyChanged("BRProjClaimStatement");
            }
        }
        private bool _aRRRTranCancelSalesDocs { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports, just before ARRRFinSPCOMM.
        /// </summary>
        public bool ARRRTranCancelSalesDocs
        {
            get
            {
                return _aRRRTranCancelSalesDocs;
            }
            set
            {
                _aRRRTranCancelSalesDocs = value;
                OnPropertyChanged("ARRRTranCancelSalesDocs");
            }
        }
        private bool _aREditDeliveryMethod { get; set; }
        /// <summary>
        /// Counted by HasAnyAR. WHDelMethod is a separate flag in the warehouse group.
        /// </summary>
        public bool AREditDeliveryMethod
        {
            get
            {
                return _aREditDeliveryMethod;
            }
            set
            {
                _aREditDeliveryMethod = value;
                OnPropertyChanged("AREditDeliveryMethod");
            }
        }
        private bool _invIsRepackaging { get; set; }
        /// <summary>
        /// Counted by HasAnyInv. IRRepackaging is separate and read by no aggregate.
        /// </summary>
        public bool InvIsRepackaging
        {
            get
            {
                return _invIsRepackaging;
            }
            set
            {
                _invIsRepackaging = value;
                OnPropertyChanged("InvIsRepackaging");
            }
        }
        private bool _iRRepackaging { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IRRepackaging
        {
            get
            {
                return _iRRepackaging;
            }
            set
            {
                _iRRepackaging = value;
                OnPropertyChanged("IRRepackaging");
            }
        }
        private bool _contractBilling { get; set; }
        /// <summary>
        /// Counted by HasAnyAR even though the name has no AR prefix. The type and process flags
        /// are independent stores.
        /// </summary>
        public bool ContractBilling
        {
            get
            {
                return _contractBilling;
            }
            set
            {
                _contractBilling = value;
                OnPropertyChanged("ContractBilling");
            }
        }
        private bool _contractBillingType { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ContractBillingType
        {
            get
            {
                return _contractBillingType;
            }
            set
            {
                _contractBillingType = value;
                OnPropertyChanged("ContractBillingType");
            }
        }
        private bool _processContractBilling { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ProcessContractBilling
        {
            get
            {
                return _processContractBilling;
            }
            set
            {
                _processContractBilling = value;
                OnPropertyChanged("ProcessContractBilling");
            }
        }
        private bool _aRRRecurringInvoice { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports even though its name is shorter than the ARRR…
        /// flags.
        /// </summary>
        public bool ARRRecurringInvoice
        {
            get
            {
                return _aRRRecurringInvoice;
            }
            set
            {
                _aRRRecurringInvoice = value;
                OnPropertyChanged("ARRRecurringInvoice");
            }
        }
        private bool _aRRContractExpiry { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRContractExpiry
        {
            get
            {
                return _aRRContractExpiry;
            }
            set
            {
                _aRRContractExpiry = value;
                OnPropertyChanged("ARRContractExpiry");
            }
        }
        private bool _aRRContractReconciliation { get; set; }
        /// <summary>
        /// Counted by HasAnyReceivablesReports.
        /// </summary>
        public bool ARRContractReconciliation
        {
            get
            {
                return _aRRContractReconciliation;
            }
            set
            {
                _aRRContractReconciliation = value;
                OnPropertyChanged("ARRContractReconciliation");
            }
        }
        private bool _aPReOrders { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APReOrders
        {
            get
            {
                return _aPReOrders;
            }
            set
            {
                _aPReOrders = value;
                OnPropertyChanged("APReOrders");
            }
        }
        private bool _aRShipmentsAuditTrail { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARShipmentsAuditTrail
        {
            get
            {
                return _aRShipmentsAuditTrail;
            }
            set
            {
                _aRShipmentsAuditTrail = value;
                OnPropertyChanged("ARShipmentsAuditTrail");
            }
        }
        private bool _aRSalesOrderEDI { get; set; }
        /// <summary>
        /// Counted by HasAnyAR.
        /// </summary>
        public bool ARSalesOrderEDI
        {
            get
            {
                return _aRSalesOrderEDI;
            }
            set
            {
                _aRSalesOrderEDI = value;
                OnPropertyChanged("ARSalesOrderEDI");
            }
        }
        private bool _wHDelMethod { get; set; }
        /// <summary>
        /// Fourth check of HasAnyWarehouse, even though it is declared long after the other WHDel…
        /// flags.
        /// </summary>
        public bool WHDelMethod
        {
            get
            {
                return _wHDelMethod;
            }
            set
            {
                _wHDelMethod = value;
                OnPropertyChanged("WHDelMethod");
            }
        }
        private bool _iRTranLotNumberMovement { get; set; }
        /// <summary>
        /// Last check of HasAnyInventoryReports.
        /// </summary>
        public bool IRTranLotNumberMovement
        {
            get
            {
                return _iRTranLotNumberMovement;
            }
            set
            {
                _iRTranLotNumberMovement = value;
                OnPropertyChanged("IRTranLotNumberMovement");
            }
        }
        private bool _bankManager { get; set; }
        /// <summary>
        /// Read by no aggregate; neither HasAnyGL nor HasAnyBus includes it.
        /// </summary>
        public bool BankManager
        {
            get
            {
                return _bankManager;
            }
            set
            {
                _bankManager = value;
                OnPropertyChanged("BankManager");
            }
        }
        private bool _aPPRTranInvoiceDocs { get; set; }
        /// <summary>
        /// Read by no aggregate. ARRRTranInvoiceDocs is the receivables flag of the same name
        /// pattern.
        /// </summary>
        public bool APPRTranInvoiceDocs
        {
            get
            {
                return _aPPRTranInvoiceDocs;
            }
            set
            {
                _aPPRTranInvoiceDocs = value;
                OnPropertyChanged("APPRTranInvoiceDocs");
            }
        }
        private bool _mFRJobStatus { get; set; }
        /// <summary>
        /// Last check of HasAnyManufacturingReports.
        /// </summary>
        public bool MFRJobStatus
        {
            get
            {
                return _mFRJobStatus;
            }
            set
            {
                _mFRJobStatus = value;
                OnPropertyChanged("MFRJobStatus");
            }
        }
        /// <summary>
        /// A plain field rather than an auto-property. Access through WHRecAdjust behaves the same
        /// either way.
        /// </summary>
        private bool _wHRecAdjust;
        /// <summary>
        /// Counted by HasAnyAP, together with WHRec and WHRecRemove.
        /// </summary>
        public bool WHRecAdjust
        {
            get
            {
                return _wHRecAdjust;
            }
            set
            {
                _wHRecAdjust = value;
                OnPropertyChanged("WHRecAdjust");
            }
        }
        private bool _aPReturn;
        /// <summary>
        /// Counted by HasAnyAP.
        /// </summary>
        public bool APReturn
        {
            get
            {
                return _aPReturn;
            }
            set
            {
                _aPReturn = value;
                OnPropertyChanged("APReturn");
            }
        }
        private bool _aPPriceChangeAllowed { get; set; }
        /// <summary>
        /// Last check of HasAnyAP.
        /// </summary>
        public bool APPriceChangeAllowed
        {
            get
            {
                return _aPPriceChangeAllowed;
            }
            set
            {
                _aPPriceChangeAllowed = value;
                OnPropertyChanged("APPriceChangeAllowed");
            }
        }
        private bool _retAprAdjust;
        /// <summary>
        /// Counted by HasAnyAP even though the name has no AP prefix.
        /// </summary>
        public bool RetAprAdjust
        {
            get
            {
                return _retAprAdjust;
            }
            set
            {
                _retAprAdjust = value;
                OnPropertyChanged("RetAprAdjust");
            }
        }
        private bool _aRDeliveryAdviceAdjustApproval;
        /// <summary>
        /// Last check of HasAnyAR. When all earlier AR flags are false, this value alone decides
        /// that aggregate.
        /// </summary>
        public bool ARDeliveryAdviceAdjustApproval
        {
            get
            {
                return _aRDeliveryAdviceAdjustApproval;
            }
            set
            {
                _aRDeliveryAdviceAdjustApproval = value;
                OnPropertyChanged("ARDeliveryAdviceAdjustApproval");
            }
        }
        private bool _dashManage { get; set; }
        /// <summary>
        /// Last check of HasAnyDashboards.
        /// </summary>
        public bool DashManage
        {
            get
            {
                return _dashManage;
            }
            set
            {
                _dashManage = value;
                OnPropertyChanged("DashManage");
            }
        }
        private bool _wsWorkshop { get; set; }
        /// <summary>
        /// HasAnyWS does not read this flag; its chain starts at WSBrowser.
        /// </summary>
        public bool WSWorkshop
        {
            get
            {
                return _wsWorkshop;
            }
            set
            {
                _wsWorkshop = value;
                OnPropertyChanged("WSWorkshop");
            }
        }
        private bool _wsBrowser { get; set; }
        /// <summary>
        /// First check of HasAnyWS.
        /// </summary>
        public bool WSBrowser
        {
            get
            {
                return _wsBrowser;
            }
            set
            {
                _wsBrowser = value;
                OnPropertyChanged("WSBrowser");
            }
        }
        private bool _wsInvoice { get; set; }
        /// <summary>
        /// Second check of HasAnyWS.
        /// </summary>
        public bool WSInvoice
        {
            get
            {
                return _wsInvoice;
            }
            set
            {
                _wsInvoice = value;
                OnPropertyChanged("WSInvoice");
            }
        }
        private bool _wsInvoiceAdjAllowed { get; set; }
        /// <summary>
        /// Third check of HasAnyWS.
        /// </summary>
        public bool WSInvoiceAdjAllowed
        {
            get
            {
                return _wsInvoiceAdjAllowed;
            }
            set
            {
                _wsInvoiceAdjAllowed = value;
                OnPropertyChanged("WSInvoiceAdjAllowed");
            }
        }
        private bool _wsPrintPreview { get; set; }
        /// <summary>
        /// Fourth check of HasAnyWS.
        /// </summary>
        public bool WSPrintPreview
        {
            get
            {
                return _wsPrintPreview;
            }
            set
            {
                _wsPrintPreview = value;
                OnPropertyChanged("WSPrintPreview");
            }
        }
        private bool _wsProcessJob { get; set; }
        /// <summary>
        /// Fifth check of HasAnyWS.
        /// </summary>
        public bool WSProcessJob
        {
            get
            {
                return _wsProcessJob;
            }
            set
            {
                _wsProcessJob = value;
                OnPropertyChanged("WSProcessJob");
            }
        }
        private bool _wsProcessJobRemove { get; set; }
        /// <summary>
        /// Sixth check of HasAnyWS.
        /// </summary>
        public bool WSProcessJobRemove
        {
            get
            {
                return _wsProcessJobRemove;
            }
            set
            {
                _wsProcessJobRemove = value;
                OnPropertyChanged("WSProcessJobRemove");
            }
        }
        private bool _wsProcessJobAdjAllowed { get; set; }
        /// <summary>
        /// Seventh check of HasAnyWS.
        /// </summary>
        public bool WSProcessJobAdjAllowed
        {
            get
            {
                return _wsProcessJobAdjAllowed;
            }
            set
            {
                _wsProcessJobAdjAllowed = value;
                OnPropertyChanged("WSProcessJobAdjAllowed");
            }
        }
        private bool _wsQuote { get; set; }
        /// <summary>
        /// HasAnyWS does not read this flag; a caller that needs it must test it directly.
        /// </summary>
        public bool WSQuote
        {
            get
            {
                return _wsQuote;
            }
            set
            {
                _wsQuote = value;
                OnPropertyChanged("WSQuote");
            }
        }
        private bool _wsQuoteRemove { get; set; }
        /// <summary>
        /// Counted by HasAnyWS, right after WSProcessJobAdjAllowed.
        /// </summary>
        public bool WSQuoteRemove
        {
            get
            {
                return _wsQuoteRemove;
            }
            set
            {
                _wsQuoteRemove = value;
                OnPropertyChanged("WSQuoteRemove");
            }
        }
        private bool _wsQuoteAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSQuoteAdjAllowed
        {
            get
            {
                return _wsQuoteAdjAllowed;
            }
            set
            {
                _wsQuoteAdjAllowed = value;
                OnPropertyChanged("WSQuoteAdjAllowed");
            }
        }
        private bool _wsCreditNote { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSCreditNote
        {
            get
            {
                return _wsCreditNote;
            }
            set
            {
                _wsCreditNote = value;
                OnPropertyChanged("WSCreditNote");
            }
        }
        private bool _wsCNChangesAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSCNChangesAllowed
        {
            get
            {
                return _wsCNChangesAllowed;
            }
            set
            {
                _wsCNChangesAllowed = value;
                OnPropertyChanged("WSCNChangesAllowed");
            }
        }
        private bool _wsCNAdjAllowed { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSCNAdjAllowed
        {
            get
            {
                return _wsCNAdjAllowed;
            }
            set
            {
                _wsCNAdjAllowed = value;
                OnPropertyChanged("WSCNAdjAllowed");
            }
        }
        private bool _wsCreditRequest { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSCreditRequest
        {
            get
            {
                return _wsCreditRequest;
            }
            set
            {
                _wsCreditRequest = value;
                OnPropertyChanged("WSCreditRequest");
            }
        }
        private bool _wsCreditRequestsRemove { get; set; }
        /// <summary>
        /// Read by no aggregate; HasAnyWS goes from WSCreditRequest to
        /// WSAllowCreditNotesAndRequestItems.
        /// </summary>
        public bool WSCreditRequestsRemove
        {
            get
            {
                return _wsCreditRequestsRemove;
            }
            set
            {
                _wsCreditRequestsRemove = value;
                OnPropertyChanged("WSCreditRequestsRemove");
            }
        }
        private bool _wsCRAdjAllowed { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool WSCRAdjAllowed
        {
            get
            {
                return _wsCRAdjAllowed;
            }
            set
            {
                _wsCRAdjAllowed = value;
                OnPropertyChanged("WSCRAdjAllowed");
            }
        }
        private bool _wsAllowCreditNotesAndRequestItems { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSAllowCreditNotesAndRequestItems
        {
            get
            {
                return _wsAllowCreditNotesAndRequestItems;
            }
            set
            {
                _wsAllowCreditNotesAndRequestItems = value;
                OnPropertyChanged("WSAllowCreditNotesAndRequestItems");
            }
        }
        private bool _wsReceipts { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSReceipts
        {
            get
            {
                return _wsReceipts;
            }
            set
            {
                _wsReceipts = value;
                OnPropertyChanged("WSReceipts");
            }
        }
        private bool _wsReceiptsReversal { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSReceiptsReversal
        {
            get
            {
                return _wsReceiptsReversal;
            }
            set
            {
                _wsReceiptsReversal = value;
                OnPropertyChanged("WSReceiptsReversal");
            }
        }
        private bool _wsServiceableItem { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSServiceableItem
        {
            get
            {
                return _wsServiceableItem;
            }
            set
            {
                _wsServiceableItem = value;
                OnPropertyChanged("WSServiceableItem");
            }
        }
        private bool _wsServiceableItemType { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSServiceableItemType
        {
            get
            {
                return _wsServiceableItemType;
            }
            set
            {
                _wsServiceableItemType = value;
                OnPropertyChanged("WSServiceableItemType");
            }
        }
        private bool _wsJobTemplate { get; set; }
        /// <summary>
        /// Counted by HasAnyWS. WSJobTemplateList is a separate flag that feeds
        /// HasAnyWorkshopReports.
        /// </summary>
        public bool WSJobTemplate
        {
            get
            {
                return _wsJobTemplate;
            }
            set
            {
                _wsJobTemplate = value;
                OnPropertyChanged("WSJobTemplate");
            }
        }
        private bool _wsSetupTechnician { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSSetupTechnician
        {
            get
            {
                return _wsSetupTechnician;
            }
            set
            {
                _wsSetupTechnician = value;
                OnPropertyChanged("WSSetupTechnician");
            }
        }
        private bool _wsSchedule { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSSchedule
        {
            get
            {
                return _wsSchedule;
            }
            set
            {
                _wsSchedule = value;
                OnPropertyChanged("WSSchedule");
            }
        }
        private bool _wsInventoryIssue { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSInventoryIssue
        {
            get
            {
                return _wsInventoryIssue;
            }
            set
            {
                _wsInventoryIssue = value;
                OnPropertyChanged("WSInventoryIssue");
            }
        }
        private bool _wsProcDocuments { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool WSProcDocuments
        {
            get
            {
                return _wsProcDocuments;
            }
            set
            {
                _wsProcDocuments = value;
                OnPropertyChanged("WSProcDocuments");
            }
        }
        private bool _wsViewMarginPercentage { get; set; }
        /// <summary>
        /// Counted by HasAnyWS.
        /// </summary>
        public bool WSViewMarginPercentage
        {
            get
            {
                return _wsViewMarginPercentage;
            }
            set
            {
                _wsViewMarginPercentage = value;
                OnPropertyChanged("WSViewMarginPercentage");
            }
        }
        /// <summary>
        /// Plain field backing; no other member in this class writes it.
        /// </summary>
        private bool _wsCreditBlockIJB;
        /// <summary>
        /// Counted by HasAnyWS; WSCreditBlockPJB follows it in the chain.
        /// </summary>
        public bool WSCreditBlockIJB
        {
            get
            {
                return _wsCreditBlockIJB;
            }
            set
            {
                _wsCreditBlockIJB = value;
                OnPropertyChanged("WSCreditBlockIJB");
            }
        }
        private bool _wsCreditBlockPJB;
        /// <summary>
        /// Counted by HasAnyWS, just before WSChangeCenter.
        /// </summary>
        public bool WSCreditBlockPJB
        {
            get
            {
                return _wsCreditBlockPJB;
            }
            set
            {
                _wsCreditBlockPJB = value;
                OnPropertyChanged("WSCreditBlockPJB");
            }
        }

        private bool _workshop0 { get; set; }
        /// <summary>
        /// The property name is lowercase, and the notification literal matches it exactly. A
        /// rename must keep both in step. No aggregate reads it.
        /// </summary>
        public bool workshop0
        {
            get
            {
                return _workshop0;
            }
            set
            {
                _workshop0 = value;
                OnPropertyChanged("workshop0");
            }
        }
        private bool _wSTran { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool WSTran
        {
            get
            {
                return _wSTran;
            }
            set
            {
                _wSTran = value;
                OnPropertyChanged("WSTran");
            }
        }
        private bool _wSWorkInProgress { get; set; }
        /// <summary>
        /// First check of HasAnyWorkshopReports.
        /// </summary>
        public bool WSWorkInProgress
        {
            get
            {
                return _wSWorkInProgress;
            }
            set
            {
                _wSWorkInProgress = value;
                OnPropertyChanged("WSWorkInProgress");
            }
        }
        private bool _wSJobProfitability { get; set; }
        /// <summary>
        /// Second check of HasAnyWorkshopReports.
        /// </summary>
        public bool WSJobProfitability
        {
            get
            {
                return _wSJobProfitability;
            }
            set
            {
                _wSJobProfitability = value;
                OnPropertyChanged("WSJobProfitability");
            }
        }
        private bool _wSResourceUsage { get; set; }
        /// <summary>
        /// Third check of HasAnyWorkshopReports.
        /// </summary>
        public bool WSResourceUsage
        {
            get
            {
                return _wSResourceUsage;
            }
            set
            {
                _wSResourceUsage = value;
                OnPropertyChanged("WSResourceUsage");
            }
        }
        private bool _wSJobCostVariance { get; set; }
        /// <summary>
        /// Fourth check of HasAnyWorkshopReports.
        /// </summary>
        public bool WSJobCostVariance
        {
            get
            {
                return _wSJobCostVariance;
            }
            set
            {
                _wSJobCostVariance = value;
                OnPropertyChanged("WSJobCostVariance");
            }
        }
        private bool _wSLists { get; set; }
        /// <summary>
        /// Read by no aggregate; HasAnyWorkshopReports does not include it.
        /// </summary>
        public bool WSLists
        {
            get
            {
                return _wSLists;
            }
            set
            {
                _wSLists = value;
                OnPropertyChanged("WSLists");
            }
        }
        private bool _wSJobTemplateList { get; set; }
        /// <summary>
        /// Fifth check of HasAnyWorkshopReports.
        /// </summary>
        public bool WSJobTemplateList
        {
            get
            {
                return _wSJobTemplateList;
            }
            set
            {
                _wSJobTemplateList = value;
                OnPropertyChanged("WSJobTemplateList");
            }
        }
        /// <summary>
        /// Read-only and recomputed on every read, with no stored result. No setter announces
        /// "HasAnyGL", so a change to GL or its companions is not followed by a notification under
        /// this name.
        /// </summary>
        public bool HasAnyGL
        {
            get
            {
                // Each branch either returns true or falls to the next test, so this is an OR over
                // the listed flags. Example: with only Journal true, GL through GLExpense are read
                // and found false, Journal returns true, and BankRecon onward are never read.
                if (GL)
                    return true;
                else if (SubLedger)
                    return true;
                else if (AcctSets)
                    return true;
                else if (Dept)
                    return true;
                else if (BankTrans)
                    return true;
                else if (Deposits)
                    return true;
                else if (GLExpense)
                    return true;
                else if (Journal)
                    return true;
                else if (BankRecon)
                    return true;
                else if (RecPayJournal)
                    return true;
                else if (GLOpenItemAlloc)
                    return true;
                else if (MergeAcct)
                    return true;
                else if (GLContracts)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Same short-circuit OR over the ledger-report flags, including GLZRAVatTrans. Flags named
        /// GLJournalReports or GLTransactionReports are outside this chain and do not affect it.
        /// </summary>
        public bool HasAnyGLLedgerReports
        {
            get
            {
                // Example: with only GLLRDeptLedger true, every earlier flag is read as false and
                // the getter returns true at that branch.
                if (GLLR)
                    return true;
                else if (GLLRFin)
                    return true;
                else if (GLLRFinBalSheetStd)
                    return true;
                else if (GLLRFinBalSheetComp)
                    return true;
                else if (GLLRFinIncomeStd)
                    return true;
                else if (GLLRFinIncomeComp)
                    return true;
                else if (GLLRFinIncomeMulti)
                    return true;
                else if (GLLRFinIncomeGP)
                    return true;
                else if (GLLRFinIncomeMini)
                    return true;
                else if (GLLRFinTrialBal)
                    return true;
                else if (GLLRFinPerMovement)
                    return true;
                else if (GLLRFinMultiCompany)
                    return true;
                else if (GLLRTran)
                    return true;
                else if (GLLRTranLedger)
                    return true;
                else if (GLLRTranEntryType)
                    return true;
                else if (GLLRTranCashBook)
                    return true;
                else if (GLLRTranTax)
                    return true;
                else if (GLLRTranDocTran)
                    return true;
                else if (GLLRBudgets)
                    return true;
                else if (GLLRBudgetsAmounts)
                    return true;
                else if (GLLRBudgetsCompIncome)
                    return true;
                else if (GLLRBudgetsCompIncomeF)
                    return true;
                else if (GLLRBudgetsCompBalSheet)
                    return true;
                else if (GLLRDept)
                    return true;
                else if (GLLRDeptBalSheetStd)
                    return true;
                else if (GLLRDeptIncomeStd)
                    return true;
                else if (GLLRDeptIncomeComp)
                    return true;
                else if (GLLRDeptTrialBal)
                    return true;
                else if (GLLRDeptLedger)
                    return true;
                else if (GLLRDeptBudgetAmounts)
                    return true;
                else if (GLLRDeptCompIncome)
                    return true;
                else if (GLLRLists)
                    return true;
                else if (GLLRListsAccounts)
                    return true;
                else if (GLLRListsAccountSets)
                    return true;
                else if (GLLRListsJournalCodes)
                    return true;
                else if (GLLRContracts)
                    return true;
                else if (GLLRContractsMonthly)
                    return true;
                else if (GLLRContractsIncomeStatement)
                    return true;
                else if (GLZRAVatTrans)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over the GLCR… flags only. The ledger-report flags above have no effect here.
        /// </summary>
        public bool HasAnyGLCenterReports
        {
            get
            {
                // When all eleven flags are false, control reaches the final else and the getter
                // returns false.
                if (GLCR)
                    return true;
                else if (GLCRFin)
                    return true;
                else if (GLCRFinIncome)
                    return true;
                else if (GLCRFinIncomeMulti)
                    return true;
                else if (GLCRTran)
                    return true;
                else if (GLCRTranAlloc)
                    return true;
                else if (GLCRTranAllocMissing)
                    return true;
                else if (GLCRBudget)
                    return true;
                else if (GLCRBudgetCompBudget)
                    return true;
                else if (GLCRLists)
                    return true;
                else if (GLCRListsProfitCenters)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Groups flags by membership in this chain rather than by prefix. WHRec, WHRecRemove,
        /// WHRecAdjust, Payables, PayPayments, RetAprAdjust and APPRAdjAllowed all count here.
        /// </summary>
        public bool HasAnyAP
        {
            get
            {
                // Stops at the first true flag. Example: APBatch false and APBrowser true returns
                // after two reads.
                if (APBatch)
                    return true;
                else if (APBrowser)
                    return true;
                else if (APPaymentApprovals)
                    return true;
                else if (PayPayments)
                    return true;
                else if (APTax)
                    return true;
                else if (APPurch)
                    return true;
                else if (WHRec)
                    return true;
                else if (APOrders)
                    return true;
                else if (APReq)
                    return true;
                else if (APBulkRFQ)
                    return true;
                else if (Payables)
                    return true;
                else if (APBlockDesc)
                    return true;
                else if (APBlockUnit)
                    return true;
                else if (APBlockDiscount)
                    return true;
                else if (APBlockTax)
                    return true;
                else if (APCats)
                    return true;
                else if (APDNChangesAllowed)
                    return true;
                else if (APECOMSettings)
                    return true;
                else if (APShowStatsOnDocs)
                    return true;
                else if (WHRecRemove)
                    return true;
                else if (APOrdersRemove)
                    return true;
                else if (APReqRemove)
                    return true;
                else if (APBulkRFQRemove)
                    return true;
                else if (APChangeDocInfo)
                    return true;
                else if (APInvoiceAdjAllowed)
                    return true;
                else if (APPOAdjAllowed)
                    return true;
                else if (APPRAdjAllowed)
                    return true;
                else if (WHRecAdjust)
                    return true;
                else if (APReturn)
                    return true;
                else if (RetAprAdjust)
                    return true;
                else if (APPriceChangeAllowed)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Reads APETIMSPurchasesTrans, APPaymentsReports and APZRAPurchasesTrans alongside the
        /// APPR… flags. APZRAPurchasesTrans is declared near the end of the class, which does not
        /// matter for the order of checks.
        /// </summary>
        public bool HasAnyPayablesReports
        {
            get
            {
                // Returns false only when all sixteen listed flags are false.
                if (APPR)
                    return true;
                else if (APPRFin)
                    return true;
                else if (APPRFinVendorAged)
                    return true;
                else if (APPRTran)
                    return true;
                else if (APPRTranVendorPurchases)
                    return true;
                else if (APPRTranPendingPurchaseOrders)
                    return true;
                else if (APPRTranPendingPurchaseReq)
                    return true;
                else if (APPRTranVendorTran)
                    return true;
                else if (APETIMSPurchasesTrans)
                    return true;
                else if (APPRTranVendAccrual)
                    return true;
                else if (APPRTranBulkRFQ)
                    return true;
                else if (APPRLists)
                    return true;
                else if (APPRListsVendors)
                    return true;
                else if (APPRListsContacts)
                    return true;
                else if (APPaymentsReports)
                    return true;
                else if (APZRAPurchasesTrans)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// The longest chain in the class. It reads flags declared after it, such as ARLayby,
        /// ARChangeCustOnLB and ARConfirmDeliveryAllowed, and some without an AR prefix, such as
        /// Receivables, Cycle, Interest, CLetters, the FHQ… pair and the ContractBilling trio.
        /// </summary>
        public bool HasAnyAR
        {
            get
            {
                // Tests run top to bottom and return on the first true value. A new flag meant to
                // count here must be added as another branch before the final else.
                if (ARBatch)
                {
                    return true;
                }
                else if (ARBrowser)
                {
                    return true;
                }
                else if (ARCredit)
                {
                    return true;
                }
                else if (Receivables)
                {
                    return true;
                }
                else if (RecReceipts)
                {
                    return true;
                }
                else if (RecReceiptsReversal)
                {
                    return true;
                }
                else if (ARSales)
                {
                    return true;
                }
                else if (AROrders)
                {
                    return true;
                }
                else if (ARLayby)
                {
                    return true;
                }
                else if (ARCreditRequests)
                {
                    return true;
                }
                else if (ARQuotes)
                {
                    return true;
                }
                else if (ARQuSys)
                {
                    return true;
                }
                else if (FHQCanApprove)
                {
                    return true;
                }
                else if (FHQCreatePurchaseOrder)
                {
                    return true;
                }
                else if (Cycle)
                {
                    return true;
                }
                else if (Interest)
                {
                    return true;
                }
                else if (ARPersons)
                {
                    return true;
                }
                else if (AREmail)
                {
                    return true;
                }
                else if (CLetters)
                {
                    return true;
                }
                else if (ARCats)
                {
                    return true;
                }
                else if (ARBlockDesc)
                {
                    return true;
                }
                else if (ARBlockUnit)
                {
                    return true;
                }
                else if (ARBlockDiscount)
                {
                    return true;
                }
                else if (ARBlockTax)
                {
                    return true;
                }
                else if (ARSendPricelists)
                {
                    return true;
                }
                else if (ARPrintPreview)
                {
                    return true;
                }
                else if (ARCNChangesAllowed)
                {
                    return true;
                }
                else if (ARPriceChangeAllowed)
                {
                    return true;
                }
                else if (ARSalesPersonChangeApproval)
                {
                    return true;
                }
                else if (ARInvoiceAdjAllowed)
                {
                    return true;
                }
                else if (ARAllowCreditNotesAndRequestItems)
                {
                    return true;
                }
                else if (ARViewMarginPercentage)
                {
                    return true;
                }
                else if (ARShowStatsOnDocs)
                {
                    return true;
                }
                else if (ARChangeCustOnSO)
                {
                    return true;
                }
                else if (ARChangeCustOnLB)
                {
                    return true;
                }
                else if (ARChangeCustOnSQ)
                {
                    return true;
                }
                else if (AROrdersRemove)
                {
                    return true;
                }
                else if (ARLaybyRemove)
                {
                    return true;
                }
                else if (ARQuotesRemove)
                {
                    return true;
                }
                else if (ARCreditRequestsRemove)
                {
                    return true;
                }
                else if (ARQuSysRemove)
                {
                    return true;
                }
                else if (ARMatrixType)
                {
                    return true;
                }
                else if (ARMatrixTypeEdit)
                {
                    return true;
                }
                else if (ARMatrixTypeRemove)
                {
                    return true;
                }
                else if (ARVoucerReprint)
                {
                    return true;
                }
                else if (ARChangeDocInfo)
                {
                    return true;
                }
                else if (ARSOAdjAllowed)
                {
                    return true;
                }
                else if (ARLBAdjAllowed)
                {
                    return true;
                }
                else if (ARSQAdjAllowed)
                {
                    return true;
                }
                else if (ARFHQAdjAllowed)
                {
                    return true;
                }
                else if (ARCNAdjAllowed)
                {
                    return true;
                }
                else if (ARCRAdjAllowed)
                {
                    return true;
                }
                else if (ARCreditNotes)
                {
                    return true;
                }
                else if (ARChangeDept)
                {
                    return true;
                }
                else if (ARChangeCenter)
                {
                    return true;
                }
                else if (ARCreditBlockSI)
                {
                    return true;
                }
                else if (ARCreditBlockSO)
                {
                    return true;
                }
                else if (ARCreditBlockLB)
                {
                    return true;
                }
                else if (AREditDeliveryMethod)
                {
                    return true;
                }
                else if (ContractBilling)
                {
                    return true;
                }
                else if (ContractBillingType)
                {
                    return true;
                }
                else if (ProcessContractBilling)
                {
                    return true;
                }
                else if (ARConfirmDeliveryAllowed)
                {
                    return true;
                }
                else if (ARDeliveryAdvice)
                {
                    return true;
                }
                else if (ARDeliveryAdviceRemove)
                {
                    return true;
                }
                else if (ARShipmentsAuditTrail)
                {
                    return true;
                }
                else if (ARSalesOrderEDI)
                {
                    return true;
                }
                else if (ARDeliveryAdviceAdjustApproval)
                {
                    return true;
                }
                else
                {
                    // Reached only when every branch above found its flag false.
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the receivables-report flags, including the ARR… contract and recurring-invoice
        /// flags and ARRRFinSPCOMM, which is declared near the end of the class.
        /// </summary>
        public bool HasAnyReceivablesReports
        {
            get
            {
                // Example: only ARRRTranCashUp true means every earlier flag is read, that branch
                // returns true, and the rest are skipped.
                if (ARRR)
                {
                    return true;
                }
                else if (ARRRFin)
                {
                    return true;
                }
                else if (ARRRFinCustAged)
                {
                    return true;
                }
                else if (ARRRFinCallSheet)
                {
                    return true;
                }
                else if (ARRRFinCustStatements)
                {
                    return true;
                }
                else if (ARRRFinSalesStatements)
                {
                    return true;
                }
                else if (ARRRFinInvoiceGP)
                {
                    return true;
                }
                else if (ARRRFinCustProfiability)
                {
                    return true;
                }
                else if (ARRRFinCustSalesTargets)
                {
                    return true;
                }
                else if (ARRRFinCustSalesTrends)
                {
                    return true;
                }
                else if (ARRRFinSPPerf)
                {
                    return true;
                }
                else if (ARRRFinSPTargets)
                {
                    return true;
                }
                else if (ARRRTran)
                {
                    return true;
                }
                else if (ARRRTranCustSales)
                {
                    return true;
                }
                else if (ARRRTranSalesSummary)
                {
                    return true;
                }
                else if (ARRRTranSPSales)
                {
                    return true;
                }
                else if (ARRRTranSPMissing)
                {
                    return true;
                }
                else if (ARRRTranInvoiceDocs)
                {
                    return true;
                }
                else if (ARRRTranCashUp)
                {
                    return true;
                }
                else if (ARRRTranPendingSalesOrders)
                {
                    return true;
                }
                else if (ARRRTranClosedSalesOrders)
                {
                    return true;
                }
                else if (ARRRTranCredits)
                {
                    return true;
                }
                else if (ARRRTranCustTran)
                {
                    return true;
                }
                else if (ARRRTranOpenQuotes)
                {
                    return true;
                }
                else if (ARRRTranMatrixTypeChangeLog)
                {
                    return true;
                }
                else if (ARRRLists)
                {
                    return true;
                }
                else if (ARRRListsPricelist)
                {
                    return true;
                }
                else if (ARRRListsCustomers)
                {
                    return true;
                }
                else if (ARRRListsSalesPersons)
                {
                    return true;
                }
                else if (ARRRListsContactsList)
                {
                    return true;
                }
                else if (ARRRTranCustAccrual)
                {
                    return true;
                }
                else if (ARRRecurringInvoice)
                {
                    return true;
                }
                else if (ARRContractExpiry)
                {
                    return true;
                }
                else if (ARRContractReconciliation)
                {
                    return true;
                }
                else if (ARRRFinOrderStatement)
                {
                    return true;
                }
                else if (ARRRTranCancelSalesDocs)
                {
                    return true;
                }
                else if (ARRRFinSPCOMM)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Unlike the other aggregates, this one includes InvInventoryActive and
        /// InvIncompatibleItems, whose getters return true whenever IsAdmin is true. So for an
        /// administrator this property is true even when every stored inventory flag is false.
        /// </summary>
        public bool HasAnyInv
        {
            get
            {
                // Short-circuit OR. Example: IsAdmin true with all inventory flags false means
                // each branch up to InvWorkCentres fails, then InvInventoryActive's getter returns
                // true and the chain stops there.
                if (InvAdjust)
                {
                    return true;
                }
                else if (InvAssbly)
                {
                    return true;
                }
                else if (IsEditComponentCost)
                {
                    return true;
                }
                else if (InvCats)
                {
                    return true;
                }
                else if (InvCatMarginApproval)
                {
                    return true;
                }
                else if (InvCount)
                {
                    return true;
                }
                else if (InvPDT)
                {
                    return true;
                }
                else if (Inventory)
                {
                    return true;
                }
                else if (InvLoc)
                {
                    return true;
                }
                else if (InvPricelists)
                {
                    return true;
                }
                else if (InvValueBasedPrice)
                {
                    return true;
                }
                else if (InvValueBasedPriceEdit)
                {
                    return true;
                }
                else if (InvValueBasedPriceRemove)
                {
                    return true;
                }
                else if (InvDiscMatrix)
                {
                    return true;
                }
                else if (InvNumConv)
                {
                    return true;
                }
                else if (InvSerialTypes)
                {
                    return true;
                }
                else if (InvLotNumExpiryDates)
                {
                    return true;
                }
                else if (InvForecasting)
                {
                    return true;
                }
                else if (InvBarcode)
                {
                    return true;
                }
                else if (InvItemCostUpdater)
                {
                    return true;
                }
                else if (InvItemRenaming)
                {
                    return true;
                }
                else if (InvProdSchedule)
                {
                    return true;
                }
                else if (InvBrowser)
                {
                    return true;
                }
                else if (InvLotNumExpiryDates)
                {
                    return true;
                }
                else if (InvBulkLabelPrinting)
                {
                    return true;
                }
                else if (InvVoucher)
                {
                    return true;
                }
                else if (InvWorkOrder)
                {
                    return true;
                }
                else if (InvShowItemCost)
                {
                    return true;
                }
                else if (InvWebstoreSync)
                {
                    return true;
                }
                else if (InvIsRepackaging)
                {
                    return true;
                }
                else if (InvWorkCentres)
                {
                    return true;
                }
                else if (InvInventoryActive)
                {
                    // For a non-administrator this branch reads the stored value of
                    // InvInventoryActive, so the admin override does not apply.
                    return true;
                }
                else if (InvIncompatibleItems)
                {
                    return true;
                }
                else
                {
                    // Reachable only when IsAdmin is false, since the two branches above return
                    // true for an administrator.
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the IR… flags. IRFinInvBin and IRFinInvPurchaseTargets are outside this chain.
        /// </summary>
        public bool HasAnyInventoryReports
        {
            get
            {
                // Example: only IRListsPricing true makes this getter return true at that branch
                // after reading the earlier flags as false.
                if (IR)
                {
                    return true;
                }
                else if (IRFin)
                {
                    return true;
                }
                else if (IRFinInvAged)
                {
                    return true;
                }
                else if (IRFinInvValuation)
                {
                    return true;
                }
                else if (IRFinLocSum)
                {
                    return true;
                }
                else if (IRFinInvLoc)
                {
                    return true;
                }
                else if (IRFinQuantity)
                {
                    return true;
                }
                else if (IRFinQuantityLoc)
                {
                    return true;
                }
                else if (IRFinInvSalesTargets)
                {
                    return true;
                }
                else if (IRFinInvCostAnalysis)
                {
                    return true;
                }
                else if (IRTran)
                {
                    return true;
                }
                else if (IRTranInvSales)
                {
                    return true;
                }
                else if (IRTranInvTran)
                {
                    return true;
                }
                else if (IRTranInvLedger)
                {
                    return true;
                }
                else if (IRTranInvLedgerLoc)
                {
                    return true;
                }
                else if (IRTranNegInvCorrections)
                {
                    return true;
                }
                else if (IRTranPricelistChangeLog)
                {
                    return true;
                }
                else if (IRTranSegInvMovement)
                {
                    return true;
                }
                else if (IRTranSegInvSales)
                {
                    return true;
                }
                else if (IRTranSerializedItemTracking)
                {
                    return true;
                }
                else if (IRTranBillOfMaterials)
                {
                    return true;
                }
                else if (IRTranInvEfficiency)
                {
                    return true;
                }
                else if (IRLists)
                {
                    return true;
                }
                else if (IRListsPricing)
                {
                    return true;
                }
                else if (IRListsInventory)
                {
                    return true;
                }
                else if (IRListsStockCountSheets)
                {
                    return true;
                }
                else if (IRListsAdjustments)
                {
                    if (IRListsInvIntReq)
                    {
                        return true;
                    }
                    else
                        return true;
                }
                else if (IRListsItemWhereUsed)
                {
                    return true;
                }
                else if (IRListsProductionSchedule)
                {
                    return true;
                }
                else if (IRTranLotNumberMovement)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over warehouse flags. WHRec and its remove and adjust companions are not here;
        /// HasAnyAP counts them.
        /// </summary>
        public bool HasAnyWarehouse
        {
            get
            {
                // Returns on the first true flag; false comes only when every flag tested is
                // false.
                if (WHDelDriver)
                {
                    return true;
                }
                else if (WHDelVehicle)
                {
                    return true;
                }
                else if (WHDelRoute)
                {
                    return true;
                }
                else if (WHDelMethod)
                {
                    return true;
                }
                else if (WHPick)
                {
                    return true;
                }
                else if (WHBatch)
                {
                    return true;
                }
                else if (WHStPick)
                {
                    return true;
                }
                else if (WHShp)
                {
                    return true;
                }
                else if (WHPrPack)
                {
                    return true;
                }
                else if (WHCont)
                {
                    return true;
                }
                else if (WHMani)
                {
                    return true;
                }
                else if (WHStPick)
                {
                    return true;
                }
                else if (WHStPickRemove)
                {
                    return true;
                }
                else if (WHShpRemove)
                {
                    return true;
                }
                else if (WHContRemove)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the WR… flags plus WRShipmentReport, which is declared near the end of the
        /// class.
        /// </summary>
        public bool HasAnyWarehouseReports
        {
            get
            {
                if (WR)
                {
                    return true;
                }
                else if (WROrders)
                {
                    return true;
                }
                else if (WROrdersPendingPurchaseOrders)
                {
                    return true;
                }
                else if (WROrdersPendingSalesOrders)
                {
                    return true;
                }
                else if (WRShipmentReport)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// Includes MFBOMBlockDesc, MFReverseJobs and MFReverseJobEditQty, declared far below.
        /// MFOpenJobs is not read here.
        /// </summary>
        public bool HasAnyManufacturing
        {
            get
            {
                // Example: only MFReverseJobEditQty true means fourteen flags are read as false
                // before the last branch returns true.
                if (MFWorkOrders)
                {
                    return true;
                }
                else if (MFJobs)
                {
                    return true;
                }
                else if (MFJobAdjustApproval)
                {
                    return true;
                }
                else if (MFProductionSchedule)
                {
                    return true;
                }
                else if (MFPostWIP)
                {
                    return true;
                }
                else if (MFBillOfMaterial)
                {
                    return true;
                }
                else if (MFBOMAdjustApproval)
                {
                    return true;
                }
                else if (MFWorkCentres)
                {
                    return true;
                }
                else if (MFLabour)
                {
                    return true;
                }
                else if (MFMachinery)
                {
                    return true;
                }
                else if (MFTransferJobs)
                {
                    return true;
                }
                else if (MFCloseJobs)
                {
                    return true;
                }
                else if (MFBOMBlockDesc)
                {
                    return true;
                }
                else if (MFReverseJobs)
                {
                    return true;
                }
                else if (MFReverseJobEditQty)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the MFR… flags. MFBOMItemCostsOnReport is not part of it.
        /// </summary>
        public bool HasAnyManufacturingReports
        {
            get
            {
                if (MFR)
                {
                    return true;
                }
                else if (MFRBillOfMaterial)
                {
                    return true;
                }
                else if (MFRProdVariance)
                {
                    return true;
                }
                else if (MFRItemWhereUsed)
                {
                    return true;
                }
                else if (MFRLists)
                {
                    return true;
                }
                else if (MFRMRP)
                {
                    return true;
                }
                else if (MFRResource)
                {
                    return true;
                }
                else if (MFRSerialLotOutOfSeq)
                {
                    return true;
                }
                else if (MFRTran)
                {
                    return true;
                }
                else if (MFRManVariance)
                {
                    return true;
                }
                else if (MFRWCTransfer)
                {
                    return true;
                }
                else if (MFRWorkInProgress)
                {
                    return true;
                }
                else if (MFRJobStatus)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads only these six POS flags. POSLayby, POSPayouts, POSSync and the other POS flags
        /// have no effect on the result.
        /// </summary>
        public bool HasAnyPOS
        {
            get
            {
                // POSCash is tested first here as well as in Group, so a cashier flag alone makes
                // this true.
                if (POSCash)
                {
                    return true;
                }
                else if (POS)
                {
                    return true;
                }
                else if (POSDrop)
                {
                    return true;
                }
                else if (POSTerminalSetup)
                {
                    return true;
                }
                else if (POSTerminalSetupList)
                {
                    return true;
                }
                else if (POSProfileMenu)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the six POSR… flags only.
        /// </summary>
        public bool HasAnyPOSReports
        {
            get
            {
                if (POSR)
                {
                    return true;
                }
                else if (POSRFin)
                {
                    return true;
                }
                else if (POSRFinDrawerClosing)
                {
                    return true;
                }
                else if (POSRFinCashierVariance)
                {
                    return true;
                }
                else if (POSRLists)
                {
                    return true;
                }
                else if (POSRListsCashDrawers)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over BusMgr, CashBook, Projects, Templates, JobCost and Files. BankManager is not
        /// included.
        /// </summary>
        public bool HasAnyBus
        {
            get
            {
                if (BusMgr)
                {
                    return true;
                }
                else if (CashBook)
                {
                    return true;
                }
                else if (Projects)
                {
                    return true;
                }
                else if (Templates)
                {
                    return true;
                }
                else if (JobCost)
                {
                    return true;
                }
                else if (Files)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over BR and the BRProj… and BRAdmin flags listed. The later-declared BRProjResources,
        /// BRProjFinInfo, BRProjChecklist and BRProjCashFlow are not included.
        /// </summary>
        public bool HasAnyBusinessReports
        {
            get
            {
                if (BR)
                {
                    return true;
                }
                else if (BRProj)
                {
                    return true;
                }
                else if (BRProjTender)
                {
                    return true;
                }
                else if (BRProjAlloc)
                {
                    return true;
                }
                else if (BRProjMissingAllow)
                {
                    return true;
                }
                else if (BRProjSalesMatrix)
                {
                    return true;
                }
                else if (BRProjPurchMatrix)
                {
                    return true;
                }
                else if (BRProjCombinedMatrix)
                {
                    return true;
                }
                else if (BRProjActvsBudget)
                {
                    return true;
                }
                else if (BRProjClaimStatement)
                {
                    return true;
                }
                else if (BRAdmin)
                {
                    return true;
                }
                else if (BRAdminHistory)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over six flags, starting with BulkSMS and ending with Reminders.
        /// </summary>
        public bool HasAnySMS
        {
            get
            {
                if (BulkSMS)
                {
                    return true;
                }
                else if (Collection)
                {
                    return true;
                }
                else if (SMSCredits)
                {
                    return true;
                }
                else if (Marketing)
                {
                    return true;
                }
                else if (SMS)
                {
                    return true;
                }
                else if (Reminders)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Two-flag OR: true if SMSR or SMSRLog is set.
        /// </summary>
        public bool HasAnySMSReports
        {
            get
            {
                if (SMSR)
                {
                    return true;
                }
                else if (SMSRLog)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over the FA… flags. FAAssetsLocations is not included.
        /// </summary>
        public bool HasAnyFixedAssets
        {
            get
            {
                if (FADepreciateAsset)
                {
                    return true;
                }
                else if (FAAssetsDisposal)
                {
                    return true;
                }
                else if (FAAssets)
                {
                    return true;
                }
                else if (FAAssetTypes)
                {
                    return true;
                }
                else if (FADepreciationMethods)
                {
                    return true;
                }
                else if (FACostTypes)
                {
                    return true;
                }
                else if (FADisposalMethods)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the FAR… flags, tested in alphabetical order after FAR itself. The order changes
        /// only how many getters run, not the result.
        /// </summary>
        public bool HasAnyFixedAssetsReports
        {
            get
            {
                if (FAR)
                {
                    return true;
                }
                else if (FARAssetClass)
                {
                    return true;
                }
                else if (FARAssetEfficiency)
                {
                    return true;
                }
                else if (FARAssetListing)
                {
                    return true;
                }
                else if (FARAssetPurchases)
                {
                    return true;
                }
                else if (FARAssetRegister)
                {
                    return true;
                }
                else if (FARDepreciationListing)
                {
                    return true;
                }
                else if (FARDisposals)
                {
                    return true;
                }
                else if (FARLists)
                {
                    return true;
                }
                else if (FARSummary)
                {
                    return true;
                }
                else if (FARTran)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// OR over the eight Dash… flags. CRMDashboard and MobPhDash are not read.
        /// </summary>
        public bool HasAnyDashboards
        {
            get
            {
                if (DashMain)
                {
                    return true;
                }
                else if (DashAP)
                {
                    return true;
                }
                else if (DashAR)
                {
                    return true;
                }
                else if (DashInventory)
                {
                    return true;
                }
                else if (DashWarehouse)
                {
                    return true;
                }
                else if (DashBusiness)
                {
                    return true;
                }
                else if (DashCRM)
                {
                    return true;
                }
                else if (DashManage)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads four flags declared near the end of the class. The CRMReports, CRMDashboard and
        /// CRMMy… flags do not take part.
        /// </summary>
        public bool HasAnyCRMReport
        {
            get
            {
                if (CRMTaskListing)
                    return true;
                else if (CRMOverdueTask)
                    return true;
                else if (CRMStatusGroups)
                    return true;
                else if (CRMProductivity)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over the WS… flags listed, ending with WSChangeCenter. WSWorkshop, WSQuote,
        /// WSProcDocuments, WSCreditRequestsRemove and WSCRAdjAllowed are not read here.
        /// </summary>
        public bool HasAnyWS
        {
            get
            {
                if (WSBrowser)
                    return true;
                else if (WSInvoice)
                    return true;
                else if (WSInvoiceAdjAllowed)
                    return true;
                else if (WSPrintPreview)
                    return true;
                else if (WSProcessJob)
                    return true;
                else if (WSProcessJobRemove)
                    return true;
                else if (WSProcessJobAdjAllowed)
                    return true;
                else if (WSQuoteRemove)
                    return true;
                else if (WSQuoteAdjAllowed)
                    return true;
                else if (WSCreditNote)
                    return true;
                else if (WSCNChangesAllowed)
                    return true;
                else if (WSCNAdjAllowed)
                    return true;
                else if (WSCreditRequest)
                    return true;
                else if (WSAllowCreditNotesAndRequestItems)
                    return true;
                else if (WSReceipts)
                    return true;
                else if (WSReceiptsReversal)
                    return true;
                else if (WSServiceableItem)
                    return true;
                else if (WSServiceableItemType)
                    return true;
                else if (WSJobTemplate)
                    return true;
                else if (WSSetupTechnician)
                    return true;
                else if (WSSchedule)
                    return true;
                else if (WSInventoryIssue)
                    return true;
                else if (WSViewMarginPercentage)
                    return true;
                else if (WSCreditBlockIJB)
                    return true;
                else if (WSCreditBlockPJB)
                    return true;
                else if (WSChangeCenter)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// OR over six workshop-report flags, the last of which, WSServiceHistory, is declared far
        /// below. WSTran and WSLists are not included.
        /// </summary>
        public bool HasAnyWorkshopReports
        {
            get
            {
                if (WSWorkInProgress)
                    return true;
                else if (WSJobProfitability)
                    return true;
                else if (WSResourceUsage)
                    return true;
                else if (WSJobCostVariance)
                    return true;
                else if (WSJobTemplateList)
                    return true;
                else if (WSServiceHistory)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Double underscore prefix, unlike the single underscore used elsewhere. It is reached
        /// only through ARConfirmDeliveryAllowed.
        /// </summary>
        private bool __aRConfirmDeliveryAllowed;
        /// <summary>
        /// Counted by HasAnyAR, between ProcessContractBilling and ARDeliveryAdvice.
        /// </summary>
        public bool ARConfirmDeliveryAllowed
        {
            get
            {
                return __aRConfirmDeliveryAllowed;
            }
            set
            {
                __aRConfirmDeliveryAllowed = value;
                OnPropertyChanged("ARConfirmDeliveryAllowed");
            }
        }
        private bool _pOSPayouts;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSPayouts
        {
            get
            {
                return _pOSPayouts;
            }
            set
            {
                _pOSPayouts = value;
                OnPropertyChanged("POSPayouts");
            }
        }
        private bool _aRLayby;
        /// <summary>
        /// Declared here but tested ninth in HasAnyAR, between AROrders and ARCreditRequests.
        /// </summary>
        public bool ARLayby
        {
            get
            {
                return _aRLayby;
            }
            set
            {
                _aRLayby = value;
                OnPropertyChanged("ARLayby");
            }
        }
        private bool _aRChangeCustOnLB;
        /// <summary>
        /// Counted by HasAnyAR, between ARChangeCustOnSO and ARChangeCustOnSQ.
        /// </summary>
        public bool ARChangeCustOnLB
        {
            get
            {
                return _aRChangeCustOnLB;
            }
            set
            {
                _aRChangeCustOnLB = value;
                OnPropertyChanged("ARChangeCustOnLB");
            }
        }
        private bool _aRLaybyRemove;
        /// <summary>
        /// Counted by HasAnyAR after AROrdersRemove.
        /// </summary>
        public bool ARLaybyRemove
        {
            get
            {
                return _aRLaybyRemove;
            }
            set
            {
                _aRLaybyRemove = value;
                OnPropertyChanged("ARLaybyRemove");
            }
        }
        private bool _aRLBAdjAllowed;
        /// <summary>
        /// Counted by HasAnyAR after ARSOAdjAllowed.
        /// </summary>
        public bool ARLBAdjAllowed
        {
            get
            {
                return _aRLBAdjAllowed;
            }
            set
            {
                _aRLBAdjAllowed = value;
                OnPropertyChanged("ARLBAdjAllowed");
            }
        }
        private bool _aRCreditBlockLB;
        /// <summary>
        /// Counted by HasAnyAR after ARCreditBlockSO.
        /// </summary>
        public bool ARCreditBlockLB
        {
            get
            {
                return _aRCreditBlockLB;
            }
            set
            {
                _aRCreditBlockLB = value;
                OnPropertyChanged("ARCreditBlockLB");
            }
        }
        private bool _pOSLayby;
        /// <summary>
        /// Read by no aggregate; HasAnyPOS does not include it.
        /// </summary>
        public bool POSLayby
        {
            get
            {
                return _pOSLayby;
            }
            set
            {
                _pOSLayby = value;
                OnPropertyChanged("POSLayby");
            }
        }
        private bool _pOSConvertLayby;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSConvertLayby
        {
            get
            {
                return _pOSConvertLayby;
            }
            set
            {
                _pOSConvertLayby = value;
                OnPropertyChanged("POSConvertLayby");
            }
        }
        private bool _aPVenRecon;
        /// <summary>
        /// Read by no aggregate; HasAnyAP does not include it.
        /// </summary>
        public bool APVenRecon
        {
            get
            {
                return _aPVenRecon;
            }
            set
            {
                _aPVenRecon = value;
                OnPropertyChanged("APVenRecon");
            }
        }
        private bool _aPVenReconWorksheet;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APVenReconWorksheet
        {
            get
            {
                return _aPVenReconWorksheet;
            }
            set
            {
                _aPVenReconWorksheet = value;
                OnPropertyChanged("APVenReconWorksheet");
            }
        }
        private bool _aPBuyers;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APBuyers
        {
            get
            {
                return _aPBuyers;
            }
            set
            {
                _aPBuyers = value;
                OnPropertyChanged("APBuyers");
            }
        }
        private bool _aPVenReconTypes;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APVenReconTypes
        {
            get
            {
                return _aPVenReconTypes;
            }
            set
            {
                _aPVenReconTypes = value;
                OnPropertyChanged("APVenReconTypes");
            }
        }
        private bool _bRProjResources;
        /// <summary>
        /// Read by no aggregate; HasAnyBusinessReports does not include it.
        /// </summary>
        public bool BRProjResources
        {
            get
            {
                return _bRProjResources;
            }
            set
            {
                _bRProjResources = value;
                OnPropertyChanged("BRProjResources");
            }
        }
        private bool _bRProjFinInfo;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool BRProjFinInfo
        {
            get
            {
                return _bRProjFinInfo;
            }
            set
            {
                _bRProjFinInfo = value;
                OnPropertyChanged("BRProjFinInfo");
            }
        }
        private bool _bRProjChecklist;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool BRProjChecklist
        {
            get
            {
                return _bRProjChecklist;
            }
            set
            {
                _bRProjChecklist = value;
                OnPropertyChanged("BRProjChecklist");
            }
        }
        private bool _bRProjCashFlow;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool BRProjCashFlow
        {
            get
            {
                return _bRProjCashFlow;
            }
            set
            {
                _bRProjCashFlow = value;
                OnPropertyChanged("BRProjCashFlow");
            }
        }
        private bool _aRPODManagement;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool ARPODManagement
        {
            get
            {
                return _aRPODManagement;
            }
            set
            {
                _aRPODManagement = value;
                OnPropertyChanged("ARPODManagement");
            }
        }
        private bool _invEmployee;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool InvEmployee
        {
            get
            {
                return _invEmployee;
            }
            set
            {
                _invEmployee = value;
                OnPropertyChanged("InvEmployee");
            }
        }
        private bool _approveInventoryRequistion;
        /// <summary>
        /// Read by no aggregate; the name must keep this spelling wherever it is referenced.
        /// </summary>
        public bool ApproveInventoryRequistion
        {
            get
            {
                return _approveInventoryRequistion;
            }
            set
            {
                _approveInventoryRequistion = value;
                OnPropertyChanged("ApproveInventoryRequistion");
            }
        }
        private bool _aPSetupIRApprovers;
        /// <summary>
        /// Read by no aggregate. APSetupPQApprovers is a separate flag.
        /// </summary>
        public bool APSetupIRApprovers
        {
            get
            {
                return _aPSetupIRApprovers;
            }
            set
            {
                _aPSetupIRApprovers = value;
                OnPropertyChanged("APSetupIRApprovers");
            }
        }
        private bool _iBTBranchTransferOrder;
        /// <summary>
        /// The three IBT… flags and BinTransfer are read by no aggregate.
        /// </summary>
        public bool IBTBranchTransferOrder
        {
            get
            {
                return _iBTBranchTransferOrder;
            }
            set
            {
                _iBTBranchTransferOrder = value;
                OnPropertyChanged("IBTBranchTransferOrder");
            }
        }
        private bool _binTransfer;
        /// <summary>
        /// Read by no aggregate. IsMobileBinTransfer is a separate store.
        /// </summary>
        public bool BinTransfer
        {
            get
            {
                return _binTransfer;
            }
            set
            {
                _binTransfer = value;
                OnPropertyChanged("BinTransfer");
            }
        }
        private bool _overBudgetReq;
        /// <summary>
        /// Separate from IROverBudgetReq further down; each flag is independent.
        /// </summary>
        public bool OverBudgetReq
        {
            get
            {
                return _overBudgetReq;
            }
            set
            {
                _overBudgetReq = value;
                OnPropertyChanged("OverBudgetReq");
            }
        }
        private bool _nonBudgetReq;
        /// <summary>
        /// Separate from IRNonBudgetReq, with no link between the two.
        /// </summary>
        public bool NonBudgetReq
        {
            get
            {
                return _nonBudgetReq;
            }
            set
            {
                _nonBudgetReq = value;
                OnPropertyChanged("NonBudgetReq");
            }
        }
        private bool _materialProfile;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MaterialProfile
        {
            get
            {
                return _materialProfile;
            }
            set
            {
                _materialProfile = value;
                OnPropertyChanged("MaterialProfile");
            }
        }
        private bool _iBTBranchTransferReceipt;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IBTBranchTransferReceipt
        {
            get
            {
                return _iBTBranchTransferReceipt;
            }
            set
            {
                _iBTBranchTransferReceipt = value;
                OnPropertyChanged("IBTBranchTransferReceipt");
            }
        }
        private bool _iBTGoodsInTransitReport;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IBTGoodsInTransitReport
        {
            get
            {
                return _iBTGoodsInTransitReport;
            }
            set
            {
                _iBTGoodsInTransitReport = value;
                OnPropertyChanged("IBTGoodsInTransitReport");
            }
        }
        private bool _iBTBranchTransfer;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IBTBranchTransfer
        {
            get
            {
                return _iBTBranchTransfer;
            }
            set
            {
                _iBTBranchTransfer = value;
                OnPropertyChanged("IBTBranchTransfer");
            }
        }
        /// <summary>
        /// Backing name starts with capitals after the underscore. It serves only
        /// ARSoftBOMConfiguration.
        /// </summary>
        private bool _ARSoftBOMConfiguration;
        /// <summary>
        /// Read by no aggregate; HasAnyAR does not include it.
        /// </summary>
        public bool ARSoftBOMConfiguration
        {
            get
            {
                return _ARSoftBOMConfiguration;
            }
            set
            {
                _ARSoftBOMConfiguration = value;
                OnPropertyChanged("ARSoftBOMConfiguration");
            }
        }
        private bool _posFormsSetup;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSFormsSetup
        {
            get
            {
                return _posFormsSetup;
            }
            set
            {
                _posFormsSetup = value;
                OnPropertyChanged("POSFormsSetup");
            }
        }
        private bool _iRFinInvPurchaseTargets;
        /// <summary>
        /// Read by no aggregate. IRFinInvSalesTargets is the one HasAnyInventoryReports reads.
        /// </summary>
        public bool IRFinInvPurchaseTargets
        {
            get
            {
                return _iRFinInvPurchaseTargets;
            }
            set
            {
                _iRFinInvPurchaseTargets = value;
                OnPropertyChanged("IRFinInvPurchaseTargets");
            }
        }
        private bool _aPPRBudOnPRApproval;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APPRBudOnPRApproval
        {
            get
            {
                return _aPPRBudOnPRApproval;
            }
            set
            {
                _aPPRBudOnPRApproval = value;
                OnPropertyChanged("APPRBudOnPRApproval");
            }
        }
        private bool _aPBudgetAnalysis;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APBudgetAnalysis
        {
            get
            {
                return _aPBudgetAnalysis;
            }
            set
            {
                _aPBudgetAnalysis = value;
                OnPropertyChanged("APBudgetAnalysis");
            }
        }
        private bool _aPZRAPurchasesTrans;
        /// <summary>
        /// Last check of HasAnyPayablesReports.
        /// </summary>
        public bool APZRAPurchasesTrans
        {
            get
            {
                return _aPZRAPurchasesTrans;
            }
            set
            {
                _aPZRAPurchasesTrans = value;
                OnPropertyChanged("APZRAPurchasesTrans");
            }
        }
        private bool _posCreateCustomer;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSCreateCustomer
        {
            get
            {
                return _posCreateCustomer;
            }
            set
            {
                _posCreateCustomer = value;
                OnPropertyChanged("POSCreateCustomer");
            }
        }
        private bool _pOSSync;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSSync
        {
            get
            {
                return _pOSSync;
            }
            set
            {
                _pOSSync = value;
                OnPropertyChanged("POSSync");
            }
        }
        private bool _mFBOMBlockDesc;
        /// <summary>
        /// Counted by HasAnyManufacturing after MFCloseJobs.
        /// </summary>
        public bool MFBOMBlockDesc
        {
            get
            {
                return _mFBOMBlockDesc;
            }
            set
            {
                _mFBOMBlockDesc = value;
                OnPropertyChanged("MFBOMBlockDesc");
            }
        }
        private bool _invInventoryActive { get; set; }
        /// <summary>
        /// The getter overrides the store for administrators. Callers comparing the value they
        /// assigned with the value they read back will see a difference whenever IsAdmin is true.
        /// </summary>
        public bool InvInventoryActive
        {
            get
            {
                // IsAdmin is tested before the store. With IsAdmin true and the store false this
                // returns true; with IsAdmin false it returns the store. The store is kept, so a
                // value assigned while IsAdmin was true shows through once IsAdmin becomes false.
                if (IsAdmin)
                    return true;
                else
                    return _invInventoryActive;
            }
            set
            {
                // Stores and notifies even while the getter ignores the store. A listener that
                // reads the property right after false is assigned to an administrator still sees
                // true.
                _invInventoryActive = value;
                OnPropertyChanged("InvInventoryActive");
            }
        }
        private bool _invIncompatibleItems { get; set; }
        /// <summary>
        /// Same IsAdmin override as InvInventoryActive. Because HasAnyInv reads both, that
        /// aggregate is true for every administrator.
        /// </summary>
        public bool InvIncompatibleItems
        {
            get
            {
                // Example: IsAdmin true and a stored false give true, while IsAdmin false and a
                // stored true give true from the store.
                if (IsAdmin)
                    return true;
                else
                    return _invIncompatibleItems;
            }
            set
            {
                _invIncompatibleItems = value;
                OnPropertyChanged("InvIncompatibleItems");
            }
        }
        private bool _wSChangeCenter;
        /// <summary>
        /// Last check of HasAnyWS.
        /// </summary>
        public bool WSChangeCenter
        {
            get
            {
                return _wSChangeCenter;
            }
            set
            {
                _wSChangeCenter = value;
                OnPropertyChanged("WSChangeCenter");
            }
        }
        private bool _trackUser;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool TrackUser
        {
            get
            {
                return _trackUser;
            }
            set
            {
                _trackUser = value;
                OnPropertyChanged("TrackUser");
            }
        }
        private bool _mobPerformanceDashboard;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobPerformanceDashboard
        {
            get
            {
                return _mobPerformanceDashboard;
            }
            set
            {
                _mobPerformanceDashboard = value;
                OnPropertyChanged("MobPerformanceDashboard");
            }
        }
        private bool _pOSReinstallStoredProcedures;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSReinstallStoredProcedures
        {
            get
            {
                return _pOSReinstallStoredProcedures;
            }
            set
            {
                _pOSReinstallStoredProcedures = value;
                OnPropertyChanged("POSReinstallStoredProcedures");
            }
        }
        private bool _cRMTaskListing { get; set; }
        /// <summary>
        /// First check of HasAnyCRMReport.
        /// </summary>
        public bool CRMTaskListing
        {
            get
            {
                return _cRMTaskListing;
            }
            set
            {
                _cRMTaskListing = value;
                OnPropertyChanged("CRMTaskListing");
            }
        }
        private bool _cRMOverdueTask { get; set; }
        /// <summary>
        /// Second check of HasAnyCRMReport.
        /// </summary>
        public bool CRMOverdueTask
        {
            get
            {
                return _cRMOverdueTask;
            }
            set
            {
                _cRMOverdueTask = value;
                OnPropertyChanged("CRMOverdueTask");
            }
        }
        private bool _cRMStatusGroups { get; set; }
        /// <summary>
        /// Third check of HasAnyCRMReport.
        /// </summary>
        public bool CRMStatusGroups
        {
            get
            {
                return _cRMStatusGroups;
            }
            set
            {
                _cRMStatusGroups = value;
                OnPropertyChanged("CRMStatusGroups");
            }
        }
        private bool _cRMProductivity { get; set; }
        /// <summary>
        /// Last of the four flags in HasAnyCRMReport.
        /// </summary>
        public bool CRMProductivity
        {
            get
            {
                return _cRMProductivity;
            }
            set
            {
                _cRMProductivity = value;
                OnPropertyChanged("CRMProductivity");
            }
        }
        private bool _aPRebateSetup;
        /// <summary>
        /// The three rebate flags are read by no aggregate.
        /// </summary>
        public bool APRebateSetup
        {
            get
            {
                return _aPRebateSetup;
            }
            set
            {
                _aPRebateSetup = value;
                OnPropertyChanged("APRebateSetup");
            }
        }
        private bool _aPProcessRebate;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool APProcessRebate
        {
            get
            {
                return _aPProcessRebate;
            }
            set
            {
                _aPProcessRebate = value;
                OnPropertyChanged("APProcessRebate");
            }
        }
        private bool _aPRebateReport;
        /// <summary>
        /// Read by no aggregate; HasAnyPayablesReports does not include it.
        /// </summary>
        public bool APRebateReport
        {
            get
            {
                return _aPRebateReport;
            }
            set
            {
                _aPRebateReport = value;
                OnPropertyChanged("APRebateReport");
            }
        }
        private bool _posEFDRegisterSetup;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSEFDRegisterSetup
        {
            get
            {
                return _posEFDRegisterSetup;
            }
            set
            {
                _posEFDRegisterSetup = value;
                OnPropertyChanged("POSEFDRegisterSetup");
            }
        }
        private bool _esdSetupRegistration;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool ESDSetupRegistration
        {
            get
            {
                return _esdSetupRegistration;
            }
            set
            {
                _esdSetupRegistration = value;
                OnPropertyChanged("ESDSetupRegistration");
            }
        }
        private bool _aRRRFinSPCOMM;
        /// <summary>
        /// Last check of HasAnyReceivablesReports.
        /// </summary>
        public bool ARRRFinSPCOMM
        {
            get
            {
                return _aRRRFinSPCOMM;
            }
            set
            {
                _aRRRFinSPCOMM = value;
                OnPropertyChanged("ARRRFinSPCOMM");
            }
        }
        private bool _posOpenCashDrawer;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSOpenCashDrawer
        {
            get
            {
                return _posOpenCashDrawer;
            }
            set
            {
                _posOpenCashDrawer = value;
                OnPropertyChanged("POSOpenCashDrawer");
            }
        }
        private bool _mobileUserLoginHistory;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MobileUserLoginHistory
        {
            get
            {
                return _mobileUserLoginHistory;
            }
            set
            {
                _mobileUserLoginHistory = value;
                OnPropertyChanged("MobileUserLoginHistory");
            }
        }
        /// <summary>
        /// Backing name uses the capitalised form of the property. It is separate from
        /// POSRePrintLastInvoice.
        /// </summary>
        private bool _POSReprintInvoiceFromHistory;
        public bool POSReprintInvoiceFromHistory
        {
            get
            {
                return _POSReprintInvoiceFromHistory;
            }
            set
            {
                _POSReprintInvoiceFromHistory = value;
                OnPropertyChanged("POSReprintInvoiceFromHistory");
            }
        }
        private bool _pOSOpenPreviousReceipts { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSOpenPreviousReceipts
        {
            get
            {
                return _pOSOpenPreviousReceipts;
            }
            set
            {
                _pOSOpenPreviousReceipts = value;
                OnPropertyChanged("POSOpenPreviousReceipts");
            }
        }
        private bool _pOSReversePreviousReceipts { get; set; }
        /// <summary>
        /// Separate from POSOpenPreviousReceipts; holding one does not imply the other.
        /// </summary>
        public bool POSReversePreviousReceipts
        {
            get
            {
                return _pOSReversePreviousReceipts;
            }
            set
            {
                _pOSReversePreviousReceipts = value;
                OnPropertyChanged("POSReversePreviousReceipts");
            }
        }
        private bool _iROverBudgetReq { get; set; }
        /// <summary>
        /// Separate from OverBudgetReq; the two stores are independent.
        /// </summary>
        public bool IROverBudgetReq
        {
            get
            {
                return _iROverBudgetReq;
            }
            set
            {
                _iROverBudgetReq = value;
                OnPropertyChanged("IROverBudgetReq");
            }
        }
        private bool _iRNonBudgetReq;
        /// <summary>
        /// Separate from NonBudgetReq.
        /// </summary>
        public bool IRNonBudgetReq
        {
            get
            {
                return _iRNonBudgetReq;
            }
            set
            {
                _iRNonBudgetReq = value;
                OnPropertyChanged("IRNonBudgetReq");
            }
        }
        private bool _mFReverseJobs;
        /// <summary>
        /// Counted by HasAnyManufacturing after MFBOMBlockDesc.
        /// </summary>
        public bool MFReverseJobs
        {
            get
            {
                return _mFReverseJobs;
            }
            set
            {
                _mFReverseJobs = value;
                OnPropertyChanged("MFReverseJobs");
            }
        }
        /// <summary>
        /// The backing name carries an extra letter before the AP part. It serves only
        /// APGRVAdjustmentApproval.
        /// </summary>
        private bool _mAPGRVAdjustmentApproval;
        /// <summary>
        /// Read by no aggregate; HasAnyAP does not include it.
        /// </summary>
        public bool APGRVAdjustmentApproval
        {
            get
            {
                return _mAPGRVAdjustmentApproval;
            }
            set
            {
                _mAPGRVAdjustmentApproval = value;
                OnPropertyChanged("APGRVAdjustmentApproval");
            }
        }
        private string _lastLoginDisplay;
        /// <summary>
        /// Text set by callers, not derived from LastLogin. Changing LastLogin leaves this value
        /// and its notification untouched.
        /// </summary>
        public string LastLoginDisplay
        {
            get
            {
                return _lastLoginDisplay;
            }
            set
            {
                _lastLoginDisplay = value;
                OnPropertyChanged("LastLoginDisplay");
            }
        }
        /// <summary>
        /// No notification is raised on assignment, unlike most properties here.
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Int with no notification. It starts at 0 and accepts any value, since nothing here
        /// checks a range.
        /// </summary>
        public int ImageStatus { get; set; }
        /// <summary>
        /// Public even though it backs IsMustChange. A direct write here changes IsMustChange
        /// without the notification its setter raises, so writers should go through IsMustChange.
        /// </summary>
        public bool _isMustChange { get; set; }
        /// <summary>
        /// Compact form of the same store-then-notify setter. It is separate from MustChange.
        /// </summary>
        public bool IsMustChange
        {
            get { return _isMustChange; }
            set { _isMustChange = value; OnPropertyChanged("IsMustChange"); }
        }
        /// <summary>
        /// Plain int with no notification, starting at 0. Nothing here increments it, resets it or
        /// enforces a limit.
        /// </summary>
        public int LoginAttempts { get; set; }

        private string _token { get; set; }
        /// <summary>
        /// String kept as assigned; this class does not relate it to TokenGerationTime.
        /// </summary>
        public string Token
        {
            get { return _token; }
            set { _token = value; OnPropertyChanged("Token"); }
        }
        private DateTime _tokenGerationTime { get; set; }
        /// <summary>
        /// Default DateTime until set. The name is spelled this way in both the property and the
        /// notification literal, so references must match it.
        /// </summary>
        public DateTime TokenGerationTime
        {
            get { return _tokenGerationTime; }
            set { _tokenGerationTime = value; OnPropertyChanged("TokenGerationTime"); }
        }
        private DateTime _lastPasswordChangedTime { get; set; }
        /// <summary>
        /// Default DateTime until set. This class does not compare it with anything or update it
        /// when Password changes.
        /// </summary>
        public DateTime LastPasswordChangedTime
        {
            get { return _lastPasswordChangedTime; }
            set { _lastPasswordChangedTime = value; OnPropertyChanged("LastPasswordChangedTime"); }
        }

        private bool _userRegDetails { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool UserRegDetails
        {
            get { return _userRegDetails; }
            set { _userRegDetails = value; OnPropertyChanged("UserRegDetails"); }
        }
        private bool _isMobileUser { get; set; }
        /// <summary>
        /// Read by no aggregate. No IsMobile… flag is consulted by any HasAny… property.
        /// </summary>
        public bool IsMobileUser
        {
            get { return _isMobileUser; }
            set { _isMobileUser = value; OnPropertyChanged("IsMobileUser"); }
        }

        private bool _isMonitorSalespersonsTracking { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMonitorSalespersonsTracking
        {
            get { return _isMonitorSalespersonsTracking; }
            set { _isMonitorSalespersonsTracking = value; OnPropertyChanged("IsMonitorSalespersonsTracking"); }
        }
        private bool _isMobileSalesOrder { get; set; }
        /// <summary>
        /// The IsMobile… flags from here to IsMobileInventoryIssue are independent stores; setting
        /// one never changes another.
        /// </summary>
        public bool IsMobileSalesOrder
        {
            get { return _isMobileSalesOrder; }
            set { _isMobileSalesOrder = value; OnPropertyChanged("IsMobileSalesOrder"); }
        }

        private bool _isMobileSalesQuote { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileSalesQuote
        {
            get { return _isMobileSalesQuote; }
            set { _isMobileSalesQuote = value; OnPropertyChanged("IsMobileSalesQuote"); }
        }
        private bool _isMobileFreehandQuote { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileFreehandQuote
        {
            get { return _isMobileFreehandQuote; }
            set { _isMobileFreehandQuote = value; OnPropertyChanged("IsMobileFreehandQuote"); }
        }
        private bool _isMobileCRMActivities { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileCRMActivities
        {
            get { return _isMobileCRMActivities; }
            set { _isMobileCRMActivities = value; OnPropertyChanged("IsMobileCRMActivities"); }
        }
        private bool _isMobileCapturePOD { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileCapturePOD
        {
            get { return _isMobileCapturePOD; }
            set { _isMobileCapturePOD = value; OnPropertyChanged("IsMobileCapturePOD"); }
        }
        private bool _isMobileCustomers { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileCustomers
        {
            get { return _isMobileCustomers; }
            set { _isMobileCustomers = value; OnPropertyChanged("IsMobileCustomers"); }
        }

        private bool _isMobileExpenseClaims { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileExpenseClaims
        {
            get { return _isMobileExpenseClaims; }
            set { _isMobileExpenseClaims = value; OnPropertyChanged("IsMobileExpenseClaims"); }
        }
        private bool _isMobileSalesInvoice { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileSalesInvoice
        {
            get { return _isMobileSalesInvoice; }
            set { _isMobileSalesInvoice = value; OnPropertyChanged("IsMobileSalesInvoice"); }
        }
        private bool _isMobileCreditNoteApproval { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileCreditNoteApproval
        {
            get { return _isMobileCreditNoteApproval; }
            set { _isMobileCreditNoteApproval = value; OnPropertyChanged("IsMobileCreditNoteApproval"); }
        }
        private bool _isMobileFinance { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileFinance
        {
            get { return _isMobileFinance; }
            set { _isMobileFinance = value; OnPropertyChanged("IsMobileFinance"); }
        }
        private bool _isMobileDeliveryAdvice { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileDeliveryAdvice
        {
            get { return _isMobileDeliveryAdvice; }
            set { _isMobileDeliveryAdvice = value; OnPropertyChanged("IsMobileDeliveryAdvice"); }
        }
        private bool _isMobileEnuiriesByItem { get; set; }
        /// <summary>
        /// The spelling of the name is used as is in the notification literal; references must
        /// match it.
        /// </summary>
        public bool IsMobileEnuiriesByItem
        {
            get { return _isMobileEnuiriesByItem; }
            set { _isMobileEnuiriesByItem = value; OnPropertyChanged("IsMobileEnuiriesByItem"); }
        }
        private bool _isMobileEnuiriesByLocation { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileEnuiriesByLocation
        {
            get { return _isMobileEnuiriesByLocation; }
            set { _isMobileEnuiriesByLocation = value; OnPropertyChanged("IsMobileEnuiriesByLocation"); }
        }
        private bool _isMobileWarehouseTransfer { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileWarehouseTransfer
        {
            get { return _isMobileWarehouseTransfer; }
            set { _isMobileWarehouseTransfer = value; OnPropertyChanged("IsMobileWarehouseTransfer"); }
        }
        private bool _isMobileBinTransfer { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileBinTransfer
        {
            get { return _isMobileBinTransfer; }
            set { _isMobileBinTransfer = value; OnPropertyChanged("IsMobileBinTransfer"); }
        }
        private bool _isMobileGoodsReceiving { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileGoodsReceiving
        {
            get { return _isMobileGoodsReceiving; }
            set { _isMobileGoodsReceiving = value; OnPropertyChanged("IsMobileGoodsReceiving"); }
        }

        private bool _isMobileStockCount { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileStockCount
        {
            get { return _isMobileStockCount; }
            set { _isMobileStockCount = value; OnPropertyChanged("IsMobileStockCount"); }
        }
        private bool _isMobilePutAway { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobilePutAway
        {
            get { return _isMobilePutAway; }
            set { _isMobilePutAway = value; OnPropertyChanged("IsMobilePutAway"); }
        }
        private bool _isMobileStockPick { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileStockPick
        {
            get { return _isMobileStockPick; }
            set { _isMobileStockPick = value; OnPropertyChanged("IsMobileStockPick"); }
        }
        private bool _isMobileJobWorkCentreTransfer { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileJobWorkCentreTransfer
        {
            get { return _isMobileJobWorkCentreTransfer; }
            set { _isMobileJobWorkCentreTransfer = value; OnPropertyChanged("IsMobileJobWorkCentreTransfer"); }
        }
        private bool _isMobileInventoryIssue { get; set; }
        /// <summary>
        /// Separate from IsMobileWSInventoryIssue and from WSInventoryIssue; each has its own
        /// store.
        /// </summary>
        public bool IsMobileInventoryIssue
        {
            get { return _isMobileInventoryIssue; }
            set { _isMobileInventoryIssue = value; OnPropertyChanged("IsMobileInventoryIssue"); }
        }

        private string _vendName  { get; set; }
        /// <summary>
        /// String kept as assigned, null until set; no member here reads it.
        /// </summary>
        public string VendName
        {
            get { return _vendName; }
            set { _vendName = value; OnPropertyChanged("VendName"); } 
        }

        private bool _isMobileWSCreateQuotation { get; set; }
        /// <summary>
        /// Read by no aggregate; WSQuote is a separate flag.
        /// </summary>
        public bool IsMobileWSCreateQuotation
        {
            get { return _isMobileWSCreateQuotation; }
            set { _isMobileWSCreateQuotation = value; OnPropertyChanged("IsMobileWSCreateQuotation"); }
        }

        private bool _isMobileWSProcessJob { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileWSProcessJob
        {
            get { return _isMobileWSProcessJob; }
            set { _isMobileWSProcessJob = value; OnPropertyChanged("IsMobileWSProcessJob"); }
        }
        private bool _isGLApprovalAdjusment { get; set; }
        /// <summary>
        /// Read by no aggregate; HasAnyGL does not include it.
        /// </summary>
        public bool IsGLApprovalAdjusment
        {
            get { return _isGLApprovalAdjusment; }
            set { _isGLApprovalAdjusment = value; OnPropertyChanged("IsGLApprovalAdjusment"); }
        }
        private bool _isMobileWSSchedule { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileWSSchedule
        {
            get { return _isMobileWSSchedule; }
            set { _isMobileWSSchedule = value; OnPropertyChanged("IsMobileWSSchedule"); }
        }
        private bool _isMobileWSInventoryIssue { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileWSInventoryIssue
        {
            get { return _isMobileWSInventoryIssue; }
            set { _isMobileWSInventoryIssue = value; OnPropertyChanged("IsMobileWSInventoryIssue"); }
        }

        private bool _isMobileProcuPurchaseRequisitions { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileProcuPurchaseRequisitions
        {
            get { return _isMobileProcuPurchaseRequisitions; }
            set { _isMobileProcuPurchaseRequisitions = value; OnPropertyChanged("IsMobileProcuPurchaseRequisitions"); }
        }
        private bool _isMobileProcuPurchaseOrder { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileProcuPurchaseOrder
        {
            get { return _isMobileProcuPurchaseOrder; }
            set { _isMobileProcuPurchaseOrder = value; OnPropertyChanged("IsMobileProcuPurchaseOrder"); }
        }
        private bool _isMobileWSServiceableItem { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool IsMobileWSServiceableItem
        {
            get { return _isMobileWSServiceableItem; }
            set { _isMobileWSServiceableItem = value; OnPropertyChanged("IsMobileWSServiceableItem"); }
        }
        private bool _wSServiceHistory;
        /// <summary>
        /// Last check of HasAnyWorkshopReports.
        /// </summary>
        public bool WSServiceHistory
        {
            get
            {
                return _wSServiceHistory;
            }
            set
            {
                _wSServiceHistory = value;
                OnPropertyChanged("WSServiceHistory");
            }
        }
        private bool _mFReverseJobEditQty;
        /// <summary>
        /// Last check of HasAnyManufacturing.
        /// </summary>
        public bool MFReverseJobEditQty
        {
            get
            {
                return _mFReverseJobEditQty;
            }
            set
            {
                _mFReverseJobEditQty = value;
                OnPropertyChanged("MFReverseJobEditQty");
            }
        }
        private bool _wRShipmentReport;
        /// <summary>
        /// Last check of HasAnyWarehouseReports.
        /// </summary>
        public bool WRShipmentReport
        {
            get
            {
                return _wRShipmentReport;
            }
            set
            {
                _wRShipmentReport = value;
                OnPropertyChanged("WRShipmentReport");
            }
        }
        private bool _isEditComponentCost;
        /// <summary>
        /// Third check of HasAnyInv even though the name has no Inv prefix.
        /// </summary>
        public bool IsEditComponentCost
        {
            get
            {
                return _isEditComponentCost;
            }
            set
            {
                _isEditComponentCost = value;
                OnPropertyChanged("IsEditComponentCost");
            }
        }
        private bool _isDispensingCashOnCashGuard { get; set; }
        /// <summary>
        /// Read by no member of this class.
        /// </summary>
        public bool IsDispensingCashOnCashGuard
        {
            get
            {
                return _isDispensingCashOnCashGuard;
            }
            set
            {
                _isDispensingCashOnCashGuard = value;
                OnPropertyChanged("IsDispensingCashOnCashGuard");
            }
        }
        private bool _mFBOMItemCostsOnReport;
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool MFBOMItemCostsOnReport
        {
            get
            {
                return _mFBOMItemCostsOnReport;
            }
            set
            {
                _mFBOMItemCostsOnReport = value;
                OnPropertyChanged("MFBOMItemCostsOnReport");
            }
        }
        private string _defaultLanguage;
        /// <summary>
        /// Text kept as assigned, null until set; nothing here checks it against a list of values.
        /// </summary>
        public string DefaultLanguage
        {
            get
            {
                return _defaultLanguage;
            }
            set
            {
                _defaultLanguage = value;
                OnPropertyChanged("DefaultLanguage");
            }
        }
        private bool _pOSDrawerGroups { get; set; }
        /// <summary>
        /// Read by no aggregate.
        /// </summary>
        public bool POSDrawerGroups
        {
            get { return _pOSDrawerGroups; }
            set
            {
                _pOSDrawerGroups = value;
                OnPropertyChanged("POSDrawerGroups");
            }
        }
        private Guid _sessionID;
        /// <summary>
        /// A Guid value type, so it can never be null. Nothing here generates a value; callers must
        /// assign one.
        /// </summary>
        public Guid SessionID
        {
            get
            {
                return _sessionID;
            }
            set
            {
                _sessionID = value;
                OnPropertyChanged("SessionID");
            }
        }
        private string _invNumber { get; set; }
        /// <summary>
        /// Starts a run of document-number strings ending with WSWIPNumber. Each is text, so any
        /// format, including leading zeros, is kept exactly as assigned, and none is read by
        /// another member.
        /// </summary>
        public string InvNumber
        {
            get
            {
                return _invNumber;
            }
            set
            {
                _invNumber = value;
                OnPropertyChanged("InvNumber");
            }
        }
        private string _sONumber { get; set; }
        /// <summary>
        /// Independent of InvNumber and the other number strings.
        /// </summary>
        public string SONumber
        {
            get
            {
                return _sONumber;
            }
            set
            {
                _sONumber = value;
                OnPropertyChanged("SONumber");
            }
        }
        private string _quoteNumber { get; set; }
        /// <summary>
        /// Separate from WSQuoteNumber further down.
        /// </summary>
        public string QuoteNumber
        {
            get
            {
                return _quoteNumber;
            }
            set
            {
                _quoteNumber = value;
                OnPropertyChanged("QuoteNumber");
            }
        }
        private string _pINumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string PINumber
        {
            get
            {
                return _pINumber;
            }
            set
            {
                _pINumber = value;
                OnPropertyChanged("PINumber");
            }
        }
        private string _pONumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string PONumber
        {
            get
            {
                return _pONumber;
            }
            set
            {
                _pONumber = value;
                OnPropertyChanged("PONumber");
            }
        }
        private string _rCNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string RCNumber
        {
            get
            {
                return _rCNumber;
            }
            set
            {
                _rCNumber = value;
                OnPropertyChanged("RCNumber");
            }
        }
        private string _dPNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string DPNumber
        {
            get
            {
                return _dPNumber;
            }
            set
            {
                _dPNumber = value;
                OnPropertyChanged("DPNumber");
            }
        }
        private string _jENumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string JENumber
        {
            get
            {
                return _jENumber;
            }
            set
            {
                _jENumber = value;
                OnPropertyChanged("JENumber");
            }
        }
        private string _cNNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string CNNumber
        {
            get
            {
                return _cNNumber;
            }
            set
            {
                _cNNumber = value;
                OnPropertyChanged("CNNumber");
            }
        }
        private string _dNNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string DNNumber
        {
            get
            {
                return _dNNumber;
            }
            set
            {
                _dNNumber = value;
                OnPropertyChanged("DNNumber");
            }
        }
        private string _rQNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string RQNumber
        {
            get
            {
                return _rQNumber;
            }
            set
            {
                _rQNumber = value;
                OnPropertyChanged("RQNumber");
            }
        }
        private string _quSysNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string QuSysNumber
        {
            get
            {
                return _quSysNumber;
            }
            set
            {
                _quSysNumber = value;
                OnPropertyChanged("QuSysNumber");
            }
        }
        private string _gRVNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string GRVNumber
        {
            get
            {
                return _gRVNumber;
            }
            set
            {
                _gRVNumber = value;
                OnPropertyChanged("GRVNumber");
            }
        }
        private string _tKNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string TKNumber
        {
            get
            {
                return _tKNumber;
            }
            set
            {
                _tKNumber = value;
                OnPropertyChanged("TKNumber");
            }
        }
        private string _sHNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string SHNumber
        {
            get
            {
                return _sHNumber;
            }
            set
            {
                _sHNumber = value;
                OnPropertyChanged("SHNumber");
            }
        }
        private string _mSNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string MSNumber
        {
            get
            {
                return _mSNumber;
            }
            set
            {
                _mSNumber = value;
                OnPropertyChanged("MSNumber");
            }
        }
        private string _cRNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string CRNumber
        {
            get
            {
                return _cRNumber;
            }
            set
            {
                _cRNumber = value;
                OnPropertyChanged("CRNumber");
            }
        }
        private string _rFQNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string RFQNumber
        {
            get
            {
                return _rFQNumber;
            }
            set
            {
                _rFQNumber = value;
                OnPropertyChanged("RFQNumber");
            }
        }
        private string _pSNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string PSNumber
        {
            get
            {
                return _pSNumber;
            }
            set
            {
                _pSNumber = value;
                OnPropertyChanged("PSNumber");
            }
        }
        private string _dANumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string DANumber
        {
            get
            {
                return _dANumber;
            }
            set
            {
                _dANumber = value;
                OnPropertyChanged("DANumber");
            }
        }
        private string _wONumber { get; set; }
        /// <summary>
        /// Separate from IWONumber; the two are not linked.
        /// </summary>
        public string WONumber
        {
            get
            {
                return _wONumber;
            }
            set
            {
                _wONumber = value;
                OnPropertyChanged("WONumber");
            }
        }
        private string _jBNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string JBNumber
        {
            get
            {
                return _jBNumber;
            }
            set
            {
                _jBNumber = value;
                OnPropertyChanged("JBNumber");
            }
        }
        private string _wPNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string WPNumber
        {
            get
            {
                return _wPNumber;
            }
            set
            {
                _wPNumber = value;
                OnPropertyChanged("WPNumber");
            }
        }
        private string _iWONumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string IWONumber
        {
            get
            {
                return _iWONumber;
            }
            set
            {
                _iWONumber = value;
                OnPropertyChanged("IWONumber");
            }
        }
        private string _pYNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string PYNumber
        {
            get
            {
                return _pYNumber;
            }
            set
            {
                _pYNumber = value;
                OnPropertyChanged("PYNumber");
            }
        }
        private string _cBNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string CBNumber
        {
            get
            {
                return _cBNumber;
            }
            set
            {
                _cBNumber = value;
                OnPropertyChanged("CBNumber");
            }
        }
        private string _lBNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string LBNumber
        {
            get
            {
                return _lBNumber;
            }
            set
            {
                _lBNumber = value;
                OnPropertyChanged("LBNumber");
            }
        }
        private string _pRONumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string PRONumber
        {
            get
            {
                return _pRONumber;
            }
            set
            {
                _pRONumber = value;
                OnPropertyChanged("PRONumber");
            }
        }
        private string _bMNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string BMNumber
        {
            get
            {
                return _bMNumber;
            }
            set
            {
                _bMNumber = value;
                OnPropertyChanged("BMNumber");
            }
        }
        private string _wSQuoteNumber { get; set; }
        /// <summary>
        /// Separate from QuoteNumber.
        /// </summary>
        public string WSQuoteNumber
        {
            get
            {
                return _wSQuoteNumber;
            }
            set
            {
                _wSQuoteNumber = value;
                OnPropertyChanged("WSQuoteNumber");
            }
        }
        private string _wSPJBNumber { get; set; }
        /// <summary>
        /// Separate from WSIJBNumber.
        /// </summary>
        public string WSPJBNumber
        {
            get
            {
                return _wSPJBNumber;
            }
            set
            {
                _wSPJBNumber = value;
                OnPropertyChanged("WSPJBNumber");
            }
        }
        private string _wSIJBNumber { get; set; }
        /// <summary>
        /// Stored as text with no parsing.
        /// </summary>
        public string WSIJBNumber
        {
            get
            {
                return _wSIJBNumber;
            }
            set
            {
                _wSIJBNumber = value;
                OnPropertyChanged("WSIJBNumber");
            }
        }
        private string _wSWIPNumber { get; set; }
        /// <summary>
        /// Last of the number strings.
        /// </summary>
        public string WSWIPNumber
        {
            get
            {
                return _wSWIPNumber;
            }
            set
            {
                _wSWIPNumber = value;
                OnPropertyChanged("WSWIPNumber");
            }
        }

        /// <summary>
        /// Read-only label computed on every read from IsAdmin and POSCash. No setter announces
        /// "Group", so a bound display will not hear of a change through this class alone.
        /// </summary>
        public string Group
        {
            get
            {
                // IsAdmin is tested first, so it outranks POSCash. Example: IsAdmin false and
                // POSCash false give "Users", the default for a fresh instance.
                if (IsAdmin)
                {
                    return "Administrators";
                }
                else if (POSCash)
                {
                    return "POS Cashiers";
                }
                else
                {
                    return "Users";
                }
            }
        }
        private string _passwordAgain { get; set; }
        /// <summary>
        /// Stored separately from Password. No member here compares the two, so any match check
        /// must be made by the caller.
        /// </summary>
        public string PasswordAgain
        {
            get
            {
                return _passwordAgain;
            }
            set
            {
                _passwordAgain = value;
                OnPropertyChanged("PasswordAgain");
            }
        }
        private string _arDepartment { get; set; }
        /// <summary>
        /// Text store independent of the nullable ARDept. Setting either one leaves the other as it
        /// was.
        /// </summary>
        public string ARDepartment
        {
            get
            {
                return _arDepartment;
            }
            set
            {
                _arDepartment = value;
                OnPropertyChanged("ARDepartment");
            }
        }
        private string _apDepartment { get; set; }
        /// <summary>
        /// Text store independent of APDept.
        /// </summary>
        public string APDepartment
        {
            get
            {
                return _apDepartment;
            }
            set
            {
                _apDepartment = value;
                OnPropertyChanged("APDepartment");
            }
        }
        private int _selectedSegmentIndex { get; set; }
        /// <summary>
        /// Int starting at 0 with no range check, so a negative or out-of-range value is stored
        /// unchanged.
        /// </summary>
        public int SelectedSegmentIndex
        {
            get
            {
                return _selectedSegmentIndex;
            }
            set
            {
                _selectedSegmentIndex = value;
                OnPropertyChanged("SelectedSegmentIndex");
            }
        }
        private int _selectedSegmentCodeIndex { get; set; }
        /// <summary>
        /// Independent of SelectedSegmentIndex and SelectedSegmentCodeText. Nothing here keeps the
        /// three in step.
        /// </summary>
        public int SelectedSegmentCodeIndex
        {
            get
            {
                return _selectedSegmentCodeIndex;
            }
            set
            {
                _selectedSegmentCodeIndex = value;
                OnPropertyChanged("SelectedSegmentCodeIndex");
            }
        }
        private string _selectedSegmentCodeText { get; set; }
        /// <summary>
        /// Text companion to SelectedSegmentCodeIndex; it is not derived from that index.
        /// </summary>
        public string SelectedSegmentCodeText
        {
            get
            {
                return _selectedSegmentCodeText;
            }
            set
            {
                _selectedSegmentCodeText = value;
                OnPropertyChanged("SelectedSegmentCodeText");
            }
        }

        private string _selectedDefaultCompanyLocation { get; set; }
        /// <summary>
        /// Text kept as assigned, null until set. It is separate from LocName.
        /// </summary>
        public string SelectedDefaultCompanyLocation
        {
            get
            {
                return _selectedDefaultCompanyLocation;
            }
            set
            {
                _selectedDefaultCompanyLocation = value;
                OnPropertyChanged("SelectedDefaultCompanyLocation");
            }
        }
    }
}
