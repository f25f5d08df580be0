/*
 * Builds one general-ledger journal in memory and posts it through GLEntryService. Callers
 * construct it with a date, currency and exchange rate, add lines with AddEntry or with one of the
 * reversal loaders (which read stored-procedure rows and feed them to AddEntry), set Source,
 * CustVendGenInvID and the other public fields, then call uCommit once. Lines collect in the
 * nested JournalEntries collection, which may merge and net lines that share a GL number and
 * department. uCommit checks dates, the licensed user count, the balance, account currency,
 * account security and departments, then hands the header and lines to GLEntryService.Commit.
 * RETURNTransJournalNumber can be read only after that, and account details are cached in the
 * static InteropHelper.GLExists dictionary shared across instances.
 */
#region Using namespaces

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.ControlPanel;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Common;
using Palladium.Model.DBContext;
using Palladium.Entities;
using ArgumentException = Palladium.Common.Helpers.ArgumentException;

#endregion

namespace Palladium.BusinessService.HelperService
{
    public class GLEntry : BaseService
    {
        #region fields

        /// <summary>
        /// Copied from the uCommit argument and passed on to GLEntryService.Commit.
        /// </summary>
        private long _adjustmentID;
        /// <summary>
        /// The services below are built by the constructors, with the given connection string when
        /// one is supplied.
        /// </summary>
        private GLEntryService _GLEntryService;
        private CurrencyService _currencyService;
        private CommonService _commonAccessService;
        /// <summary>
        /// Created empty by LoadData, so every instance starts with no lines; it holds all lines
        /// until uCommit posts them.
        /// </summary>
        private JournalEntries _journalEntries;
        /// <summary>
        /// False after LoadData. It becomes true when Commit reports success, or when uCommit finds
        /// no line with a non-zero amount; it blocks a second commit and guards the journal number
        /// read.
        /// </summary>
        private bool _isCommitted;
        /// <summary>
        /// Set from the Commit result; stays 0 when uCommit returns early because there were no
        /// non-zero lines.
        /// </summary>
        private long _journalNumber;
        private DateTime _transactionDate;
        /// <summary>
        /// LoadData replaces an empty or null code with the home currency code.
        /// </summary>
        private string _currencyCode { get; set; }  = "";
        /// <summary>
        /// With multicurrency on, LoadData rounds this to 6 places (1.23456789 becomes 1.234568);
        /// with it off, it is always 1.
        /// </summary>
        private decimal _exchangeRate { get; set; }  = decimal.One;
        private string _currentUserName;
        /// <summary>
        /// Company settings loaded in LoadData; uCommit and the reversal loaders read the
        /// connection string, install key and year boundary dates from it.
        /// </summary>
        private MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Number of logged-in sessions, filled during the licensed user check in uCommit.
        /// </summary>
        private short intActivatedUserCount;
        /// <summary>
        /// Session name and ID of the committing user; SessionID keeps its default empty Guid if no
        /// session is found for that user.
        /// </summary>
        private string SessionUserName;
        private Guid SessionID;
        private UserEntity _userSessionList;

        #endregion
        public string CurrencyCode
        {
            get { return _currencyCode; }
            set { _currencyCode = value; }
        }
        public decimal ExchangeRate
        {
            get { return _exchangeRate; }
            set { _exchangeRate = value; }
        }
        public UserEntity UserSessionList
        {
            get { return _userSessionList; }
            set { _userSessionList = value; }
        }
        /// <summary>
        /// Only readable after a commit has set _isCommitted. A journal with no non-zero lines also
        /// counts as committed, and then this returns 0.
        /// </summary>
        public long RETURNTransJournalNumber
        {
            get
            {
                if (!_isCommitted)
                {
                    throw new InvalidOperationException(ExceptionMessage.JournalNoUncommitedRead);
                }
                return _journalNumber;
            }
        }
        #region public properties

        /// <summary>
        /// Cast to byte and stored on the GLEntryEntity header in uCommit.
        /// </summary>
        public enum JournalEntryType
        {
            aecjet_General = 0,
            aecjet_SalesInvoices = 1,
            aecjet_PurchaseInvoices = 2,
            aecjet_InventoryAdjustments = 3,
            aecjet_BankReconEntries = 4,
            aecjet_Receipts = 5,
            aecjet_Payments = 6,
            aecjet_ReceiptPaymentJournal = 8
        }

        /// <summary>
        /// The bank reconciliation value is also passed to Commit separately as
        /// JournalAecjm_BankReconciliation.
        /// </summary>
        public enum JournalModule
        {
            aecjm_GeneralJournal = 0,
            aecjm_VendorsAndPurchases = 1,
            aecjm_CustomersAndSales = 2,
            aecjm_InventoryAndServices = 3,
            aecjm_BankReconciliation = 4 //Added for BankRecon Trans in GL Entries
        }

        /// <summary>
        /// This enum and the two bank reconciliation enums below are cast to byte for the header
        /// entity built in uCommit.
        /// </summary>
        public enum JournalEntryPayType
        {
            Unclassifed = 0,
            InvoicePayment = 1,
            MiscBillPayment = 2,
            CreditCardPayment = 3
        }

        public enum BankReconTransModuleTypes
        {
            General = 0,
            Vendor = 1,
            Customer = 2,
            Inventory = 3
        }

        public enum BankReconTransTransactionTypes
        {
            Misc = 0,
            Purchases = 1,
            Sales = 2,
            Payroll = 3,
            Transfers = 4,
            Payments = 5,
            Receipts = 6,
            Adjustments = 7
        }

        internal enum BankReconJETypes
        {
            Income = 0,
            Expense = 1,
            Adjustment = 2,
            SetupAdjustment = 3
        }
        #region ConstructorOverloads

        /// <summary>
        /// Constructor using the default connection string
        /// </summary>
        /// <param name="transactionDate"></param>
        /// <param name="currencyCode"></param>
        /// <param name="exchangeRate"></param>
        /// <param name="isJETypeForConsolidation"></param>
        /// <param name="currentUser"></param>
        public GLEntry(DateTime transactionDate, string currencyCode, decimal exchangeRate, bool isJETypeForConsolidation, string currentUser) : base(false)
        {
            // No connection string is given here, so the services use their own default, and
            // _dBContext stays whatever the base constructor set up.
            _GLEntryService = new GLEntryService();
            _currencyService = new CurrencyService();
            _commonAccessService = new CommonService("", false);

            // Public so callers can read the linked setup accounts for the transaction date.
            LinkedAccounts = new LinkedAccountForSetUpGLService(transactionDate, "");

            // Runs last because LoadData needs _commonAccessService to load the company settings.
            LoadData(transactionDate, currencyCode, exchangeRate, isJETypeForConsolidation, currentUser);
        }

        /// <summary>
        /// Constructor for using another connection string
        /// </summary>
        /// <param name="transactionDate"></param>
        /// <param name="currencyCode"></param>
        /// <param name="exchangeRate"></param>
        /// <param name="isJETypeForConsolidation"></param>
        /// <param name="currentUser"></param>
        /// <param name="connectionString">Connection string to the database</param>
        public GLEntry(DateTime transactionDate, string currencyCode, decimal exchangeRate, bool isJETypeForConsolidation, string currentUser, string connectionString) : base(false)
        {
            #region Initialize / instatiate _dbcontext class with new connection string
            // The base context is replaced only when a connection string is given; the reversal
            // loaders and ReturnDepartment run their stored procedures on _dBContext.
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new Model.DBContext.DbContext(connectionString);
            }
            #endregion
            _currentUserName = currentUser;

            _GLEntryService = new GLEntryService(connectionString);
            _currencyService = new CurrencyService(connectionString);
            _commonAccessService = new CommonService(connectionString, false);

            LinkedAccounts = new LinkedAccountForSetUpGLService(transactionDate, connectionString);

            LoadData(transactionDate, currencyCode, exchangeRate, isJETypeForConsolidation, currentUser);

        }
        #endregion
        /// <summary>
        /// Initialisation shared by both constructors: it resets the line collection and commit
        /// state, and it validates and normalises the currency and exchange rate.
        /// </summary>
        private void LoadData(DateTime transactionDate, string currencyCode, decimal exchangeRate, bool isJETypeForConsolidation, string currentUser)
        {
            _currentUserName = currentUser;

            // The returned settings replace the field. Later date and licence checks depend on the
            // settings loaded here.
            _mSysVariablesEntity = _commonAccessService.GetCompanySetttings(_mSysVariablesEntity);
            // The consolidation mode is fixed now, from the company setting and the caller's flag.
            _journalEntries = new JournalEntries(isJETypeForConsolidation);
            _isCommitted = false;

            _transactionDate = transactionDate;
            _currencyCode = string.IsNullOrEmpty(currencyCode) ? SystemVariables.PL_HomeCurrencyCode : currencyCode;
            // A zero or negative rate is rejected even when multicurrency is off, where the stored
            // rate would be 1 anyway.
            if (exchangeRate <= decimal.Zero)
            {
                throw new ArgumentException(ExceptionMessage.NegativeJEExchangeRateMessage);
            }

            _exchangeRate = SystemVariables.PL_MulticurrencyEnabled ? Math.Round(exchangeRate, 6) : decimal.One;
        }

        /// <summary>
        /// Public fields that callers set before uCommit. Source and CustVendGenInvID must be
        /// non-empty or uCommit throws; the rest are copied onto the header.
        /// </summary>
        public string Source;
        public string Comment;
        public bool IsReversed;
        public DateTime ReverseDate;
        public JournalModule CallingModule;
        public JournalEntryType EntryType;
        public string CustVendGenInvID;
        public JournalEntryPayType PayType;
        public BankReconTransModuleTypes BankReconType;
        public BankReconTransTransactionTypes BankReconTransType;
        /// <summary>
        /// Set by the reversal loaders to the department of the last row that had a non-zero
        /// department.
        /// </summary>
        public int ReversingEntryDepartment;
        public LinkedAccountForSetUpGLService LinkedAccounts;

        /// <summary>
        /// Validates and rounds one journal line before adding it to _journalEntries. isForeignBank
        /// and isJournal only relax the foreign-amount check and are not stored on the line.
        /// </summary>
        public void AddEntry(string glNumber, decimal homeAmount, bool amountIsCredit, string comment, int department = 0, decimal foreignAmount = 0, string source = "", bool isForeignBank = false, string currency = "", decimal exchange = 0, bool isJournal = false, bool isRevaluated = false, bool isVerified = false, string formula = "")
        {
            // A blank GL number is an error when an amount is given. With a zero amount the call
            // is silently ignored.
            if (string.IsNullOrWhiteSpace(glNumber) & homeAmount != decimal.Zero)
            {
                throw new AccountNotFoundException(ExceptionMessage.NullACNoMessage);
            }
            if (string.IsNullOrWhiteSpace(glNumber) & homeAmount == decimal.Zero)
            {
                return;
            }
            // Amounts must be zero or positive; the side of the entry comes only from
            // amountIsCredit.
            if (homeAmount < decimal.Zero)
            {
                throw new ArgumentException(ExceptionMessage.NegativeJEHomeCurAmountMessage);
            }

            // With departments disabled, any department is forced to 0, so the range check below
            // never runs.
            if (!SystemVariables.PL_DepartmentsEnabled)
            {
                department = 0;
            }
            if (department != 0)
            {
                // Non-zero departments must be four-digit values from 1000 to 9999 inclusive, so
                // 999 or 10000 throws.
                if (department < 1000 || department > 9999)
                {
                    throw new ArgumentException(ExceptionMessage.InvalidJEDepartmentMessage);
                }
            }
            if (foreignAmount < decimal.Zero)
            {
                throw new ArgumentException(ExceptionMessage.NegativeJEForeignCurMessage);
            }
            // A foreign amount needs multicurrency on. In a home-currency journal it is also
            // allowed only for a bank transfer comment, a foreign bank line or a journal line.
            if (foreignAmount > decimal.Zero)
            {
                if (!SystemVariables.PL_MulticurrencyEnabled)
                {
                    throw new ArgumentException(ExceptionMessage.InvalidForeignAmountMessage);
                }
                if ((_currencyCode.CompareTo(SystemVariables.PL_HomeCurrencyCode) == 0) & (comment != SystemVariables.BankTransfer && !isForeignBank && !isJournal))
                {
                    throw new ArgumentException(ExceptionMessage.ForeignCurInHomeCurMessage);
                }
            }

            //Rounding
            var decHomeAmount = Math.Round(homeAmount, 2, MidpointRounding.AwayFromZero);
            // Both amounts are rounded to cents away from zero (10.005 becomes 10.01), so the
            // balance check in uCommit sums rounded values.
            var decForeignAmount = Math.Round(foreignAmount, 2, MidpointRounding.AwayFromZero);

            // Arguments go in by position to match the Add signature, where isVerified and formula
            // come before isRevaluated.
            _journalEntries.Add(glNumber, decHomeAmount, amountIsCredit, comment, department, decForeignAmount, source, currency, exchange,  isVerified, formula, isRevaluated);
        }

        /// <summary>
        /// Returns copies that carry only GL number, side, home amount and formula, leaving
        /// department and foreign amounts at their defaults. If enumeration throws, it returns null
        /// instead of a list.
        /// </summary>
        internal List<JournalEntry> GetCreditDebitEntries()
        {
            List<JournalEntry> jEList = new List<JournalEntry>();
            try
            {
                foreach (JournalEntry je in _journalEntries)
                {
                    JournalEntry newJE = new JournalEntry();
                    newJE.GLNumber = je.GLNumber;
                    newJE.AmountIsCredit = je.AmountIsCredit;
                    newJE.AmountHome = je.AmountHome;
                    newJE.Formula = je.Formula;
                    jEList.Add(newJE);
                }
                return jEList;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Untyped collection of JournalEntry lines. Lines are looked up by GL number plus
        /// department with a linear scan.
        /// </summary>
        private class JournalEntries : CollectionBase
        {
            private bool _isConsolidateEntry;

            #region constructor

            public JournalEntries(bool isJETypeForConsolidation)
            {
                // ModeOff never merges lines, and ModeOn always merges them. NoJEEntries merges
                // unless the caller passed isJETypeForConsolidation true. Any other mode throws.
                switch (SystemVariables.PL_JournalConsolidation)
                {
                    //A/C summary has no Dept, no consolidation ever!
                    case LedgerConsolidationModeEnum.ModeOff:
                        _isConsolidateEntry = false;
                        break;
                    //A/C summary with Dept, Source JE yes, always summary
                    case LedgerConsolidationModeEnum.ModeOn:
                        _isConsolidateEntry = true;
                        break;
                    //based on user preference. hybrid
                    case LedgerConsolidationModeEnum.NoJEEntries:
                        _isConsolidateEntry = !isJETypeForConsolidation;
                        break;
                    default:
                        throw new ArgumentException(ExceptionMessage.InvalidConsolidationParamMessage);
                }
            }

            #endregion

            #region indexer

            /// <summary>
            /// Returns the first line with a matching GL number and department, or null if there is
            /// none. It may only be used when the collection merges lines.
            /// </summary>
            internal JournalEntry this[string GLNumber, int Department]
            {
                get
                {
                    if (!_isConsolidateEntry)
                    {
                        throw new InvalidOperationException("Non-Consolidated Entry cannot access consolidated methods.");
                    }
                    JournalEntry thisOne = null;
                    for (int i = 0; i <= InnerList.Count - 1; i++)
                    {
                        thisOne = (JournalEntry)InnerList[i];
                        if (thisOne.GLNumber == GLNumber & thisOne.Department == Department)
                        {
                            return thisOne;
                        }
                    }
                    return null;
                }
            }

            #endregion

            #region actual processing

            /// <summary>
            /// When merging, a line with an existing key is netted against it. For example, debit
            /// 100 plus credit 30 becomes debit 70, and debit 100 plus credit 150 becomes credit
            /// 50. Equal amounts on both sides remove the line. Otherwise a new line is appended.
            /// </summary>
            internal void Add(string GLNumber, decimal amount, bool isCredit, string comment, int department, decimal foreignAmount, string source, string currency = "", decimal exchange = 0, bool isVerified = false, string formula="", bool isRevaluated = false)
            {
                bool doRecord = false;
                // The non-short-circuit & still runs Contains, but the indexer is reached only
                // when merging is on.
                if (this.Contains(GLNumber, department) & _isConsolidateEntry)
                {
                    // Same side: the amounts add, and the existing line keeps its own comment,
                    // source, formula and currency, so the new values are dropped.
                    if (this[GLNumber, department].AmountIsCredit == isCredit)
                    {
                        this[GLNumber, department].AmountHome = this[GLNumber, department].AmountHome + (amount);
                        this[GLNumber, department].AmountForeign = this[GLNumber, department].AmountForeign + (foreignAmount);
                    }
                    else if (this[GLNumber, department].AmountHome > amount)
                    {
                        // Opposite side with a smaller new home amount nets in place only if the
                        // foreign amount can shrink too. Otherwise a separate line is recorded so
                        // no amount goes negative.
                        if (this[GLNumber, department].AmountForeign >= foreignAmount)
                        {
                            this[GLNumber, department].AmountHome = this[GLNumber, department].AmountHome - (amount);
                            this[GLNumber, department].AmountForeign = this[GLNumber, department].AmountForeign - (foreignAmount);
                        }
                        else
                        {
                            doRecord = true;
                        }
                    }
                    else if (this[GLNumber, department].AmountHome < amount)
                    {
                        // A larger new amount flips the existing line to the new side and keeps
                        // the excess, as long as the foreign amount moves the same way.
                        if (this[GLNumber, department].AmountForeign <= foreignAmount)
                        {
                            this[GLNumber, department].AmountIsCredit = isCredit;
                            this[GLNumber, department].AmountHome = (amount - this[GLNumber, department].AmountHome);
                            this[GLNumber, department].AmountForeign = (foreignAmount - this[GLNumber, department].AmountForeign);
                        }
                        else
                        {
                            doRecord = true;
                        }
                    }
                    else if (this[GLNumber, department].AmountForeign == foreignAmount)
                    {
                        // Equal home and foreign amounts on opposite sides cancel out, and the
                        // line is removed rather than kept at zero.
                        this[GLNumber, department].AmountHome = decimal.Zero;
                        this[GLNumber, department].AmountForeign = decimal.Zero;
                        this.Remove(GLNumber, department);
                    }
                    else
                    {
                        doRecord = true;
                    }
                }
                else
                {
                    doRecord = true;
                }
                // Reached for every call when merging is off, for a new key, and for netting cases
                // the foreign amounts do not allow.
                if (doRecord)
                {
                    JournalEntry thisOne = new JournalEntry();

                    thisOne.GLNumber = GLNumber;
                    thisOne.Department = department;
                    thisOne.AmountHome = amount;
                    thisOne.AmountForeign = foreignAmount;
                    //the currency type and exchange rate for the account are used for validation
                    thisOne.CurrencyCode = currency;
                    thisOne.ExchangeRate = exchange;
                    thisOne.AmountIsCredit = isCredit;
                    thisOne.Comment = comment;
                    thisOne.Source = source;
                    thisOne.Formula = formula;
                    thisOne.IsRevaluated = isRevaluated;
                    thisOne.IsVerified = isVerified;
                    InnerList.Add(thisOne);
                }
            }

            /// <summary>
            /// Scans from the end and removes the last line that has this GL number and department.
            /// Only allowed when merging is on.
            /// </summary>
            private void Remove(string GLNumber, int Department)
            {
                if (!_isConsolidateEntry)
                {
                    throw new InvalidOperationException(ExceptionMessage.ConsolidatedAccessDenied);
                }
                JournalEntry thisOne = null;
                for (int i = InnerList.Count - 1; i >= 0; i += -1)
                {
                    thisOne = (JournalEntry)InnerList[i];
                    if (thisOne.GLNumber == GLNumber & thisOne.Department == Department)
                    {
                        InnerList.Remove(thisOne);
                        return;
                    }
                }
            }


            /// <summary>
            /// Linear scan that works in either mode; Add calls it before checking the merge flag.
            /// </summary>
            private bool Contains(string GLNumber, int Department)
            {
                JournalEntry thisOne = null;
                for (int i = 0; i <= InnerList.Count - 1; i++)
                {
                    thisOne = (JournalEntry)InnerList[i];
                    if (thisOne.GLNumber == GLNumber & thisOne.Department == Department)
                    {
                        return true;
                    }
                }
                return false;
            }

            #endregion
        }

        /// <summary>
        /// Posts the collected lines once. The order is: commit guard, empty check, date range,
        /// required IDs, licence check, year selection, balancing, per-line account checks, then
        /// Commit. glHelper supplies the rounding and earnings accounts.
        /// </summary>
        public void uCommit(GLEntryHelperEntity glHelper = null, bool isBypassMultiCurrencyCheck = false, bool isDeliveryAdvice = false, long adjustmentID = 0, bool isLayBy = false, decimal layByPaidAmount = 0)
        {
            try
            {
                //Set connection string for the current user
                InteropHelper.SQLCnnString = _mSysVariablesEntity.PL_CurrentConnectionString;

                // Stored before the guard below, so a rejected second call still overwrites it.
                _adjustmentID = adjustmentID;

                if (_isCommitted)
                {
                    throw new InvalidOperationException(ExceptionMessage.JournalAlreadyCommitedMessage);
                }

                // Without an install key, GetTrialCount runs before any posting checks.
                if (string.IsNullOrEmpty(_mSysVariablesEntity.PL_InstallKey))
                {
                    _GLEntryService.GetTrialCount(250);
                }

                // A journal whose lines are all zero is marked committed without any database
                // write, and its journal number stays 0.
                if (!HasEntries())
                {
                    _isCommitted = true;
                    return;
                }
                // The transaction date must fall between the start of last year and the end of the
                // current year.
                if (_transactionDate > _mSysVariablesEntity.dteCurrentYearEnds)
                {
                    throw new DateOutOfRangeException(ExceptionMessage.BeyondTDateMessage);
                }
                if (_transactionDate < _mSysVariablesEntity.dteLYStarted)
                {
                    throw new DateOutOfRangeException(ExceptionMessage.EarlyTDateMessage);
                }
                if (string.IsNullOrEmpty(CustVendGenInvID) || string.IsNullOrEmpty(Source))
                {
                    throw new InvalidOperationException(ExceptionMessage.SourceIDRequiredMessage);
                }

                //Licensed user count check
                if (!SystemVariables.IsTerminal && !string.IsNullOrEmpty(_currentUserName) && !Palladium.Common.SharedConstants.IsWebstoreApiCall)
                {
                    var userActivateInfo = new clProdSet(clProdSet.ObberenApplication.SoftwareActivationProductID_32bit);
                    if ((userActivateInfo.GetInstallKey() != null) && (userActivateInfo.GetInstallKey()).ToString().Length > 0)
                    {
                        // Only UserSessionException escapes this block. Any other failure in the
                        // licence lookups is caught and ignored, and posting continues.
                        try
                        {
                            var dtUserCountList = userActivateInfo.GetUserCount((userActivateInfo.GetInstallKey()).ToString());
                            if (dtUserCountList.Rows.Count > 0)
                            {
                                var userService = new UserService("", false);
                                var intLoggedInUsers = userService.GetUserSessionCount(false);
                                intActivatedUserCount = Convert.ToInt16(intLoggedInUsers);
                                // The session rule applies only when logged-in sessions reach or
                                // exceed the licensed count; for example, 5 licensed and 5 logged
                                // in triggers it.
                                if (Convert.ToDecimal(dtUserCountList.Rows[0]["LicensedUserCount"]) <= intActivatedUserCount)
                                {
                                    //use the user who makes the journal entry
                                    UserSessionList = _GLEntryService.GetUserSessionListByUserName(_currentUserName);

                                    if (UserSessionList != null)
                                    {
                                        SessionUserName = UserSessionList.UserName;
                                        SessionID = UserSessionList.SessionID;
                                    }
                                    // The committing user's session must be the current one. If no
                                    // session was found, SessionID keeps its previous value
                                    // (initially the empty Guid), which must still match.
                                    if (SessionID != SystemVariables.UserSessionID)
                                    {
                                        throw new UserSessionException("The Login User Count has Reached the Allowed Software Activated Limit.");
                                    }
                                }
                            }
                        }
                        catch (UserSessionException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // A date before the current year began (but on or after last year's start, checked
                // above) posts into last year, and last year's accounts must exist. The flag picks
                // the department table and sets IsPostingBackwards.
                bool isCurrentDateInLastYear = false;
                //WHERE IS THE CURRENT DATE?
                if (_transactionDate < _mSysVariablesEntity.dteCurrentYearBegan)
                {
                    if (_commonAccessService.GetAccountsLYCount() == 0)
                    {
                        throw new DateOutOfRangeException(ExceptionMessage.LYNotExistMessage);
                    }
                    //it is a post in the past!
                    isCurrentDateInLastYear = true;
                }

                decimal decTotHomeCredits;
                decimal decTotHomeDebits;
                // Recomputes totals each pass. When they differ, a balancing line for the
                // difference is added on the smaller side, then the loop checks again. For
                // example, credits 100.00 and debits 99.98 add a 0.02 debit, and the next pass
                // breaks.
                while (true)
                {
                    decTotHomeCredits = default(decimal);
                    decTotHomeDebits = default(decimal);
                    //Total the credit and debit entries.
                    foreach (JournalEntry jentry in _journalEntries)
                    {
                        if (jentry.AmountIsCredit)
                        {
                            decTotHomeCredits += jentry.AmountHome;
                        }
                        else
                        {
                            decTotHomeDebits += jentry.AmountHome;
                        }
                    }

                    if (decTotHomeDebits != decTotHomeCredits)
                    {
                        // Foreign-currency journals balance to the exchange account, and delivery
                        // advices balance to their own linked account. Both paths dereference
                        // glHelper, so callers on these paths must pass one.
                        if (SystemVariables.PL_MulticurrencyEnabled && _currencyCode.CompareTo(SystemVariables.PL_HomeCurrencyCode) != 0)
                        {
                            decimal difference;
                            if (decTotHomeCredits > decTotHomeDebits)
                            {
                                difference = decTotHomeCredits - decTotHomeDebits;
                                AddEntry(glHelper.LinkedAcctTrans_CurrencyExchange, difference, false, SystemVariables.ExchangeRounding, 0);
                            }
                            else
                            {
                                difference = decTotHomeDebits - decTotHomeCredits;
                                AddEntry(glHelper.LinkedAcctTrans_CurrencyExchange, difference, true, SystemVariables.ExchangeRounding, 0);
                            }
                        }
                        else if (isDeliveryAdvice)
                        {
                            decimal difference;
                            if (decTotHomeCredits > decTotHomeDebits)
                            {
                                difference = decTotHomeCredits - decTotHomeDebits;
                                AddEntry(glHelper.LinkedAcctTrans_DeliveryAdvice, difference, false, SystemVariables.ExchangeRounding, 0);
                            }
                            else
                            {
                                difference = decTotHomeDebits - decTotHomeCredits;
                                AddEntry(glHelper.LinkedAcctTrans_DeliveryAdvice, difference, true, SystemVariables.ExchangeRounding, 0);
                            }
                        }
                        else
                        {
                            // Home-currency journals that are not delivery advices must already
                            // balance exactly. The message shows the debit total and then the
                            // credit total.
                            throw new AccountsUnbalancedException(string.Format(SystemVariables.DebitsNotMatchedMessage, Convert.ToString(decTotHomeDebits), Convert.ToString(decTotHomeCredits)));
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                // Fills account type, group, reconcile flag and currency on each line from the
                // shared cache. Each line is then checked for currency, security and department.
                foreach (JournalEntry JE in _journalEntries)
                {
                    //To get the GL number details
                    InteropHelper.GLEntry quickstorage = new InteropHelper.GLEntry();
                    // Cached accounts skip the database. A miss loads all accounts, finds the GL
                    // number, throws if it is unknown, and adds it to the cache for later
                    // journals.
                    if (InteropHelper.GLExists.ContainsKey(JE.GLNumber))
                    {
                        InteropHelper.GLExists.TryGetValue(JE.GLNumber, out quickstorage);
                        JE.AccountType = (Byte)quickstorage.AccType;
                        JE.GroupCode = (GroupCodeEnum)quickstorage.GroupCode;
                        JE.IsRecon = quickstorage.IsRecon;
                        JE.AccountCurrencyType = quickstorage.strCurrency;
                        // A foreign amount on a foreign-currency account needs that account's
                        // currency to match the journal currency. Bank transfer lines and the
                        // bypass flag skip the check, and the line is flagged as holding a foreign
                        // balance either way.
                        if (((JE.AmountForeign > decimal.Zero) && (JE.AccountCurrencyType.CompareTo(SystemVariables.PL_HomeCurrencyCode) != 0)))
                        {
                            if (!isBypassMultiCurrencyCheck)
                            {
                                //Bank transfers are exempt from the currency check.
                                if ((string.Compare(JE.AccountCurrencyType, _currencyCode) != 0) & (JE.Comment != SystemVariables.BankTransfer))
                                {
                                    throw new InvalidUserOperationException(ExceptionMessage.DifferentCurrencyTypeMessage);
                                }
                                JE.IsForeignBalanceInAccount = true;
                            }
                            else
                            {
                                JE.IsForeignBalanceInAccount = true;
                            }
                        }
                    }
                    else
                    {
                        AccountEntity acc = _GLEntryService.GetAllAccounts().Where(a => a.GLNumber == JE.GLNumber).FirstOrDefault();
                        if (acc == null)
                        {
                            throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, JE.GLNumber));
                        }

                        quickstorage.AccType = acc.AccType;
                        quickstorage.GroupCode = acc.GroupCode;
                        quickstorage.IsRecon = acc.Recon;
                        quickstorage.strCurrency = acc.Currency;
                        InteropHelper.GLExists.Add(JE.GLNumber, quickstorage);
                        // Reads the entry back from the cache just filled, so both branches set
                        // the line the same way.
                        InteropHelper.GLExists.TryGetValue(JE.GLNumber, out quickstorage);
                        JE.AccountType = (Byte)quickstorage.AccType;
                        JE.GroupCode = (GroupCodeEnum)quickstorage.GroupCode;
                        JE.IsRecon = quickstorage.IsRecon;
                        JE.AccountCurrencyType = quickstorage.strCurrency;

                        if (((JE.AmountForeign > decimal.Zero) && (JE.AccountCurrencyType.CompareTo(SystemVariables.PL_HomeCurrencyCode) != 0)))
                        {
                            if (!isBypassMultiCurrencyCheck)
                            {
                                //Bank transfers are exempt from the currency check.
                                if ((string.Compare(JE.AccountCurrencyType, _currencyCode) != 0) & (JE.Comment != SystemVariables.BankTransfer))
                                {
                                    throw new InvalidUserOperationException(ExceptionMessage.DifferentCurrencyTypeMessage);
                                }
                                JE.IsForeignBalanceInAccount = true;
                            }
                            else
                            {
                                JE.IsForeignBalanceInAccount = true;
                            }
                        }
                    }
                    // An account with any security rows accepts non-zero amounts only from users
                    // listed on it.
                    var lstAccountSec = _GLEntryService.GetAccountSec(JE.GLNumber);
                    if (lstAccountSec.Count() > 0)
                    {
                        if ((JE.AmountHome != decimal.Zero) || (JE.AmountForeign != decimal.Zero))
                        {
                            if (lstAccountSec.Where(a => a.UserName == _currentUserName).Any() == false)
                            {
                                throw new UserPrivilegeException(string.Format(ExceptionMessage.GLSecurityEnforcedAcc, Convert.ToString(JE.GLNumber)));
                            }
                        }
                    }
                    // A department the account does not carry in the chosen year's table is
                    // silently reset to 0 rather than rejected.
                    if (JE.Department != 0)
                    {
                        if ((isCurrentDateInLastYear ? _GLEntryService.GetCountFromAccountDeptLY(JE.GLNumber, JE.Department) : _GLEntryService.GetCountFromAccountDept(JE.GLNumber, JE.Department)) == 0)
                        {
                            JE.Department = 0;
                        }
                    }
                }

                // Earnings accounts come from glHelper; without it they stay null, while the
                // transaction earnings account below becomes an empty string.
                string LinkedAcctCYCurrEarning = null;
                string LinkedAcctCYRetainedEarning = null;
                if (glHelper != null)
                {
                    LinkedAcctCYCurrEarning = glHelper.LinkedAcctCY_CurrentEarnings;
                    LinkedAcctCYRetainedEarning = glHelper.LinkedAcctCY_RetainedEarnings;
                }

                GLEntryEntity glEntry = new GLEntryEntity
                {
                    BankReconTransType = (Byte)BankReconTransType,
                    BankReconType = (Byte)BankReconType,
                    CallingModule = (Byte)CallingModule,
                    Comment = Comment,
                    CurrencyCode = _currencyCode,
                    CustVendGenInvID = CustVendGenInvID,
                    EntryType = (Byte)EntryType,
                    ExchangeRate = _exchangeRate,
                    IsPostingBackwards = isCurrentDateInLastYear,
                    PayType = (Byte)PayType,
                    PL_HomeCurrencyCode = SystemVariables.PL_HomeCurrencyCode,
                    PL_MulticurrencyEnabled = SystemVariables.PL_MulticurrencyEnabled,
                    Source = Source,
                    TransactionDate = _transactionDate,
                    UserName = _currentUserName,
                    LinkedAcctTrCurrEarning = (glHelper == null) ? String.Empty : glHelper.LinkedAcctTrans_CurrentEarnings,
                    LinkedAcctCYCurrEarning = LinkedAcctCYCurrEarning,
                    LinkedAcctCYRetainedEarning = LinkedAcctCYRetainedEarning,
                    JournalAecjm_BankReconciliation = (byte)JournalModule.aecjm_BankReconciliation
                };


                // Commit receives the header, all lines and the adjustment ID. If it reports no
                // commit, _isCommitted stays false and the journal number cannot be read.
                var result = _GLEntryService.Commit(glEntry, _journalEntries.Cast<Palladium.Common.Helpers.JournalEntry>().ToList(), _adjustmentID);
                _isCommitted = result.IsCommitted;
                _journalNumber = result.JournalNumber;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// True when any line has a non-zero home or foreign amount; lines netted to zero are
        /// already removed by Add.
        /// </summary>
        private bool HasEntries()
        {
            foreach (JournalEntry thisOne in _journalEntries)
            {
                if (((thisOne.AmountHome != decimal.Zero) || (thisOne.AmountForeign != decimal.Zero)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads an existing journal with its sides swapped, so committing it cancels the original.
        /// The lookup date is reversalDateToUse when isUseSpecificDateForLookup is set, and the
        /// transaction date otherwise.
        /// </summary>
        public void LoadReversalEntryIntoObject(long journalNumber, bool isNoInventory, bool isUseSpecificDateForLookup = false, DateTime? reversalDateToUse = null, bool isForeignBank = false, bool isJournal = false, bool isAdjustPIGRVAccrualProcess = false)
        {
            //reverse date different from entry date for AdjustPIGRVAccrualProcess
            DateTime? transDate = isUseSpecificDateForLookup ? reversalDateToUse : this._transactionDate;
            // If the specific-date flag is set with a null date, every comparison here is false,
            // so the method ends at the historical adjustment error.
            if (transDate < _mSysVariablesEntity.dteEarliestAllowed)
            {
                throw new InvalidUserOperationException(ExceptionMessage.HistoricTransCantReversed);
            }
            bool currentYearAdj = false;
            // On or after the current year's start reads current-year data, and on or after last
            // year's start reads last-year data. Anything earlier throws.
            if (transDate >= _mSysVariablesEntity.dteCurrentYearBegan)
            {
                currentYearAdj = true;
            }
            else if (transDate >= _mSysVariablesEntity.dteLYStarted)
            {
                currentYearAdj = false;
            }
            else
            {
                throw new InvalidUserOperationException(ExceptionMessage.HistoricalAdjustError);
            }

            _dBContext.ClearParameters();
            _dBContext.CreateParameters();

            _dBContext.ProcedureName = "GetReversalEntry";

            _dBContext.AddParameters("JournalId", journalNumber);
            _dBContext.AddParameters("IsCurrentYearAdj", currentYearAdj);
            _dBContext.AddParameters("IsNoInventory", isNoInventory);
            _dBContext.AddParameters("IsAdjustPIGRVAccrualProcess", isAdjustPIGRVAccrualProcess);

            // Rows come from the GetReversalEntry stored procedure on this instance's context and
            // go through AddEntry's full validation.
            var rows = _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            foreach (var row in rows)
            {
                // A true caller flag treats every row as a foreign bank line; otherwise each row's
                // own IsForeignAcct flag decides.
                bool isFBnk = isForeignBank;
                if (!isForeignBank)
                {
                    isFBnk = row.IsForeignAcct;
                }

                //To get the Department used during the SI, PI, TB.
                if (row.Dept != 0)
                {
                    ReversingEntryDepartment = row.Dept;
                }

                // Original debits are added as credits, with the foreign debit amount, and credits
                // as debits. A row with neither amount above zero is skipped.
                if (row.Debits > decimal.Zero)
                {
                    AddEntry(row.GLNumber, row.Debits, true, "Correcting J" + Convert.ToString(journalNumber), row.Dept, row.DebitsF, "", isFBnk, row.Currency, row.Exchange, isJournal);
                }
                else if (row.Credits > decimal.Zero)
                {
                    AddEntry(row.GLNumber, row.Credits, false, "Correcting J" + Convert.ToString(journalNumber), row.Dept, row.CreditsF, "", isFBnk, row.Currency, row.Exchange, isJournal);
                }
            }
        }

        /// <summary>
        /// Same swap as LoadReversalEntryIntoObject but from GetReversalEntryGRV, with no date
        /// checks and no foreign bank or journal flag. Foreign amounts therefore pass AddEntry only
        /// in a foreign-currency journal.
        /// </summary>
        internal void LoadReversalEntryIntoObjectGRV(long journalNumber, DateTime grvDate, int yearAdj, System.Guid yearHist)
        {
            try
            {
                _dBContext.ProcedureName = "GetReversalEntryGRV";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalId", journalNumber);
                _dBContext.AddParameters("IsYearAdj", yearAdj);
                _dBContext.AddParameters("YearID", yearHist);

                var rows = _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                foreach (var row in rows)
                {
                    if (row.Dept != 0)
                    {
                        ReversingEntryDepartment = row.Dept;
                    }

                    if (row.Debits > decimal.Zero)
                    {
                        AddEntry(row.GLNumber, row.Debits, true, "GRV Conversion, Reversing J" + Convert.ToString(journalNumber), row.Dept, row.DebitsF);
                    }
                    else if (row.Credits > decimal.Zero)
                    {
                        AddEntry(row.GLNumber, row.Credits, false, "GRV Conversion, Reversing J" + Convert.ToString(journalNumber), row.Dept, row.CreditsF);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Delivery advice version of the GRV reversal: rows come from GetReversalEntryDA, get the
        /// same side swap and carry their own comment prefix.
        /// </summary>
        internal void LoadReversalEntryIntoObjectDeliveryAdvice(long journalNumber, DateTime daDate, int yearAdj, System.Guid yearHist)
        {
            try
            {
                _dBContext.ProcedureName = "GetReversalEntryDA";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalId", journalNumber);
                _dBContext.AddParameters("IsYearAdj", yearAdj);
                _dBContext.AddParameters("YearID", yearHist);

                var rows = _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                foreach (var row in rows)
                {
                    if (row.Dept != 0)
                    {
                        ReversingEntryDepartment = row.Dept;
                    }

                    if (row.Debits > decimal.Zero)
                    {
                        AddEntry(row.GLNumber, row.Debits, true, "Delivery Advice Conversion, Reversing J" + journalNumber.ToString(), row.Dept, row.DebitsF);
                    }
                    else if (row.Credits > decimal.Zero)
                    {
                        AddEntry(row.GLNumber, row.Credits, false, "Delivery Advice Conversion, Reversing J" + journalNumber.ToString(), row.Dept, row.CreditsF);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns the department the stored procedure finds for the journal and GL number. A null
        /// GL number is sent as DBNull, and no row or a null value gives 0.
        /// </summary>
        public int ReturnDepartment(long journalNumber, string gLNumber, bool currentYearAdj)
        {
            _dBContext.ProcedureName = "GetDepartmentForGLNumber";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("JourID", journalNumber);
            _dBContext.AddParameters("GLNumber", (gLNumber == null) ? DBNull.Value : (object)gLNumber);
            _dBContext.AddParameters("IsCurrentYearAdj", currentYearAdj);

            var result = _dBContext.ExecWithStoreProcedure<int?>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            if (result.HasValue)
            {
                return Convert.ToInt32(result);
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
