/*
 * Posts general-ledger journal entries and answers ledger lookups against the company database.
 * Commit does the main work inside one TransactionScope. It checks or records a foreign exchange
 * rate, picks a journal ID, and inserts the header and lines. It then adjusts account and
 * department balances, writes bank reconciliation rows, posts the current-earnings effect, and
 * verifies the ledger through CheckGLBalanced, which uses GetGLBalance and GetGLBalanceLY. Every
 * stored-procedure call goes through the inherited _dBContext by setting its procedure name and
 * then building its parameter list, so calls on one instance must not overlap. The remaining
 * methods look up accounts, counts, control accounts and user sessions.
 */
using Palladium.Entities;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.BusinessService.ControlPanel;
using Palladium.Model.DBContext;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;

namespace Palladium.BusinessService
{
    /// <summary>
    /// Holds one CurrencyService alongside the database context inherited from BaseService. Both
    /// constructors call base(false), and the one taking a connection string points the context and
    /// the currency service at that string.
    /// </summary>
    public class GLEntryService : BaseService
    {
        #region Private Members
        /// <summary>
        /// Used only by Commit, to read the exchange-rate list and to add a rate row when the
        /// transaction date has none for the entry's currency.
        /// </summary>
        CurrencyService _currencyService;
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps whatever context BaseService set up and creates a CurrencyService through its
        /// parameterless constructor.
        /// </summary>
        public GLEntryService()
            : base(false)
        {
            this._currencyService = new CurrencyService();
        }

        /// <summary>
        /// Replaces the inherited context only for a non-empty connection string, so null or empty
        /// leaves the base context in place. The string is still passed unchanged to the
        /// CurrencyService constructor in every case.
        /// </summary>
        public GLEntryService(string connectionString)
            : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
                _dBContext = new DbContext(connectionString);
            this._currencyService = new CurrencyService(connectionString);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// GetTrialCount
        /// </summary>
        /// <returns></returns>
        public int GetTrialCount(int PL_DemoTransCount = 0)
        {
            // Counts journal headers across the current, last-year and history tables, but returns
            // as soon as the running total exceeds PL_DemoTransCount. The result is therefore the
            // full total only when it stays at or under that limit. Example with limit 100: 150
            // current rows return 150 at once. With 40 current, 30 last-year and 50 history rows,
            // the total goes 40, then 70, then returns 120. With the default limit 0, any current
            // row ends the count there.
            try
            {
                // Get count of journal entries
                int journalEntriesCount = 0;
                journalEntriesCount = _dBContext.Repository<tblJournal>().Table().Count();

                // The test is strictly greater, so a count equal to the limit goes on to add the
                // next table.
                if (journalEntriesCount > PL_DemoTransCount)
                    return journalEntriesCount;

                //Get Prev count of journal entries
                journalEntriesCount += _dBContext.Repository<tblJournalLY>().Table().Count();
                if (journalEntriesCount > PL_DemoTransCount)
                    return journalEntriesCount;

                //Get History count of journal entries
                journalEntriesCount += _dBContext.Repository<tblJournalHist>().Table().Count();

                // History is added with no further check, so this is the sum of all three tables.
                return journalEntriesCount;
            }
            catch (Exception ex)
            {
                // Whatever the count queries raise is rethrown to the caller unchanged in type;
                // nothing is logged or converted here.
                throw ex;
            }
        }


        /// <summary>
        /// GetAllAccounts
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountEntity> GetAllAccounts()
        {
            // Runs the GetAccountDetailsList procedure on the context's connection string with an
            // empty parameter list. ADONetOperations.ConvertToList then maps the returned table
            // rows to AccountEntity objects.
            try
            {
                var dbParameters = new List<SqlParameter>();
                // Get all account details from tblAccounts
                var accountsList = ADONetOperations.ConvertToList<AccountEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAccountDetailsList", dbParameters));
                return accountsList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends the account number as the AccountNo parameter to GetAccountsSec and maps the
        /// returned rows to AccountsSecEntity. There is no try/catch here, so database errors go
        /// straight to the caller.
        /// </summary>
        public IEnumerable<AccountsSecEntity> GetAccountSec(string accountNo)
        {           
            // Get the records in table [tblAccountsSec] by passing the account number parameter
            var dbParameters = new List<SqlParameter>()
            {
                new SqlParameter() { ParameterName = "AccountNo", Value = accountNo }
            };
            return ADONetOperations.ConvertToList<AccountsSecEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAccountsSec", dbParameters));              
        }

        /// <summary>
        /// Counts through LINQ on the repository rather than a stored procedure. A row counts only
        /// when both the GL number and the user name match, and 0 means no row pairs this account
        /// with this user.
        /// </summary>
        public int GetCountFromAccountSec(string accountNo, string userName)
        {
            // Get record count in table [tblAccountsSec] by passing GLNumber and UserName parameters
            return _dBContext.Repository<tblAccountsSec>().Table().Where(s => s.intGLNumber == accountNo && s.strUserName == userName).Count();            
        }

        public int GetCountFromAccountDept(string accountNo, int department)
        {
            // Get record count in table [tblAccountsDept] by passing GLNumber and Department parameters
            var dbParameters = new List<SqlParameter>()
            {
                new SqlParameter() { ParameterName = "AccountNo", Value = accountNo },
                new SqlParameter() { ParameterName = "Department", Value = department }
            };            
            // The count is read from the first column of the first returned row. An empty result
            // makes Rows[0] throw, and a DBNull in that cell makes Convert.ToInt32 throw, so the
            // procedure must always return one value.
            var sql_account_adapter = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCountFromAccountDeptCount", dbParameters);            
            return Convert.ToInt32(sql_account_adapter.Rows[0][0]);
        }

        /// <summary>
        /// Same pattern as GetCountFromAccountDept, but through the last-year procedure
        /// GetCountFromAccountDeptLYCount, with the same first-cell rule for the result.
        /// </summary>
        public int GetCountFromAccountDeptLY(string accountNo, int department)
        {
            var dbParameters = new List<SqlParameter>()
            {
                new SqlParameter() { ParameterName = "AccountNo", Value = accountNo },
                new SqlParameter() { ParameterName = "Department", Value = department }
            };
            var aData = ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCountFromAccountDeptLYCount", dbParameters);
            return Convert.ToInt32(aData.Rows[0][0]);
        }

        /// <summary>
        /// GetAllAccountsLegend
        /// </summary>
        /// <returns></returns>
        public IEnumerable<AccountsLegendEntity> GetAllAccountsLegend()
        {
            try
            {
                // Runs the procedure with no parameters and returns its rows as
                // AccountsLegendEntity objects.
                _dBContext.ProcedureName = "GetAllAccountsLegend";
                // The timeout is set on the shared context, not on a single command. It applies to
                // this call and to later calls through the same context unless something else
                // changes it.
                _dBContext.CommandTimeout = 1800;
                return _dBContext.ExecWithStoreProcedure<AccountsLegendEntity>(_dBContext.GetExecuteSqlCommand());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// GetGLBalance
        /// </summary>
        /// <returns></returns>
        public decimal GetGLBalance()
        {
            // Asks the GetGLBalance procedure for one decimal, with a parameter list that is
            // created but left empty. FirstOrDefault turns an empty result into 0, which
            // CheckGLBalanced then reads as balanced.
            _dBContext.ProcedureName = "GetGLBalance";
            _dBContext.CreateParameters();           
            return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
        }

        /// <summary>
        /// GetGLBalanceLY
        /// </summary>
        /// <returns></returns>
        public decimal GetGLBalanceLY()
        {
            // Computes the last-year balance in code from tblAccountsLY: the summed balances of
            // account types 1 and 4 minus those of types 2, 3 and 5. The cast to decimal? makes an
            // empty group sum to null, which ?? turns into 0. A type with no accounts therefore
            // adds nothing instead of failing.
            var assets_LiabilitiesAndEquityBalance = (_dBContext.Repository<tblAccountsLY>().Table().Where(s => s.intAccType == 1 || s.intAccType == 4).Sum(s => (decimal?)s.decBalance) ?? 0)
                                 - (_dBContext.Repository<tblAccountsLY>().Table().Where(s => s.intAccType == 2 || s.intAccType == 3 || s.intAccType == 5).Sum(s => (decimal?)s.decBalance) ?? 0);

            // Takes the balance of the first account flagged bitLinkCEarnings, or 0 when none is
            // flagged, and subtracts it. Example: types 1 and 4 total 10,000, types 2, 3 and 5
            // total 7,000, and the linked account holds 3,000, giving 0, which CheckGLBalanced
            // accepts.
            var linkedToCurrentBalance = _dBContext.Repository<tblAccountsLY>().Table().Where(s => s.bitLinkCEarnings == true).Select(s => s.decBalance).FirstOrDefault();

            return assets_LiabilitiesAndEquityBalance - linkedToCurrentBalance;
        }

        /// <summary>
        /// Commit
        /// </summary>
        /// <returns></returns>
        public GLEntryReturnEntity Commit(GLEntryEntity GLEntry, List<JournalEntry> JournalEntries, long adjustmentID = 0)
        {
            // Posts one journal entry and returns its journal number with a committed flag. An
            // adjustmentID of 0 means a new journal: a header row is inserted under a fresh ID.
            // Any other value reuses that ID, inserts no header, and appends lines after the
            // highest existing line number. GLEntry.IsPostingBackwards selects the last-year
            // tables instead of the current-year ones.
            try
            {
                // Every step below, the exchange-rate insert included, runs inside this scope.
                // Complete is reached only after a posting loop breaks out successfully. Any
                // exception thrown before that leaves the scope uncompleted, so on disposal the
                // ambient transaction rolls back the work enlisted in it.
                using (var scope = new TransactionScope())
                {
                    // The rate check below runs only when multicurrency is on and the entry's code
                    // differs from the home code. Because CompareTo is called on the entry's code,
                    // a null code throws NullReferenceException before anything is posted.
                    GLEntryReturnEntity glEntryReturnEntity = new GLEntryReturnEntity();

                    // if multi currency is on and the entry currency is not home currecny
                    // and not adjustment then check if the exchange rate is allowed to be changed.
                    // if not then raise an error
                    // or if not exist then add to the table
                    if (GLEntry.PL_MulticurrencyEnabled && GLEntry.CurrencyCode.CompareTo(GLEntry.PL_HomeCurrencyCode) != 0)
                    {
                        // Loads the whole exchange-rate list once and filters it in memory for the
                        // three lookups that follow.
                        var currencyExList = _currencyService.GetCurrencyExchangeList().ToList();
                        // Finds the latest rate date on or before the transaction date for this
                        // currency. The cast to DateTime? makes Max return null instead of
                        // throwing when no such date exists. Example: rates dated 1 January and 1
                        // March with a transaction on 15 February yield 1 January.
                        var currencyExMaxDate = currencyExList.Where(x => x.Currency == GLEntry.CurrencyCode && x.ExchangeDate <= GLEntry.TransactionDate).Select(x => (DateTime?)x.ExchangeDate).Max();
                        // Picks the row at that date. When the maximum date is null no
                        // ExchangeDate equals it, so currencyEx is null and the range check is
                        // skipped.
                        var currencyEx = currencyExList.Where(x => x.Currency == GLEntry.CurrencyCode && x.ExchangeDate == currencyExMaxDate).FirstOrDefault();

                        if (currencyEx != null)
                        {
                            // The entered rate must lie within the row's MinRate and MaxRate, both
                            // bounds included. Example: with bounds 1.2000 and 1.5000, a rate of
                            // 1.5 passes and 1.6 throws. The exception message shows both limits
                            // with four decimals and thousands separators, and nothing is posted.
                            if (GLEntry.ExchangeRate < currencyEx.MinRate || GLEntry.ExchangeRate > currencyEx.MaxRate)
                                throw new InvalidUserOperationException(string.Format(ExceptionMessage.InvalidCurrencyExcRateMessage, currencyEx.MinRate.ToString("#,##0.0000"), currencyEx.MaxRate.ToString("#,##0.0000")));
                        }

                        // Independent of the range check, a rate row is added only when none
                        // exists for this currency at exactly the transaction date. The comparison
                        // uses the full DateTime, so a time part on TransactionDate prevents a
                        // match with a date-only row.
                        if (!currencyExList.Where(c => c.Currency == GLEntry.CurrencyCode && c.ExchangeDate == GLEntry.TransactionDate).Any())
                        {
                            // The new row stores the entered rate with very wide bounds. Later
                            // entries whose latest rate row is this one pass the range check with
                            // almost any positive rate.
                            var newCurrencyEx = new CurrencyExcEntity()
                            {
                                Currency = GLEntry.CurrencyCode,
                                ExchangeDate = GLEntry.TransactionDate,
                                Rate = GLEntry.ExchangeRate,
                                MinRate = 0.000001M,
                                MaxRate = 1000000000M
                            };

                            // Runs inside the scope opened above and before any journal row is
                            // written.
                            _currencyService.AddCurrencyExchange(newCurrencyEx);
                        }
                    }



// Then add a row in tblJournal table
                    long journalID;
                    // Current-year path. The backwards path below follows the same steps against
                    // the LY tables, but also updates current-year balance slots and posts
                    // retained earnings.
                    if (!GLEntry.IsPostingBackwards)
                    {
                        // Each pass picks a journal ID and posts everything. A SqlException
                        // numbered 2627, which the catch below treats as a primary key violation,
                        // restarts the pass so a fresh maximum is read. Any other exception leaves
                        // both the loop and the scope.
                        while (true)  // repeat as long as there is a primary key violation
                        {
                            // Get max value of JournID from tblJournal table
                            journalID = 0;
                            try
                            {
                                if (adjustmentID == 0)
                                {
                                    var dbParameters = new List<SqlParameter>();
                                    try
                                    {
                                        // If the table is empty or the first cell cannot be read
                                        // or converted, the catch sets the value to 0, so the
                                        // first journal gets ID 1. Example: a stored maximum of
                                        // 1041 becomes 1042 after the increment below.
                                        journalID = System.Convert.ToInt64(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetMaxJournalID", dbParameters).Rows[0][0]);
                                    }
                                    catch { journalID = 0; /* no max journal ID available */}

                                    journalID++;  // for the next row in the table					
                                }
                                else
                                    journalID = adjustmentID;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }

                            // From here on, any SqlException is tested for the primary key case
                            // before anything else.
                            try
                            {
                                // Only new journals get a header row; adjustments add lines under
                                // the header that already exists.
                                if (adjustmentID == 0)
                                {
                                    // Add row into tblJournal with new journal ID and user information and transaction information
                                    _dBContext.ProcedureName = "JournalInsert";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("JournID", journalID);
                                    _dBContext.AddParameters("UserID", GLEntry.UserName);
                                    // SysDate records today's date, while TransDate keeps only the
                                    // date part of the transaction date.
                                    _dBContext.AddParameters("SysDate", DateTime.Today);
                                    _dBContext.AddParameters("TransDate", GLEntry.TransactionDate.Date);
                                    _dBContext.AddParameters("Module", GLEntry.CallingModule);
                                    _dBContext.AddParameters("EntType", GLEntry.EntryType);
                                    // A null header Source or Comment is sent as DBNull, so the
                                    // procedure receives SQL NULL rather than a parameter with no
                                    // value.
                                    _dBContext.AddParameters("Source", GLEntry.Source != null ? GLEntry.Source : (object)DBNull.Value);
                                    _dBContext.AddParameters("Comment", GLEntry.Comment != null ? GLEntry.Comment : (object)DBNull.Value);
                                    _dBContext.AddParameters("CuVeInID", GLEntry.CustVendGenInvID);
                                    _dBContext.AddParameters("PayType", GLEntry.PayType);
                                    // The insert runs without reading a result, so failures
                                    // surface only as exceptions. A 2627 error here, when another
                                    // insert has just taken the same ID, sends the loop round
                                    // again.
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }


                                // Now add a line for each item in the table tblJournalEnt
                                // Reset the journal line number
                                Int32 lineNum = 0;
                                // If it is an adjustment tran then get the current count of lines in the record
                                if (adjustmentID != 0)
                                {
                                    var dbParameters = new List<SqlParameter>()
                                    {
                                        new SqlParameter() { ParameterName = "AdjustmentID", Value = adjustmentID }
                                    };
                                    lineNum = System.Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetJournalEntMaxLine", dbParameters).Rows[0][0]);
                                }




                                // Lines are posted in list order. The same list is walked again
                                // afterwards for department-level current earnings.
                                foreach (var journalEntry in JournalEntries)
                                {
                                    // Both effective amounts are computed before the zero check.
                                    // They feed the journal line, the account and department
                                    // balances, and the bank transaction alike.
                                    decimal effectiveDebitAndCreditAmount = journalEntry.EffectiveAmount();
                                    decimal effectiveDebitAndCreditForeignAmount = journalEntry.EffectiveAmountForeign();
                                    // A line whose home and foreign amounts are both 0 is skipped
                                    // entirely on this path: no journal line, balance change or
                                    // bank row, and no line number is used.
                                    if (journalEntry.AmountHome != 0 || journalEntry.AmountForeign != 0)
                                    {
                                        lineNum++;  // increment lineNum for entries into Journal entries table                                       


                                        _dBContext.ProcedureName = "JournalEntInsert";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("JournID", journalID);
                                        _dBContext.AddParameters("LineNum", lineNum);
                                        _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                        _dBContext.AddParameters("Amount", effectiveDebitAndCreditAmount);
                                        // Debits and Credits split the plain home amount by
                                        // AmountIsCredit, while Amount carries the effective
                                        // value. Example: a credit line of 250 sends Debits 0 and
                                        // Credits 250. The foreign columns follow the same rule.
                                        _dBContext.AddParameters("Debits", journalEntry.AmountIsCredit ? 0 : journalEntry.AmountHome);
                                        _dBContext.AddParameters("Credits", journalEntry.AmountIsCredit ? journalEntry.AmountHome : 0);
                                        _dBContext.AddParameters("Comment", journalEntry.Comment != null ? journalEntry.Comment : (object)DBNull.Value);
                                        // A department of 0 means none and is stored as NULL.
                                        _dBContext.AddParameters("intDept", journalEntry.Department != 0 ? journalEntry.Department : (object)DBNull.Value);
                                        _dBContext.AddParameters("decAmountF", effectiveDebitAndCreditForeignAmount);
                                        _dBContext.AddParameters("decDebitsF", journalEntry.AmountIsCredit ? 0 : journalEntry.AmountForeign);
                                        _dBContext.AddParameters("decCreditsF", journalEntry.AmountIsCredit ? journalEntry.AmountForeign : 0);
                                        // Currency falls back from the line's code, when
                                        // non-empty, to the header's code, and then to NULL.
                                        _dBContext.AddParameters("strCurrency", !string.IsNullOrEmpty(journalEntry.CurrencyCode) ? journalEntry.CurrencyCode : GLEntry.CurrencyCode != null ? GLEntry.CurrencyCode : (object)DBNull.Value);
                                        // A line exchange rate of 0 means the line has no rate of
                                        // its own, so the header rate is used.
                                        _dBContext.AddParameters("decExchange", journalEntry.ExchangeRate == 0 ? GLEntry.ExchangeRate : journalEntry.ExchangeRate);
                                        _dBContext.AddParameters("bitForeignAcct", journalEntry.IsForeignBalanceInAccount);
                                        // The unallocated amount starts out equal to the effective
                                        // home amount of the line.
                                        _dBContext.AddParameters("decUnAllocatedAmt", effectiveDebitAndCreditAmount);
                                        _dBContext.AddParameters("strFormula", journalEntry.Formula != null ? journalEntry.Formula : (object)DBNull.Value);
                                        _dBContext.AddParameters("bitVerified", journalEntry.IsVerified);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();


                                        // Next increment the account balance.  need to increase by change (Debits - credits)
                                        _dBContext.ProcedureName = "AccountUpdateCY";
                                        // The current-year balance update receives both effective
                                        // amounts unchanged.
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                        _dBContext.AddParameters("AmtChange", effectiveDebitAndCreditAmount);     // amount 1
                                        _dBContext.AddParameters("AmtChangeF", effectiveDebitAndCreditForeignAmount);  // amount 1 - foreign
                                        // ExecWithStoreProcedure<int> reads the first integer the
                                        // procedure returns. A 0, or no row at all since
                                        // FirstOrDefault then yields 0, is taken to mean the GL
                                        // number was not found. The resulting
                                        // AccountNotFoundException ends the commit without
                                        // Complete, so the entry rolls back.
                                        if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0)
                                            throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, journalEntry.GLNumber));
                                        _dBContext.Save();



                                        // Next increment the account's dept balance. need to increase by change cater for if department = 0|  need to increase by change (Debits - credits)

                                        if (journalEntry.Department != 0)
                                        {
                                            // Department balances change only for lines that have
                                            // a department. The home change goes into the first
                                            // amount slot only. The foreign change is sent only
                                            // when the account keeps a foreign balance, and 0
                                            // otherwise.
                                            _dBContext.ProcedureName = "AccountDeptUpdate";
                                            _dBContext.CreateParameters();
                                            _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                            _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                            _dBContext.AddParameters("AmtChange", effectiveDebitAndCreditAmount);     // amount 1
                                            _dBContext.AddParameters("AmtChange1", 0);   // amount 2
                                            _dBContext.AddParameters("AmtChange2", 0);     // amount 3                                            
                                            _dBContext.AddParameters("AmtChangeF", journalEntry.IsForeignBalanceInAccount ? effectiveDebitAndCreditForeignAmount : 0);
                                            _dBContext.AddParameters("AmtChange1F", 0);
                                            _dBContext.AddParameters("AmtChange2F", 0);
                                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                            _dBContext.Save();
                                        }
                                        // Finally add a row in tblBankAcctTrans for each bank account.
                                        if (!journalEntry.IsRevaluated && journalEntry.IsRecon)
                                        {
                                            //if new entry from bank reconciliation then transaction already added
                                            if (GLEntry.CallingModule != GLEntry.JournalAecjm_BankReconciliation)
                                            {
                                                // If not a bank recon then add transaction into bank database
                                                if (!journalEntry.IsForeignBalanceInAccount || journalEntry.AmountForeign != 0)  // add this check because if the account is a forieign acct and the foreign amount is zero then it should not go into the database
                                                {

                                                    // Reached only for reconciled, non-revalued lines of
                                                    // entries not raised by bank reconciliation. It is
                                                    // skipped for a foreign-balance account whose
                                                    // foreign amount is 0.
                                                    _dBContext.ProcedureName = "BankRecTransInsert";
                                                    _dBContext.CreateParameters();
                                                    _dBContext.AddParameters("LAcct", journalEntry.GLNumber);
                                                    _dBContext.AddParameters("Module", GLEntry.BankReconType);
                                                    _dBContext.AddParameters("TransType", GLEntry.BankReconTransType);
                                                    _dBContext.AddParameters("Comment", !string.IsNullOrEmpty(journalEntry.Comment) ? journalEntry.Comment : GLEntry.Comment != null ? GLEntry.Comment : (object)DBNull.Value);
                                                    _dBContext.AddParameters("JourDate", GLEntry.TransactionDate);
                                                    // Foreign-balance accounts record the foreign amount
                                                    // in the bank row; other accounts record the home
                                                    // amount.
                                                    if (journalEntry.IsForeignBalanceInAccount)
                                                    {
                                                        if (journalEntry.AmountForeign != 0)
                                                        {
                                                            // Example: a foreign credit of 100.00 sends Debits 0
                                                            // and Credits 100.00.
                                                            _dBContext.AddParameters("Debits", journalEntry.AmountIsCredit ? 0 : journalEntry.AmountForeign);      // we can record foreign amount here                                        
                                                            _dBContext.AddParameters("Credits", journalEntry.AmountIsCredit ? journalEntry.AmountForeign : 0);     // we can record foreign amount here
                                                        }
                                                        else  //if foreign amount = 0, we should not enter these 0 amounts into 
                                                        {
                                                            _dBContext.AddParameters("Debits", 0);
                                                            _dBContext.AddParameters("Credits", 0);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        _dBContext.AddParameters("Debits", journalEntry.AmountIsCredit ? 0 : journalEntry.IsRevaluated ? 0 : journalEntry.AmountHome);      // we can record foreign amount here                                        
                                                        _dBContext.AddParameters("Credits", journalEntry.AmountIsCredit ? journalEntry.IsRevaluated ? 0 : journalEntry.AmountHome : 0);     // we can record foreign amount here
                                                    }
                                                    _dBContext.AddParameters("JourID", journalID);
                                                    _dBContext.AddParameters("Source", !string.IsNullOrEmpty(journalEntry.Source) ? journalEntry.Source : GLEntry.Source != null ? GLEntry.Source : (object)DBNull.Value);
                                                    // EffAmount follows the same choice: the effective
                                                    // foreign amount for foreign-balance accounts,
                                                    // otherwise the effective home amount.
                                                    _dBContext.AddParameters("EffAmount", journalEntry.IsForeignBalanceInAccount ? effectiveDebitAndCreditForeignAmount : journalEntry.IsRevaluated ? 0 : effectiveDebitAndCreditAmount);
                                                    // The bank row is tied to its journal line through
                                                    // JourID and the same line number.
                                                    _dBContext.AddParameters("intLineNum", lineNum);
                                                    try
                                                    {
                                                        // Any failure of this insert is rethrown as
                                                        // AccountNotFoundException with the not-posted
                                                        // message, not only a SqlException. As a result it
                                                        // bypasses the 2627 retry and aborts the whole
                                                        // commit.
                                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                                    }
                                                    catch (Exception)
                                                    {
                                                        /* Not sure what the proper action is here if bank recon update fails, but this at least will
                                                         * prevent the program from inforring an input/output error when that happens and allow is to continue.
                                                         * It also doesn't seem to make sense that we are say the entry failed since the journal entry was still saved.
                                                         * There needs to be some thought about how updating BankRecon affects GL entry saving, because once again GL entry
                                                         * was already saved around this point, by the call to save() above. */
                                                        throw new AccountNotFoundException(ExceptionMessage.GLTransNotPostedMessage);
                                                    }
                                                    _dBContext.Save();
                                                }

                                            }

                                        }

                                    }


                                }
                                // After all lines, CommonFunctions.ReturnEffectiveCurrEarnAmount
                                // computes one current-earnings amount for the whole list. Nothing
                                // is posted when that amount is 0.
                                decimal currentEarningAmount = CommonFunctions.ReturnEffectiveCurrEarnAmount(JournalEntries);
                                if (currentEarningAmount != 0)
                                {
                                    _dBContext.Parameters.Clear();
                                    _dBContext.ProcedureName = "AccountUpdate";
                                    _dBContext.CreateParameters();

                                    // An empty linked current-earnings account is sent as NULL.
                                    // Whenever the procedure's first result is 0, the entry is
                                    // aborted with AccountNotFoundException.
                                    if (string.IsNullOrEmpty(GLEntry.LinkedAcctCYCurrEarning))
                                        _dBContext.AddParameters("GLNumber", DBNull.Value);//If the glnumber is null
                                    else
                                        _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctCYCurrEarning);

                                    // Only the first amount slot carries the earnings change; all
                                    // the others, foreign included, are 0.
                                    _dBContext.AddParameters("AmtChange", currentEarningAmount);     //amt 1
                                    _dBContext.AddParameters("AmtChange2", 0);     // amt2
                                    _dBContext.AddParameters("AmtChange1", 0);     //amt3
                                    _dBContext.AddParameters("AmtChangeF", 0);  // amt1 -foreign
                                    _dBContext.AddParameters("AmtChange2F", 0);
                                    _dBContext.AddParameters("AmtChange1F", 0);
                                    if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0) // cater for if the account not found
                                        throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, GLEntry.LinkedAcctCYCurrEarning));
                                    _dBContext.Save();
                                }

                                // Department-level current earnings are posted per line, to the
                                // linked current-earnings account under the line's department, and
                                // only for lines that have both a department and a nonzero
                                // earnings effect.
                                foreach (var journalEntry in JournalEntries)
                                {
                                    decimal currentEarningsEffectiveAmount = journalEntry.CurrentEarningsEffectiveAmount();
                                    if (journalEntry.Department != 0 && currentEarningsEffectiveAmount != 0)
                                    {
                                        _dBContext.ProcedureName = "AccountDeptUpdate";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctCYCurrEarning);
                                        _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                        _dBContext.AddParameters("AmtChange", currentEarningsEffectiveAmount);     // amount 1  
                                        _dBContext.AddParameters("AmtChange1", 0);   // amount 2
                                        _dBContext.AddParameters("AmtChange2", 0);     // amount 3                                    
                                        _dBContext.AddParameters("AmtChangeF", 0);
                                        _dBContext.AddParameters("AmtChange1F", 0);
                                        _dBContext.AddParameters("AmtChange2F", 0);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }
                                }



                                // Set only after every write for the entry has succeeded.
                                glEntryReturnEntity.JournalNumber = journalID;
                                // On a terminal the balance check is skipped and the entry is
                                // reported as committed without it.
                                if (!SystemVariables.IsTerminal)
                                {
                                    // CheckGLBalanced either returns true or throws, so an
                                    // unbalanced ledger aborts the commit inside the scope instead
                                    // of returning false.
                                    glEntryReturnEntity.IsCommitted = CheckGLBalanced(false);
                                }
                                else
                                    glEntryReturnEntity.IsCommitted = true;

                                // Leaves the retry loop; this is the only way the current-year
                                // path reaches scope.Complete.
                                break;
                            }
                            catch (SqlException ex)
                            {
                                //The exception is a primary key violation so we must increment Journal ID number and try again
                                if (ex.Number == 2627)
                                    continue;
                                else
                                    throw ex;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
                    else
                    {

                        // Backwards posting into last year uses the same retry scheme. Journal IDs
                        // come from the LY journal table, and each line updates both last-year and
                        // current-year balances.
                        while (true)  // repeat as long as there is a primary key violation
                        {
                            // Get max value of JournID from tblJournal table
                            journalID = 0;
                            try
                            {
                                if (adjustmentID == 0)
                                {
                                    var dbParameters = new List<SqlParameter>();
                                    // Unlike the current-year path there is no inner fallback: if
                                    // the maximum cannot be read or converted, the exception ends
                                    // the commit.
                                    journalID = System.Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetMaxJournalLYID", dbParameters).Rows[0][0]);
                                    journalID++;  // for the next row in the table
                                }
                                else
                                    journalID = adjustmentID;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }

                            try
                            {
                                // New journals only get a header in the LY journal. Unlike the
                                // current-year header, TransDate is sent with its time part.
                                if (adjustmentID == 0)
                                {
                                    // Add row into tblJournal with new journal ID and user information and transaction information

                                    _dBContext.ProcedureName = "JournalLYInsert";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("JournID", journalID);
                                    _dBContext.AddParameters("UserID", GLEntry.UserName);
                                    _dBContext.AddParameters("SysDate", DateTime.Today);
                                    _dBContext.AddParameters("TransDate", GLEntry.TransactionDate);
                                    _dBContext.AddParameters("Module", GLEntry.CallingModule);
                                    _dBContext.AddParameters("EntType", GLEntry.EntryType);
                                    _dBContext.AddParameters("Source", GLEntry.Source != null ? GLEntry.Source : (object)DBNull.Value);
                                    _dBContext.AddParameters("Comment", GLEntry.Comment != null ? GLEntry.Comment : (object)DBNull.Value);
                                    _dBContext.AddParameters("CuVeInID", GLEntry.CustVendGenInvID);
                                    _dBContext.AddParameters("PayType", GLEntry.PayType);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }



                                // Now add a line for each item in the table tblJournalEnt
                                // Reset the journal line number
                                Int32 lineNum = 0;

                                // If it is an adjustment tran then get the current count of lines in the record
                                if (adjustmentID != 0)
                                {
                                    var dbParameters = new List<SqlParameter>()
                                    {
                                        new SqlParameter() { ParameterName = "AdjustmentID", Value = adjustmentID }
                                    };
                                    // Adjustments continue after the highest line already stored
                                    // among the LY journal lines.
                                    lineNum = System.Convert.ToInt32(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetJournalEntLYMaxLine", dbParameters).Rows[0][0]);
                                }

                                foreach (var journalEntry in JournalEntries)
                                {
                                    decimal effectiveDebitAndCreditAmount = journalEntry.EffectiveAmount();
                                    decimal effectiveDebitAndCreditForeignAmount = journalEntry.EffectiveAmountForeign();
                                    if (journalEntry.AmountHome != 0 || journalEntry.AmountForeign != 0)
                                    {
                                        lineNum++;  // increment lineNum for entries into Journal

                                        _dBContext.ProcedureName = "JournalEntLYInsert";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("JournID", journalID);
                                        _dBContext.AddParameters("LineNum", lineNum);
                                        _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                        _dBContext.AddParameters("Amount", effectiveDebitAndCreditAmount);
                                        _dBContext.AddParameters("Debits", journalEntry.AmountIsCredit ? 0 : journalEntry.AmountHome);
                                        _dBContext.AddParameters("Credits", journalEntry.AmountIsCredit ? journalEntry.AmountHome : 0);
                                        // The LY journal line takes the header comment rather than
                                        // the line's own. Currency falls back only from the line
                                        // to the header, never to NULL. No formula or verified
                                        // flag is sent.
                                        _dBContext.AddParameters("Comment", GLEntry.Comment != null ? GLEntry.Comment : (object)DBNull.Value);
                                        _dBContext.AddParameters("intDept", journalEntry.Department != 0 ? journalEntry.Department : (object)DBNull.Value);
                                        _dBContext.AddParameters("decAmountF", effectiveDebitAndCreditForeignAmount);
                                        _dBContext.AddParameters("decDebitsF", journalEntry.AmountIsCredit ? 0 : journalEntry.AmountForeign);
                                        _dBContext.AddParameters("decCreditsF", journalEntry.AmountIsCredit ? journalEntry.AmountForeign : 0);
                                        _dBContext.AddParameters("strCurrency", !string.IsNullOrEmpty(journalEntry.CurrencyCode) ? journalEntry.CurrencyCode : GLEntry.CurrencyCode);
                                        _dBContext.AddParameters("decExchange", journalEntry.ExchangeRate == 0 ? GLEntry.ExchangeRate : journalEntry.ExchangeRate);
                                        _dBContext.AddParameters("bitForeignAcct", journalEntry.IsForeignBalanceInAccount);
                                        _dBContext.AddParameters("decUnAllocatedAmt", effectiveDebitAndCreditAmount);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();

                                        // Finds the line's account type by matching its GL number
                                        // against the number ranges in tblAccountsLegend. The
                                        // whole legend is loaded again for every posted line.
                                        var accountLegend = CommonFunctions.AccountTypeFromGLNumber(_dBContext.Repository<tblAccountsLegend>().Table()
                                            .Select(accountsLegend => new AccountsLegendEntity()
                                            {
                                                AccType = accountsLegend.intAccType,
                                                GLNumberFrom = accountsLegend.intGLNumberFrom,
                                                GLNumberTo = accountsLegend.intGLNumberTo
                                            }).ToList(), journalEntry.GLNumber);
                                        // Next increment the account balance.  need to increase by change (Debits - credits) depending on the account type

                                        _dBContext.ProcedureName = "AccountUpdate";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                        // Revenue and expense accounts get 0 in AmtChange and
                                        // AmtChange2, and the full change only in AmtChange1.
                                        // Accounts of any other type get the change in all three.
                                        // Example: a revenue line of 100 sends 0, 0, 100, while a
                                        // line of another type sends 100, 100, 100.
                                        _dBContext.AddParameters("AmtChange", (accountLegend == AccountTypeEnum.Revenue || accountLegend == AccountTypeEnum.Expense) ? 0 : effectiveDebitAndCreditAmount);      // amount 1
                                        _dBContext.AddParameters("AmtChange2", (accountLegend == AccountTypeEnum.Revenue || accountLegend == AccountTypeEnum.Expense) ? 0 : effectiveDebitAndCreditAmount);     // amount 2
                                        _dBContext.AddParameters("AmtChange1", effectiveDebitAndCreditAmount);     // amount 3
                                        // Foreign changes follow the same slot rule, and only for
                                        // accounts that keep a foreign balance; otherwise all
                                        // three foreign slots are 0.
                                        if (journalEntry.IsForeignBalanceInAccount)
                                        {
                                            _dBContext.AddParameters("AmtChangeF", ((accountLegend == AccountTypeEnum.Revenue || accountLegend == AccountTypeEnum.Expense) ? 0 : effectiveDebitAndCreditForeignAmount)); //amount 1 - foreign
                                            _dBContext.AddParameters("AmtChange2F", ((accountLegend == AccountTypeEnum.Revenue || accountLegend == AccountTypeEnum.Expense) ? 0 : effectiveDebitAndCreditForeignAmount)); // amount 2 - foreign
                                            _dBContext.AddParameters("AmtChange1F", effectiveDebitAndCreditForeignAmount);   // amount 3 - foreign
                                        }
                                        else
                                        {
                                            _dBContext.AddParameters("AmtChangeF", 0);  // amt1 -foreign
                                            _dBContext.AddParameters("AmtChange2F", 0);
                                            _dBContext.AddParameters("AmtChange1F", 0);
                                        }
                                        // The same not-found rule as in the current-year path: a
                                        // first result of 0 throws and rolls the entry back.
                                        if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0) // cater for if the account not found
                                            throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, journalEntry.GLNumber));
                                        _dBContext.Save();


                                        // Next increment the account's dept balance. need to increase by change if department has no value

                                        if (journalEntry.Department != 0)
                                        {
                                            // Department balances follow the same revenue and
                                            // expense slot rule as the account update above.
                                            _dBContext.ProcedureName = "AccountDeptUpdate";
                                            _dBContext.CreateParameters();
                                            _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                            _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                            if (accountLegend == AccountTypeEnum.Revenue || accountLegend == AccountTypeEnum.Expense)
                                            {
                                                _dBContext.AddParameters("AmtChange", 0);     // amount 1  
                                                _dBContext.AddParameters("AmtChange2", 0);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("AmtChange", effectiveDebitAndCreditAmount);     // amount 1  
                                                _dBContext.AddParameters("AmtChange2", effectiveDebitAndCreditAmount);   // amount 2
                                            }
                                            _dBContext.AddParameters("AmtChange1", effectiveDebitAndCreditAmount);
                                            if (journalEntry.IsForeignBalanceInAccount)
                                            {
                                                if (accountLegend == AccountTypeEnum.Revenue || accountLegend == AccountTypeEnum.Expense)
                                                {
                                                    _dBContext.AddParameters("AmtChangeF", 0);
                                                    _dBContext.AddParameters("AmtChange2F", 0);
                                                }
                                                else
                                                {
                                                    _dBContext.AddParameters("AmtChangeF", effectiveDebitAndCreditForeignAmount);
                                                    _dBContext.AddParameters("AmtChange2F", effectiveDebitAndCreditForeignAmount);
                                                }
                                                _dBContext.AddParameters("AmtChange1F", effectiveDebitAndCreditForeignAmount);
                                            }
                                            else
                                            {
                                                _dBContext.AddParameters("AmtChangeF", 0);
                                                _dBContext.AddParameters("AmtChange2F", 0);
                                                _dBContext.AddParameters("AmtChange1F", 0);
                                            }
                                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                            _dBContext.Save();
                                        }
                                    }


                                    // Next increment the account's balance ly. need to increase by change = just amount

                                    _dBContext.ProcedureName = "AccountsLYUpdate";
                                    // This update sits outside the nonzero-amount check, so it
                                    // runs for every line, zero lines included. An unknown GL
                                    // number on any line aborts the entry with the last-year
                                    // not-found message.
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                    _dBContext.AddParameters("AmtChange", effectiveDebitAndCreditAmount);    // amount 3						                                                                           
                                    // The foreign change is sent only for accounts that keep a
                                    // foreign balance.
                                    _dBContext.AddParameters("AmtChangeF", journalEntry.IsForeignBalanceInAccount ? effectiveDebitAndCreditForeignAmount : 0);   // amount 3 - foreign
                                    if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0) // cater for if the account not found.  rollback 
                                        throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountLYNotFoundMessage, journalEntry.GLNumber));
                                    _dBContext.Save();


                                    // Next increment the account's dept balance LY. need to increase by change cater for if department = 0)

                                    if (journalEntry.Department != 0)
                                    {
                                        // Last-year department balance, updated for every line
                                        // that has a department, whatever its amount.
                                        _dBContext.ProcedureName = "AccountsDeptLYUpdate";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("GLNumber", journalEntry.GLNumber);
                                        _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                        _dBContext.AddParameters("AmtChange", effectiveDebitAndCreditAmount);     // amount 3						
                                        _dBContext.AddParameters("AmtChangeF", journalEntry.IsForeignBalanceInAccount ? effectiveDebitAndCreditForeignAmount : 0);  // amount 3 - foreign
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }


                                    // Finally add a row in tblBankAcctTrans for each bank account but only if the account is housed in the bank database.
                                    if (!journalEntry.IsRevaluated && journalEntry.IsRecon)
                                    {
                                        //If does not come from bank reconciliation transaction already added
                                        if (GLEntry.CallingModule != GLEntry.JournalAecjm_BankReconciliation)
                                        {
                                            // Same bank-row rule as the current-year path. Here an
                                            // insert failure is not rewrapped, so a SqlException
                                            // from it reaches the 2627 check below.
                                            if (!journalEntry.IsForeignBalanceInAccount || journalEntry.AmountForeign != 0)  // add this check because if the account is a forieign acct and the foreign amount is zero then it should not go into the bank database
                                            {

                                                _dBContext.ProcedureName = "BankRecTransInsert";
                                                _dBContext.CreateParameters();
                                                _dBContext.AddParameters("LAcct", journalEntry.GLNumber);
                                                _dBContext.AddParameters("Module", GLEntry.BankReconType);
                                                _dBContext.AddParameters("TransType", GLEntry.BankReconTransType);
                                                _dBContext.AddParameters("Comment", !string.IsNullOrEmpty(journalEntry.Comment) ? journalEntry.Comment : GLEntry.Comment != null ? GLEntry.Comment : (object)DBNull.Value);
                                                _dBContext.AddParameters("JourDate", GLEntry.TransactionDate);
                                                if (journalEntry.IsForeignBalanceInAccount)
                                                {
                                                    if (journalEntry.AmountForeign != 0)
                                                    {
                                                        _dBContext.AddParameters("Debits", journalEntry.AmountIsCredit ? 0 : journalEntry.AmountForeign);      // we can record foreign amount here                                        
                                                        _dBContext.AddParameters("Credits", journalEntry.AmountIsCredit ? journalEntry.AmountForeign : 0);     // we can record foreign amount here
                                                    }
                                                    else  //if foreign amount = 0, we should not enter these 0 amounts into 
                                                    {
                                                        _dBContext.AddParameters("Debits", 0);
                                                        _dBContext.AddParameters("Credits", 0);
                                                    }

                                                }
                                                else
                                                {
                                                    _dBContext.AddParameters("Debits", journalEntry.AmountIsCredit ? 0 : journalEntry.IsRevaluated ? 0 : journalEntry.AmountHome);      // we should be record foreign amount here  
                                                    _dBContext.AddParameters("Credits", journalEntry.AmountIsCredit ? journalEntry.IsRevaluated ? 0 : journalEntry.AmountHome : 0);     // we should be record foreign amount here 
                                                }
                                                _dBContext.AddParameters("JourID", journalID != 0 ? journalID : (object)DBNull.Value);
                                                _dBContext.AddParameters("Source", !string.IsNullOrEmpty(journalEntry.Source) ? journalEntry.Source : GLEntry.Source != null ? GLEntry.Source : (object)DBNull.Value);
                                                _dBContext.AddParameters("EffAmount", journalEntry.IsForeignBalanceInAccount ? effectiveDebitAndCreditForeignAmount : journalEntry.IsRevaluated ? 0 : effectiveDebitAndCreditAmount);
                                                _dBContext.AddParameters("intLineNum", lineNum);
                                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                                _dBContext.Save();
                                            }
                                        }

                                    }


                                }




                                // PA-2625 - To start account's PL, BS or Control account LY numbers currency earning and retained earning balances
                                decimal currentEarningAmount = CommonFunctions.ReturnEffectiveCurrEarnAmount(JournalEntries);
                                // A nonzero combined amount makes three postings. The linked
                                // current-earnings account gets it in AmtChange1 only. The linked
                                // retained-earnings account gets it in AmtChange and AmtChange2.
                                // The linked LY earnings account gets it through AccountsLYUpdate.
                                // Example: 500 gives 0, 0, 500, then 500, 500, 0, then 500 in last
                                // year.
                                if (currentEarningAmount != 0)
                                {
                                    //Eg: PL-E.Earnings :GLAccountNo :1010-000-0000
                                    _dBContext.ProcedureName = "AccountUpdate";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctCYCurrEarning);
                                    _dBContext.AddParameters("AmtChange", 0);          //amt 1
                                    _dBContext.AddParameters("AmtChange2", 0);         // amt2
                                    _dBContext.AddParameters("AmtChange1", currentEarningAmount);    //amt3
                                    _dBContext.AddParameters("AmtChangeF", 0);  // amt1 -foreign
                                    _dBContext.AddParameters("AmtChange2F", 0);
                                    _dBContext.AddParameters("AmtChange1F", 0);
                                    if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0)
                                        throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, GLEntry.LinkedAcctCYCurrEarning));
                                    _dBContext.Save();

                                    //Eg : GE-E"Retained Earnings : GLACcountNO : 3020-000-0000
                                    _dBContext.ProcedureName = "AccountUpdate";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctCYRetainedEarning);
                                    _dBContext.AddParameters("AmtChange", currentEarningAmount);
                                    _dBContext.AddParameters("AmtChange2", currentEarningAmount);
                                    _dBContext.AddParameters("AmtChange1",0);    //amt3
                                    _dBContext.AddParameters("AmtChangeF", 0);  // amt1 -foreign
                                    _dBContext.AddParameters("AmtChange2F", 0);
                                    _dBContext.AddParameters("AmtChange1F", 0);
                                    if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0)
                                        throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, GLEntry.LinkedAcctCYRetainedEarning));
                                    _dBContext.Save();

                                    //Eg: PL-E.TR.Earnings :GLAccountNo :1015-000-0000
                                    _dBContext.ProcedureName = "AccountsLYUpdate";
                                    _dBContext.CreateParameters();
                                    // An empty linked LY earnings account is sent as NULL, and a
                                    // first result of 0 aborts the entry.
                                    if (string.IsNullOrEmpty(GLEntry.LinkedAcctTrCurrEarning))
                                        _dBContext.AddParameters("GLNumber", DBNull.Value);
                                    else
                                        _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctTrCurrEarning);
                                    _dBContext.AddParameters("AmtChange", currentEarningAmount);    // amount 3						                                                                           
                                    _dBContext.AddParameters("AmtChangeF",0);   // amount 3 - foreign
                                    if (_dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault() == 0) // cater for if the account not found.  rollback 
                                        throw new AccountNotFoundException(string.Format(ExceptionMessage.AccountNotFoundMessage, GLEntry.LinkedAcctTrCurrEarning));
                                    _dBContext.Save();

                                  
                                }

                                // Department-level earnings repeat the three account postings
                                // above under each line's department, for lines with a department
                                // and a nonzero earnings amount.
                                foreach (var journalEntry in JournalEntries)
                                {
                                    decimal currentEarningsEffectiveAmount = journalEntry.CurrentEarningsEffectiveAmount();
                                    if (journalEntry.Department != 0 && currentEarningsEffectiveAmount != 0)
                                    {
                                        _dBContext.ProcedureName = "AccountDeptUpdate";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctCYCurrEarning);
                                        _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                        _dBContext.AddParameters("AmtChange", 0);     // amount 1  
                                        // The current-earnings department row gets the amount in
                                        // AmtChange1 only, matching the account-level split.
                                        _dBContext.AddParameters("AmtChange1", currentEarningsEffectiveAmount);   // amount 2
                                        _dBContext.AddParameters("AmtChange2", 0);     // amount 3                                    
                                        _dBContext.AddParameters("AmtChangeF", 0);
                                        _dBContext.AddParameters("AmtChange1F", 0);
                                        _dBContext.AddParameters("AmtChange2F", 0);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();


                                        _dBContext.ProcedureName = "AccountDeptUpdate";
                                        _dBContext.CreateParameters();
                                        _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctCYRetainedEarning);
                                        _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                        // The retained-earnings department row gets the amount in
                                        // AmtChange and AmtChange2.
                                        _dBContext.AddParameters("AmtChange", currentEarningsEffectiveAmount);    // amount 1  ok
                                        _dBContext.AddParameters("AmtChange1", 0);   // amount 2
                                        _dBContext.AddParameters("AmtChange2", currentEarningsEffectiveAmount);     // amount 3	ok                                   
                                        _dBContext.AddParameters("AmtChangeF", 0);
                                        _dBContext.AddParameters("AmtChange1F", 0);
                                        _dBContext.AddParameters("AmtChange2F", 0);
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();

                                        // The LY department row uses the linked LY earnings
                                        // account, sent as NULL when empty.
                                        _dBContext.ProcedureName = "AccountsDeptLYUpdate";
                                        _dBContext.CreateParameters();
                                        if (string.IsNullOrEmpty(GLEntry.LinkedAcctTrCurrEarning))
                                            _dBContext.AddParameters("GLNumber", DBNull.Value);
                                        else
                                            _dBContext.AddParameters("GLNumber", GLEntry.LinkedAcctTrCurrEarning);
                                        _dBContext.AddParameters("DeptNumber", journalEntry.Department);
                                        _dBContext.AddParameters("AmtChange", currentEarningsEffectiveAmount);     // amount 3						
                                        _dBContext.AddParameters("AmtChangeF", 0);  // amount 3 - foreign
                                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                        _dBContext.Save();
                                    }
                                }




                                glEntryReturnEntity.JournalNumber = journalID;
                                if (!SystemVariables.IsTerminal)
                                {
                                    // Backwards entries must balance in both years. Each check
                                    // throws when unbalanced, so the result is true whenever this
                                    // line completes.
                                    glEntryReturnEntity.IsCommitted = CheckGLBalanced(false) && CheckGLBalanced(true);
                                }
                                else
                                    glEntryReturnEntity.IsCommitted = true;
                                // Leaves the backwards retry loop; this is the only way that path
                                // reaches scope.Complete.
                                break;
                            }
                            catch (SqlException ex)
                            {
                                //The exception is a primary key violation so we must increment Journal ID number and try again
                                if (ex.Number == 2627)
                                    continue;
                                else
                                    throw ex;
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                        }
                    }
                    // Reached only after a break from either loop. It marks the scope so that
                    // disposal at the end of the using block commits the transaction.
                    scope.Complete();

                    return glEntryReturnEntity;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Check GL is Balanced or not
        /// </summary>
        /// <param name="isCheckLY"></param>
        /// <returns></returns>
        private bool CheckGLBalanced(bool isCheckLY = false)
        {
            //Check GL is Balanced
            var isCheckCY = false;
            // The method returns true or throws; it never returns false, because each failing
            // check raises an exception instead of leaving its flag unset.
            var isCheckPL = false;

            // A failure to read the current balance becomes AccountNotFoundException with the
            // current-year message. A nonzero balance becomes AccountsUnbalancedException. Either
            // one propagates out of Commit and rolls the entry back.
            try
            {
                decimal glBalance;
                try
                {
                    glBalance = GetGLBalance();
                }
                catch (Exception)
                {
                    throw new AccountNotFoundException(ExceptionMessage.GLAccountNotFoundCurrentMessage);
                }

                // Any nonzero amount, even 0.01, counts as unbalanced; there is no tolerance.
                if (glBalance != 0m)
                    throw new AccountsUnbalancedException(ExceptionMessage.GLAccountUnbalancedCurrentMessage);

                isCheckCY = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Callers that check only the current year return here.
            if (!isCheckLY)
                return isCheckCY;

            if (isCheckLY)
            {
                // Same two-step check for last year, using GetGLBalanceLY and the previous-year
                // messages.
                try
                {
                    decimal glBalance;
                    try
                    {
                        glBalance = GetGLBalanceLY();
                    }
                    catch (Exception)
                    {
                        throw new AccountNotFoundException(ExceptionMessage.GLAccountNotFoundPreviousMessage);
                    }

                    if (glBalance != 0m)
                        throw new AccountsUnbalancedException(ExceptionMessage.GLAccountUnbalancedPreviousMessage);

                    isCheckPL = true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }

            // Both flags are true whenever execution reaches this line.
            return isCheckCY && isCheckPL;
        }

        /// <summary>
        /// Returns the customer's receivables GL number only when the first tblCoOpt row allows AR
        /// control accounts; with no options row, FirstOrDefault yields false. The customer is
        /// matched on strCustName against the argument. An unmatched name or a null GL number gives
        /// an empty string.
        /// </summary>
        public string GetARAccount(string strCustomerNo)
        {
            var bContImplementsControlAccount = _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitAllowControlAccAR).FirstOrDefault();
            string glNumber = string.Empty;
            if (bContImplementsControlAccount)
            {
                var strGLNuberAR = _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == strCustomerNo).Select(y => y.intGLNumberAR).FirstOrDefault();
                glNumber = (strGLNuberAR == null) ? string.Empty : strGLNuberAR.ToString();
            }
            return glNumber;
        }
        /// <summary>
        /// Same rules as GetARAccount, including the AR control-account flag, but returns the
        /// customer's deposit GL number.
        /// </summary>
        public string GetDepositAccount(string strCustomerNo)
        {
            var bContImplementsControlAccount = _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitAllowControlAccAR).FirstOrDefault();
            string glNumber = string.Empty;
            if (bContImplementsControlAccount)
            {
                string strGLNumberDeposit = _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == strCustomerNo).Select(y => y.intGLNumberDeposit).FirstOrDefault();
                glNumber = (strGLNumberDeposit == null) ? string.Empty : strGLNumberDeposit.ToString();
            }
            return glNumber;
        }

        /// <summary>
        /// AP counterpart of GetARAccount: checks bitAllowControlAccAP, matches the vendor on
        /// strVendName, and returns the AP GL number or an empty string.
        /// </summary>
        public string GetAPAccount(string strVendorNo)
        {
            bool bContImplementsControlAccount = _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitAllowControlAccAP).FirstOrDefault();
            string glNumber = string.Empty;
            if (bContImplementsControlAccount)
            {
                string strGLNuberAP = _dBContext.Repository<tblVendor>().Table().Where(x => x.strVendName == strVendorNo).Select(y => y.intGLNumberAP).FirstOrDefault();
                glNumber = (strGLNuberAP == null) ? string.Empty : strGLNuberAP.ToString();
            }
            return glNumber;
        }

        /// <summary>
        /// Returns the vendor's prepayment GL number under the same AP flag and empty-string rules
        /// as GetAPAccount.
        /// </summary>
        public string GetPrePayAccount(string strVendorNo)
        {
            bool bContImplementsControlAccount = _dBContext.Repository<tblCoOpt>().Table().Select(x => x.bitAllowControlAccAP).FirstOrDefault();
            string glNumber = string.Empty;
            if (bContImplementsControlAccount)
            {
                string strGLNuberPrePay = _dBContext.Repository<tblVendor>().Table().Where(x => x.strVendName == strVendorNo).Select(y => y.intGLNumberPrePay).FirstOrDefault();
                glNumber = (strGLNuberPrePay == null) ? string.Empty : strGLNuberPrePay.ToString();
            }
            return glNumber;
        }

        /// <summary>
        /// Reads session details for one user through the GetUserSessionListByUserName procedure,
        /// also passing SystemVariables.InstallKey. It uses the connection from
        /// manageConnectionString instead of this service's context. Returns the first mapped row,
        /// or null when none comes back.
        /// </summary>
        public UserEntity GetUserSessionListByUserName(string Username)
        {
            try
            {
                var dbParameters = new List<SqlParameter>();
                dbParameters.Add(new SqlParameter() { ParameterName = "UserName", Value = Username });
                dbParameters.Add(new SqlParameter() { ParameterName = "InstallKey", Value = SystemVariables.InstallKey });
                return ADONetOperations.ConvertToList<UserEntity>(ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(""), "GetUserSessionListByUserName", dbParameters)).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the rows for one document ID through the GetJournalEntryDocDT procedure as
        /// JournalEntryDocApprovalPendingDTEntity objects. Save is called after the read, as it is
        /// after the writes in Commit.
        /// </summary>
        public IEnumerable<JournalEntryDocApprovalPendingDTEntity> GetJournalEntryDocDT(string documentId)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalEntryDocDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocId", documentId);
                var _records = _dBContext.ExecWithStoreProcedure<JournalEntryDocApprovalPendingDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _records;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
