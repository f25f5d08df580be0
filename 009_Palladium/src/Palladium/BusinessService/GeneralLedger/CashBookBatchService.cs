/*
 * Posts and stores cash book batches. A batch of receipt and payment lines against one bank
 * account becomes a general ledger journal through GLEntry. processCashBookBatch then writes the
 * batch's header, line, project and tax rows with stored procedures, all inside one
 * TransactionScope. For an adjusting entry it first posts a correcting journal for the old
 * document and calls DeleteJournalEntryDoc before the new journal is built. Every call goes
 * through the one _dBContext from BaseService: each method sets ProcedureName and builds its
 * parameter list right before executing, so calls on one instance must not overlap. Company
 * settings read at construction supply the year boundaries used to classify adjustments.
 */
using Palladium.BusinessService.HelperService;
using Palladium.BusinessService.Home;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Properties.languages;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Palladium.BusinessService.GeneralLedger
{
    /// <summary>
    /// Keeps no per-call state of its own beyond the company settings read at construction. All
    /// batch data arrives in, and leaves through, the CashBookBatchHelperEntity passed to
    /// processCashBookBatch, which that method changes and returns. Database work uses the shared
    /// _dBContext, whose procedure name and parameter list are set per call, so one instance serves
    /// one call at a time.
    /// </summary>
    public class CashBookBatchService : BaseService
    {
        #region Private Properties

        /// <summary>
        /// Created with an empty string in both constructors. It supplies the company settings here
        /// and, at the end of processCashBookBatch, searches and saves the documents linked to the
        /// batch.
        /// </summary>
        CommonService _commonService;
        /// <summary>
        /// Company settings. processCashBookBatch reads dteCurrentYearBegan and dteLYStarted from
        /// it to decide whether an adjusted journal lies in the current year, in last year, or in
        /// an earlier period that is refused. It is passed into GetCompanySetttings while still
        /// null and replaced by that call's result.
        /// </summary>
        MSysVariablesEntity _mSysVariablesEntity = null;

        #endregion

        #region Constructor

        /// <summary>
        /// A call with no argument binds to this constructor rather than the one below, because C#
        /// overload resolution prefers a candidate that needs no default value filled in. It keeps
        /// whatever _dBContext the base constructor set up.
        /// </summary>
        public CashBookBatchService()
            : base(false)
        {
            _commonService = new CommonService("");
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Chosen only when a connection string is passed. A non-empty string replaces the base
        /// context with a new DbContext on that connection. An empty string leaves the base context
        /// in place, so the instance then behaves like one from the parameterless constructor.
        /// </summary>
        public CashBookBatchService(string connectionString = "")
           : base(false)
        {
            _commonService = new CommonService("");
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }

        #endregion

        #region Get Methods

        /// <summary>
        /// Gets the default tax code of CB Payments.
        /// </summary>
        /// <returns></returns>
        public string GetDefCBPayments()
        {
            try
            {
                // Returns the code of the first tblTaxCode row flagged bitDefCBPayments, or null
                // when no row is flagged. The query has no ordering, so when several rows are
                // flagged it does not fix which one comes back.
                return _dBContext.Repository<tblTaxCode>().Table().Where(a => a.bitDefCBPayments == true).Select(a => a.strTaxCode).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the default Tax Code for CB Reveipts.
        /// </summary>
        /// <returns></returns>
        public string GetDefCBReceipts()
        {
            try
            {
                // Same lookup as GetDefCBPayments, using the bitDefCBReceipts flag; null when no
                // tax code carries it.
                return _dBContext.Repository<tblTaxCode>().Table().Where(a => a.bitDefCBReceipts == true).Select(a => a.strTaxCode).FirstOrDefault();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Gets the Currency for the selected G/L.
        /// </summary>
        /// <param name="GLNumber"></param>
        /// <returns></returns>
        public string GetCurrency(string GLNumber)
        {
            try
            {
                // Looks up tblAccount by intGLNumber and returns that account's strDesc column, or
                // null when the GL number is not found.
                return _dBContext.Repository<tblAccount>().Table().Where(a => a.intGLNumber == GLNumber).Select(a => a.strDesc).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the data of the selected user.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public OrderDocEntity GetUserData(string docNumber)
        {
            try
            {
                // Projects only the system date and user name of the tblJournalEntryDocCB row with
                // this document ID into an OrderDocEntity, leaving its other members at their
                // defaults. Returns null when no row has that ID.
                return _dBContext.Repository<tblJournalEntryDocCB>().Table().Where(i => i.strJEDocID == docNumber).Select(invoiveDoc => new OrderDocEntity
                {
                    SystemDate = invoiveDoc.dteSystemDate,
                    UserName = invoiveDoc.strUserName
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Navigates the cash book batch by document number.
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="isPrevious"></param>
        /// <returns></returns>
        public string NavigateCashBookBatchByDocNumber(string documentId, bool isPrevious)
        {
            try
            {
                // The procedure receives the current document number and the direction flag, and
                // the first value of its result set is taken as the document number to move to.
                _dBContext.ProcedureName = "NavigateCashBookBatchByDocNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);

                // An empty result becomes a plain Exception through the throw expression, so this
                // method never returns null; a caller sees an exception when the procedure yields
                // no document number.
                string jeDocNumber = _dBContext
                                         .ExecWithStoreProcedure<string>(
                                             _dBContext.GetExecuteSqlCommand(),
                                             _dBContext.Parameters.ToArray()).FirstOrDefault() ?? throw new Exception();

                return jeDocNumber.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the last year account detail.
        /// </summary>
        /// <param name="isAllowLinkedJE"></param>
        /// <param name="glNumber"></param>
        /// <param name="homeCurrency"></param>
        /// <param name="foreignCurrency"></param>
        /// <returns></returns>
        public AccountPaymentEntity GetLastYearAccountDetail(bool isAllowLinkedJE, string glNumber, string homeCurrency, string foreignCurrency)
        {
            try
            {
                // Runs the procedure with the linked-journal flag, the GL number and both currency
                // codes, and returns the first row mapped to AccountPaymentEntity, or null when
                // the procedure returns none. The current-year method below differs only in the
                // procedure name.
                _dBContext.ProcedureName = "GetLastYearAccountDetail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAllowLinkedJE", isAllowLinkedJE);
                _dBContext.AddParameters("GLNumber", glNumber);
                _dBContext.AddParameters("HomeCurrency", homeCurrency);
                _dBContext.AddParameters("ForeignCurrency", foreignCurrency);

                return _dBContext
                      .ExecWithStoreProcedure<AccountPaymentEntity>(
                          _dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the current year account detail.
        /// </summary>
        /// <param name="isAllowLinkedJE"></param>
        /// <param name="glNumber"></param>
        /// <param name="homeCurrency"></param>
        /// <param name="foreignCurrency"></param>
        /// <returns></returns>
        public AccountPaymentEntity GetCurrentYearAccountDetail(bool isAllowLinkedJE, string glNumber, string homeCurrency, string foreignCurrency)
        {
            try
            {
                // Same parameters and null-on-empty result as GetLastYearAccountDetail, against
                // the current-year procedure.
                _dBContext.ProcedureName = "GetCurrentYearAccountDetail";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAllowLinkedJE", isAllowLinkedJE);
                _dBContext.AddParameters("GLNumber", glNumber);
                _dBContext.AddParameters("HomeCurrency", homeCurrency);
                _dBContext.AddParameters("ForeignCurrency", foreignCurrency);

                return _dBContext
                      .ExecWithStoreProcedure<AccountPaymentEntity>(
                          _dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the count of account department data. For Last year data false and for current year data true
        /// </summary>
        /// <param name="glnumber"></param>
        /// <param name="dept"></param>
        /// <returns></returns>
        public int GetAccountDepartmentCount(bool isLastYear, string glnumber, int dept)
        {
            try
            {
                // When isLastYear is true the count comes from tblAccountsDeptLY, otherwise from
                // tblAccountsDept, matching both GL number and department. A result of 0 means the
                // account has no row for that department in the chosen table.
                if (isLastYear)
                 return  _dBContext.Repository<tblAccountsDeptLY>().Table().Where(p => p.intGLNumber == glnumber && p.intDept == dept).Count();

                else
                return _dBContext.Repository<tblAccountsDept>().Table().Where(p => p.intGLNumber == glnumber && p.intDept == dept).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Process Methods

        /// <summary>
        /// Updates the payment tax codes.
        /// </summary>
        /// <param name="taxCode"></param>
        /// <returns></returns>
        public string UpdatePaymentTaxCodes(string taxCode)
        {
            try
            {
                // Sends the tax code to the UpdatePaymentTaxCodes procedure, with DBNull for a
                // null code. The returned "Done" is a fixed string: a failure shows only as a
                // propagated exception, never as a different return value.
                _dBContext.ProcedureName = "UpdatePaymentTaxCodes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TaxCode", taxCode == null ? (object)DBNull.Value : taxCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Updates the receipts tax codes.
        /// </summary>
        /// <param name="taxCode"></param>
        /// <returns></returns>
        public string UpdateReceiptsTaxCodes(string taxCode)
        {
            try
            {
                // Same pattern as UpdatePaymentTaxCodes, for the receipt procedure: a null code
                // becomes DBNull and the result is "Done" whenever no exception is thrown.
                _dBContext.ProcedureName = "UpdateReceiptsTaxCodes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TaxCode", taxCode == null ? (object)DBNull.Value : taxCode);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Gets the InvoiceDocPEntity.
        /// </summary>
        /// <returns></returns>
        public InvoiceDocPEntity GetInvJournalDocCBData(string documentId)
        {
            try
            {
                // Reads the journal ID and journal date of the tblJournalEntryDocCB row for this
                // document in one query, or returns null when no row matches. GetAdjJournalID and
                // GetAdjJournalDate read the same two columns one at a time.
                return _dBContext.Repository<tblJournalEntryDocCB>().Table().Where(i => i.strJEDocID == documentId).Select(invDoc => new InvoiceDocPEntity
                {
                    JourID = invDoc.lngJourID,
                    JournalDate = invDoc.dteJournalDate
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the adj journal ID.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public long GetAdjJournalID(string docNumber)
        {
            try
            {
                // Returns the lngJourID of the cash book document, or 0 when the document is not
                // found, since FirstOrDefault on a long gives its default. processCashBookBatch
                // stores the value as adjJournalID and quotes it in the correcting journal's
                // comment.
                return _dBContext.Repository<tblJournalEntryDocCB>().Table().Where(a => a.strJEDocID == docNumber)
                      .Select(a => a.lngJourID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the adj journal date.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public DateTime GetAdjJournalDate(string docNumber)
        {
            try
            {
                // Returns the document's journal date, or DateTime.MinValue when the document is
                // not found. In processCashBookBatch a MinValue date is earlier than both year
                // start dates, so an unknown document number ends in the historical-period
                // InvalidUserOperationException.
                return _dBContext.Repository<tblJournalEntryDocCB>().Table().Where(a => a.strJEDocID == docNumber)
                       .Select(a => a.dteJournalDate).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the adj debits.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public decimal GetAdjDebits(string docNumber, int type)
        {
            try
            {
                // Returns decLineTotInc of the first tblJournalEntryDocCBDT row of this document
                // with the given type. Rows are not summed, and 0 comes back when no row of that
                // type exists. processCashBookBatch calls it once with the Debits type and once
                // with the Credits type.
                return _dBContext.Repository<tblJournalEntryDocCBDT>().Table().Where(a => a.strJEDocID == docNumber &&
                         a.intType == type).Select(a => a.decLineTotInc).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the Journal Entry Transfer Data.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<JournalEntEntity> GetJournalEntryTransferData(bool isCurrentYearAdj, long adjJournalID)
        {
            // Runs the procedure for the old journal ID, telling it whether the adjustment is
            // current-year or last-year, and calls Save before returning the rows. No try/catch
            // wraps this method, so any error simply propagates.
            _dBContext.ProcedureName = "GetJournalEntryTransferData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsCurrentYearAdj", isCurrentYearAdj);
            _dBContext.AddParameters("JourID", adjJournalID);

            IEnumerable<JournalEntEntity> accountPaymentEnt = _dBContext
                  .ExecWithStoreProcedure<JournalEntEntity>(
                      _dBContext.GetExecuteSqlCommand(),
                      _dBContext.Parameters.ToArray());

            _dBContext.Save();
            return accountPaymentEnt;
        }

        /// <summary>
        /// Process the Cash Book Batch Save.
        /// </summary>
        /// <param name="cashBookBatchHelper"></param>
        /// <returns></returns>
        public CashBookBatchHelperEntity processCashBookBatch(CashBookBatchHelperEntity cashBookBatchHelper)
        {
            // Runs the whole save for one batch, in this order. It refreshes currency settings for
            // webstore calls, then opens one transaction scope. For an adjusting entry it posts a
            // correcting journal and removes the old document. It then builds and commits the new
            // GL journal and writes the header row, returning early with a new number on a
            // duplicate key. Line, project and tax rows follow, then journal centers and linked
            // documents. The helper is both input and output: journalID, DocNumber, nextJENumber,
            // _department and the project flags are written back into it.
            try
            {
                LandingPageService landingPageService;
                List<CurrencyEntity> allCurrencyList;

                // Only for webstore API calls, the shared SystemVariables currency settings are
                // reloaded before anything is posted. Every multicurrency branch below reads
                // PL_MulticurrencyEnabled and PL_HomeCurrencyCode.
                if (SharedConstants.IsWebstoreApiCall)
                {
                    landingPageService = new LandingPageService();

                    allCurrencyList = landingPageService.GetAllCurrencyList();

                    int currencyCount = 0;

                    // Multicurrency counts as enabled when at least one currency in the list is
                    // flagged as home currency. A null or empty list leaves the count at 0, which
                    // disables it.
                    if (allCurrencyList != null && allCurrencyList.Count > 0)
                    {
                        currencyCount = allCurrencyList.Where(c => c.IsHomeCurrency).Count();
                    }
                    SystemVariables.PL_MulticurrencyEnabled = currencyCount > 0 ? true : false;

                    // The null-conditional keeps a null list from throwing. When no home currency
                    // is found, the home currency code, name and symbol already in SystemVariables
                    // stay as they were.
                    CurrencyEntity currencyEntity = allCurrencyList?.Where(h => h.IsHomeCurrency).FirstOrDefault();
                    if (currencyEntity != null)
                    {
                        SystemVariables.PL_HomeCurrencyCode = currencyEntity.CurrencyCode;
                        SystemVariables.PL_HomeCurrencyName = currencyEntity.CurrencyName;
                        SystemVariables.PL_HomeCurrencySymbol = currencyEntity.CurrencySymbol;
                    }
                }

                // Everything below runs in one ambient transaction that commits only when
                // scope.Complete() is reached at the end. A thrown exception, or the early return
                // on a duplicate document number, disposes the scope without Complete and rolls
                // back the work enlisted in it. ReadUncommitted lets reads inside the scope see
                // rows that other transactions have not yet committed.
                using (var scope = new System.Transactions.TransactionScope(System.Transactions.TransactionScopeOption.Required, new System.Transactions.TransactionOptions
                {
                    IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted
                }))
                {
                    // An adjusting entry replaces an existing document. The old journal is read, a
                    // correcting journal is posted on the old date, and the old document is
                    // removed before the new journal for the same DocNumber is written.
                    if (cashBookBatchHelper._isAdjustingEntry)
                    {
                        cashBookBatchHelper.adjJournalID = GetAdjJournalID(cashBookBatchHelper.DocNumber);
                        DateTime jourDate = GetAdjJournalDate(cashBookBatchHelper.DocNumber);
                        // Each total is the first detail line total of that type on the old
                        // document, as GetAdjDebits returns it, not a sum of all such lines.
                        decimal debits = GetAdjDebits(cashBookBatchHelper.DocNumber, (int)Constants.TransactionType.Debits);
                        decimal credits = new decimal();
                        credits = GetAdjDebits(cashBookBatchHelper.DocNumber, (int)Constants.TransactionType.Credits);

                        // When both totals equal the edited batch's Debit and Credit and the
                        // detail lines are flagged unchanged, _isMaintainCenters is set. It is
                        // later passed to DeleteJournalEntryDoc and UpdateJournalCenters. It is
                        // only ever set to true here, so a true value already in the helper stays
                        // true.
                        if (debits == cashBookBatchHelper.Debit && credits == cashBookBatchHelper.Credit &&
     !cashBookBatchHelper._isDTLinesChanged)
                        {
                            cashBookBatchHelper._isMaintainCenters = true;
                        }
                        // The old journal date picks the year. A date on or after
                        // dteCurrentYearBegan is a current-year adjustment, and otherwise a date
                        // on or after dteLYStarted is a last-year one. An earlier date is refused
                        // with an InvalidUserOperationException before anything is posted. The
                        // flag is passed on to GetJournalEntryTransferData, DeleteJournalEntryDoc
                        // and UpdateJournalCenters.
                        if (jourDate >= _mSysVariablesEntity.dteCurrentYearBegan)
                        {
                            cashBookBatchHelper._isCurrentYearAdj = true;
                        }
                        else if (jourDate >= _mSysVariablesEntity.dteLYStarted)
                        {
                            cashBookBatchHelper._isCurrentYearAdj = false;
                        }
                        else
                        {
                            throw new InvalidUserOperationException(Resources.msgHistoricalPeriodsTransactionsCannotAdjust);
                        }

                        // The correcting journal is dated on the old journal's date, not the
                        // batch's new date, and uses the batch's currency and exchange value. Its
                        // comment names the old journal: an adjJournalID of 1234 gives "Correcting
                        // J1234".
                        GLEntry glEntryAdj = new GLEntry(jourDate, cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, cashBookBatchHelper.ExchangeValue, true, cashBookBatchHelper.UserName);

                        glEntryAdj.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                        glEntryAdj.CustVendGenInvID = "0";
                        glEntryAdj.EntryType = GLEntry.JournalEntryType.aecjet_ReceiptPaymentJournal;
                        glEntryAdj.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                        glEntryAdj.Comment = "Correcting J" + cashBookBatchHelper.adjJournalID;
                        glEntryAdj.Source = cashBookBatchHelper.DocNumber;

                        // The ObservableCollection constructor copies every row from the procedure
                        // before the first AddEntry call, so posting starts only after the whole
                        // result has been read.
                        foreach (JournalEntEntity journalEntEntity in new System.Collections.ObjectModel.ObservableCollection<JournalEntEntity>(
                           GetJournalEntryTransferData(cashBookBatchHelper._isCurrentYearAdj, cashBookBatchHelper.adjJournalID)))
                        {
                            string glNumber = journalEntEntity.GLNumber;
                            decimal debit = journalEntEntity.Debits;
                            decimal credit = journalEntEntity.Credits;
                            int dept = journalEntEntity.Dept;

                            // In home currency, a row posts its debit when the debit is positive,
                            // otherwise its credit when the credit is positive. A row with both
                            // amounts zero or negative adds nothing, and a row with both positive
                            // posts only the debit. The third AddEntry argument is true for the
                            // debit side.
                            if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper._selectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                if (debit > 0)
                                {
                                    glEntryAdj.AddEntry(glNumber, debit, true, "Correcting J" + cashBookBatchHelper.adjJournalID, dept);
                                }
                                else if (credit > 0)
                                {
                                    glEntryAdj.AddEntry(glNumber, credit, false, "Correcting J" + cashBookBatchHelper.adjJournalID, dept);
                                }
                            }
                            else
                            {
                                // For a foreign-currency batch, the foreign amount is the home
                                // amount divided by originalROE and rounded to two places: 150.00
                                // / 1.5 gives 100.00. An originalROE of 0 throws
                                // DivideByZeroException.
                                if (debit > 0)
                                {
                                    glEntryAdj.AddEntry(glNumber, debit, true, "Correcting J" + cashBookBatchHelper.adjJournalID, dept, Math.Round(debit / cashBookBatchHelper.originalROE, 2));
                                }
                                else if (credit > 0)
                                {
                                    glEntryAdj.AddEntry(glNumber, credit, false, "Correcting J" + cashBookBatchHelper.adjJournalID, dept, Math.Round(credit / cashBookBatchHelper.originalROE, 2));
                                }
                            }
                        }

                        // The correcting journal is committed before DeleteJournalEntryDoc runs,
                        // because its new number, read from RETURNTransJournalNumber, is passed
                        // there as jourIDAdj alongside the old journal ID.
                        glEntryAdj.uCommit(cashBookBatchHelper.glHelper);

                        long originalJournalNumber = glEntryAdj.RETURNTransJournalNumber;

                        // The old document is removed under its DocNumber, the same number the new
                        // header is inserted with further down.
                        DeleteJournalEntryDoc(cashBookBatchHelper.DocNumber, jourDate, cashBookBatchHelper.adjJournalID, originalJournalNumber, cashBookBatchHelper._isMaintainCenters, cashBookBatchHelper._isCurrentYearAdj);
                    }

                    // The new journal is dated on the batch date DtpDate and carries the header
                    // comment. All lines added below are committed together by the single uCommit
                    // after the switch.
                    GLEntry glEntry = new GLEntry(cashBookBatchHelper.DtpDate, cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, cashBookBatchHelper.ExchangeValue, true, cashBookBatchHelper.UserName);

                    glEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    glEntry.CustVendGenInvID = "0";
                    glEntry.EntryType = GLEntry.JournalEntryType.aecjet_ReceiptPaymentJournal;
                    glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    glEntry.Comment = cashBookBatchHelper.Comment;
                    glEntry.Source = cashBookBatchHelper.DocNumber;

                    // Running totals of ex-tax amounts and tax per side, collected across the
                    // switch in the batch's own currency. The tax headers later store them as
                    // Amount and VAT, or convert them with ExchangeValue.
                    decimal TotRcLineAmount = 0;
                    decimal TotPyLineAmount = 0;
                    decimal TotRcLineTaxAmount = 0;
                    decimal TotPyLineTaxAmount = 0;

                    // The switch matches literal English texts. Any other value posts no lines,
                    // yet glEntry is still committed and the header row still saved. The
                    // updateBank flag further down compares against the resource label instead,
                    // which is a separate test from these cases.
                    switch (cashBookBatchHelper.SelectedUpdateBankItem)
                    {
                        case "Update Bank in Detail":
                            {
                                //  Receipt Entries data detail level (add major entries to gl journal)
                                string glDetailLevelNote = string.Empty;
                                // Each receipt line becomes its own bank movement. Its ex-tax
                                // LineAmount is debited to the line's account, each tax amount to
                                // that tax's linked account, and the line Total is credited to the
                                // bank account with the line's Reference. For LineAmount 100, one
                                // tax of 15 and Total 115, the journal gets debits of 100 and 15
                                // and a credit of 115. It balances only when Total equals
                                // LineAmount plus the tax amounts.
                                for (int i = 0; i < cashBookBatchHelper.AccountReceiptEntities.Count; i++)
                                {
                                    // The note is reset for each line, so a line without a comment
                                    // gets an empty note rather than the previous line's note.
                                    glDetailLevelNote = string.Empty;
                                    if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineComment))
                                    {
                                        glDetailLevelNote = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineComment;
                                    }

                                    // Home-currency posting applies when multicurrency is off or
                                    // when the selected code equals the home code under
                                    // string.Compare's case-sensitive, culture-aware comparison.
                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        glEntry.AddEntry(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetAccountNumber(), cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount, true, glDetailLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber());
                                        // The bank side uses the line account's department number,
                                        // not the bank account's own, so in detail mode each bank
                                        // movement is booked to its line's department.
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Total, false, glDetailLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber(), 0, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Reference);
                                    }
                                    else
                                    {
                                        // In foreign currency the home amount is the foreign
                                        // amount times ExchangeValue, rounded to two places, and
                                        // the unconverted amount goes as the extra argument.
                                        // LineAmount 100 at 1.2345 posts 123.45 home with 100
                                        // foreign. Each amount is rounded on its own, and
                                        // Math.Round sends a midpoint to the even digit by
                                        // default, so 2.345 becomes 2.34.
                                        glEntry.AddEntry(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount * cashBookBatchHelper.ExchangeValue, 2), true, glDetailLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber(), cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount);
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Total * cashBookBatchHelper.ExchangeValue, 2), false, glDetailLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber(), cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Total, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Reference);
                                    }

                                    // Major tax entries for receipts
                                    if (cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject is object && !cashBookBatchHelper.oTaxCodesReceipts.TaxNotSetup)
                                    {
                                        clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject;
                                        for (int j = 0; j < taxLinesObj.Count; j++)
                                        {
                                            decimal taxAmount = taxLinesObj.get_DetailLine(j).ReturnTaxAmount();
                                            if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                            {
                                                glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, taxAmount, true, glDetailLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber());
                                            }
                                            else
                                            {
                                                glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, Math.Round(taxAmount * cashBookBatchHelper.ExchangeValue, 2), true, glDetailLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber(), taxAmount);
                                            }
                                        }
                                    }

                                    // The totals add the unconverted line values, so for a foreign
                                    // batch they stay in the batch currency.
                                    TotRcLineAmount += cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount;
                                    TotRcLineTaxAmount += cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Tax;
                                }

                                // Payments mirror receipts with the sides swapped: LineAmount and
                                // each tax amount are credited to the line's and the tax's
                                // accounts, and the line Total is debited to the bank. The bound
                                // Count - 1 with <= covers the same indexes as i < Count.
                                for (int i = 0; i <= cashBookBatchHelper.AccountPaymentEntities.Count - 1; i++)
                                {
                                    glDetailLevelNote = string.Empty;
                                    if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineComment))
                                    {
                                        glDetailLevelNote = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineComment;
                                    }
                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        glEntry.AddEntry(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetAccountNumber(), cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount, false, glDetailLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber());
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Total, true, glDetailLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber(), 0, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Reference);
                                    }
                                    else
                                    {
                                        glEntry.AddEntry(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount * cashBookBatchHelper.ExchangeValue, 2), false, glDetailLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber(), cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount);
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Total * cashBookBatchHelper.ExchangeValue, 2), true, glDetailLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber(), cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Total, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Reference);
                                    }

                                    // Major tax entries for payments
                                    if (cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject is object && !cashBookBatchHelper.oTaxCodesReceipts.TaxNotSetup)
                                    {
                                        clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject;
                                        // Payment tax amounts are credited to their linked
                                        // accounts, matching the credit side of the payment line.
                                        for (int j = 0; j < taxLinesObj.Count; j++)
                                        {
                                            decimal taxAmount = taxLinesObj.get_DetailLine(j).ReturnTaxAmount();
                                            if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                            {
                                                glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, taxAmount, false, glDetailLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber());
                                            }
                                            else
                                            {
                                                glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, Math.Round(taxAmount * cashBookBatchHelper.ExchangeValue, 2), false, glDetailLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber(), taxAmount);
                                            }
                                        }
                                    }
                                    TotPyLineAmount += cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount;
                                    TotPyLineTaxAmount += cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Tax;
                                }
                                break;
                            }

                        // Summary mode still posts one GL line per entry and per tax amount.
                        // Instead of a bank line per entry, it posts one bank line per side: a
                        // credit of the header Debit after the receipts, and a debit of the header
                        // Credit after the payments. Those two bank lines use the header comment
                        // and the bank account's own department.
                        case "Update Bank in Summary":
                            {
                                //  Receipt Entries data summary level (add major entries to gl journal)
                                string glDetailLevelNote = string.Empty;

                                // The header comment becomes the note for the side totals on the
                                // bank account. Each entry line below keeps its own line comment.
                                if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.Comment))
                                {
                                    glDetailLevelNote = cashBookBatchHelper.Comment;
                                }

                                // A side with no lines adds no bank line, so a receipts-only batch
                                // posts no bank debit for payments.
                                if (cashBookBatchHelper.AccountReceiptEntities.Count != 0)
                                {
                                    for (int i = 0; i < cashBookBatchHelper.AccountReceiptEntities.Count; i++)
                                    {
                                        string glSummaryLevelNote = string.Empty;
                                        if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineComment))
                                        {
                                            glSummaryLevelNote = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineComment;
                                        }

                                        if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                        {
                                            glEntry.AddEntry(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetAccountNumber(), cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount, true, glSummaryLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber());
                                        }
                                        else
                                        {
                                            glEntry.AddEntry(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount * cashBookBatchHelper.ExchangeValue, 2), true, glSummaryLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber(), cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount);
                                        }

                                        // Major tax entries for receipts
                                        if (cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject is object && !cashBookBatchHelper.oTaxCodesReceipts.TaxNotSetup)
                                        {
                                            clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject;

                                            for (int j = 0; j < taxLinesObj.Count; j++)
                                            {
                                                decimal taxAmount = taxLinesObj.get_DetailLine(j).ReturnTaxAmount();
                                                if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                                {
                                                    glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, taxAmount, true, glSummaryLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber());
                                                }
                                                else
                                                {
                                                    glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, Math.Round(taxAmount * cashBookBatchHelper.ExchangeValue, 2), true, glSummaryLevelNote, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber(), taxAmount);
                                                }
                                            }
                                        }

                                        TotRcLineAmount += cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount;
                                        TotRcLineTaxAmount += cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Tax;
                                    }
                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        // The bank amount is the header Debit, not a sum of the
                                        // receipt Totals. For receipt Totals of 115 and 230, the
                                        // journal balances only when Debit is 345.
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), cashBookBatchHelper.Debit, false, glDetailLevelNote, cashBookBatchHelper.Account.GetDepartmentNumber());
                                    }
                                    else
                                    {
                                        // Converted like the line amounts: Debit times
                                        // ExchangeValue rounded to two places, with the
                                        // unconverted Debit passed as the foreign amount.
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.Debit * cashBookBatchHelper.ExchangeValue, 2), false, glDetailLevelNote, cashBookBatchHelper.Account.GetDepartmentNumber(), cashBookBatchHelper.Debit);
                                    }

                                }

                                if (cashBookBatchHelper.AccountPaymentEntities.Count != 0)
                                {

                                    // Payment Entries data summay level (add major entries to gl journal)

                                    for (int i = 0; i < cashBookBatchHelper.AccountPaymentEntities.Count; i++)
                                    {
                                        string glSummaryLevelNote = string.Empty;
                                        if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineComment))
                                        {
                                            glSummaryLevelNote = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineComment;
                                        }
                                        if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                        {
                                            glEntry.AddEntry(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetAccountNumber(), cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount, false, glSummaryLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber());
                                        }
                                        else
                                        {
                                            glEntry.AddEntry(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount * cashBookBatchHelper.ExchangeValue, 2), false, glSummaryLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber(), cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount);
                                        }

                                        // Major tax entries for payments
                                        if (cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject is object && !cashBookBatchHelper.oTaxCodesReceipts.TaxNotSetup)
                                        {
                                            clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject;
                                            for (int j = 0; j < taxLinesObj.Count; j++)
                                            {
                                                decimal taxAmount = taxLinesObj.get_DetailLine(j).ReturnTaxAmount();
                                                if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                                {
                                                    glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, taxAmount, false, glSummaryLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber());
                                                }
                                                else
                                                {
                                                    glEntry.AddEntry(taxLinesObj.get_DetailLine(j).LinkedAccount, Math.Round(taxAmount * cashBookBatchHelper.ExchangeValue, 2), false, glSummaryLevelNote, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber(), taxAmount);
                                                }
                                            }
                                        }
                                        TotPyLineAmount += cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount;
                                        TotPyLineTaxAmount += cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Tax;
                                    }
                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        // The payment side's single bank debit is the header
                                        // Credit, converted the same way when the batch is in a
                                        // foreign currency.
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), cashBookBatchHelper.Credit, true, glDetailLevelNote, cashBookBatchHelper.Account.GetDepartmentNumber());
                                    }
                                    else
                                    {
                                        glEntry.AddEntry(cashBookBatchHelper.Account.GetAccountNumber(), Math.Round(cashBookBatchHelper.Credit * cashBookBatchHelper.ExchangeValue, 2), true, glDetailLevelNote, cashBookBatchHelper.Account.GetDepartmentNumber(), cashBookBatchHelper.Credit);
                                    }
                                }
                                break;
                            }
                    }

                    // Commits the whole journal built above. Its number is read back at once and
                    // becomes the journalID stored on the header, the tax headers and the journal
                    // centers.
                    glEntry.uCommit(cashBookBatchHelper.glHelper);

                    cashBookBatchHelper.journalID = glEntry.RETURNTransJournalNumber;
                    int updateBank = 0;

                    // updateBank is stored as 1 for detail mode and 0 otherwise. It compares
                    // against the localised resource label, not the literal the switch used.
                    if (cashBookBatchHelper.SelectedUpdateBankItem == Resources.lblUpdateBankInDetail)
                    {
                        updateBank = 1;
                    }

                    try
                    {
                        // Without multicurrency the header is stored in home currency with an
                        // exchange of 1. With multicurrency enabled, the selected currency and
                        // ExchangeValue are stored, even when the selected currency is the home
                        // one.
                        if (!SystemVariables.PL_MulticurrencyEnabled)
                        {
                            InsertJournalEntryDocCB(cashBookBatchHelper.DocNumber,
                                                          cashBookBatchHelper.Account.GetAccountNumber(),
                                                          cashBookBatchHelper.journalID,
                                                          cashBookBatchHelper.DtpDate,
                                                          cashBookBatchHelper.AccountDesc,
                                                          cashBookBatchHelper.UserName,
                                                          cashBookBatchHelper.Comment,
                                                          cashBookBatchHelper.Debit,
                                                          cashBookBatchHelper.Credit,
                                                          updateBank,
                                                          SystemVariables.PL_HomeCurrencyCode,
                                                          1);
                        }
                        else
                        {
                            InsertJournalEntryDocCB(cashBookBatchHelper.DocNumber,
                                                         cashBookBatchHelper.Account.GetAccountNumber(),
                                                         cashBookBatchHelper.journalID,
                                                         cashBookBatchHelper.DtpDate,
                                                         cashBookBatchHelper.AccountDesc,
                                                         cashBookBatchHelper.UserName,
                                                         cashBookBatchHelper.Comment,
                                                         cashBookBatchHelper.Debit,
                                                         cashBookBatchHelper.Credit,
                                                         updateBank,
                                                         cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode,
                                                         cashBookBatchHelper.ExchangeValue);
                        }
                    }
                    catch (SqlException ex)
                    {
                        try
                        {
                            // SQL Server error 2627 is a PRIMARY KEY or UNIQUE constraint
                            // violation, handled here as a clash on the document number. The
                            // helper gets IsRollBack, the exception, a DocNumber built from
                            // nextJENumber plus one, and nextJENumber advanced by one. It is
                            // returned without scope.Complete(), so the journal posted above rolls
                            // back with the scope and the caller can submit again. For
                            // nextJENumber 41 the new DocNumber is "JE-000000042" and nextJENumber
                            // becomes 42.
                            if (ex.Number == 2627)
                            {
                                long tempNextJENumber = cashBookBatchHelper.nextJENumber;
                                cashBookBatchHelper.IsRollBack = true;
                                cashBookBatchHelper.DocNumber = GetNextDocNumber(1, tempNextJENumber);
                                cashBookBatchHelper.nextJENumber = cashBookBatchHelper.nextJENumber + 1;
                                cashBookBatchHelper.ExceptionData = ex;
                                return cashBookBatchHelper;
                            }
                            // Any other SqlException is rethrown unchanged by the bare throw, and
                            // the catch around it only rethrows too.
                            throw;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any other failure from the header insert propagates and leaves the scope
                        // without Complete.
                        throw ex;
                    }

                    //  Receipt Entries
                    for (int i = 0; i < cashBookBatchHelper.AccountReceiptEntities.Count; i++)
                    {
                        SaveAccountPaymentEntity saveAccountPaymentEntity = new SaveAccountPaymentEntity();
                        saveAccountPaymentEntity.DocNumber = cashBookBatchHelper.DocNumber;
                        saveAccountPaymentEntity.Account = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetAccountNumber();
                        saveAccountPaymentEntity.Description = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Description;
                        saveAccountPaymentEntity.LineComment = !String.IsNullOrWhiteSpace(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineComment ?? "") ? cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineComment : string.Empty;
                        saveAccountPaymentEntity.LineTotExc = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount;
                        saveAccountPaymentEntity.LineTaxAmt = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Tax;
                        saveAccountPaymentEntity.LineTotInc = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Total;
                        saveAccountPaymentEntity.TaxCode =
                      cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxCode;

                        // The tax object is serialized only when it is present and receipt tax
                        // codes are set up. Otherwise TaxObject stays null, and
                        // InsertAccountPaymentData then adds no TaxObj parameter at all.
                        if (cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject is object &&
                            !cashBookBatchHelper.oTaxCodesReceipts.TaxNotSetup)
                        {
                            clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject;
                            saveAccountPaymentEntity.TaxObject = modTxFunctions.TaxObjectSerialize(taxLinesObj);
                        }
                        else
                        {
                            saveAccountPaymentEntity.TaxObject = null;
                        }
                        saveAccountPaymentEntity.Type = (int)Constants.AccountEntryType.Receipt;
                        saveAccountPaymentEntity.Dept =
                       cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber() == 0 ?
                            (int?)null : cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber();

                        // Set cashBookBatchHelper._department for check below if cash book not used entries used center codes. in this case we need to update journal center.
                        if (cashBookBatchHelper._department == 0)
                        {
                            // Only a zero _department is overwritten, so it ends up as the first
                            // non-zero line department across receipts and then payments: line
                            // departments 0, 5 and 7 give 5. If every line has department 0 it
                            // stays 0, and the tax headers get a null Dept.
                            cashBookBatchHelper._department = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetDepartmentNumber();
                        }

                        saveAccountPaymentEntity.LineNo = (i + 1);
                        saveAccountPaymentEntity.Reference = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Reference;
                        InsertAccountPaymentData(saveAccountPaymentEntity);

                        // Save Receipt Project repeater data in tblJournalEntryDocCBDTPrj (current year) and tblJournalEntryDocCBDTPrjLY (last year)

                        if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).ProjNumber))
                        {
                            // The project row is keyed by the zero-based index i, so the first
                            // line is sent as 0 while its detail row above was saved with LineNo
                            // 1.
                            InsertJournalEntryDocCBDTPrj(cashBookBatchHelper.DocNumber, (int)Constants.AccountEntryType.Receipt, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Account.GetAccountNumber(), i, cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).ProjNumber);
                        }
                        else
                        {
                            // A line without a project sets _isProjRecNotAllocAll. The flag is
                            // never reset in this method, so after the loop it is true when any
                            // receipt line lacked a project.
                            if (!cashBookBatchHelper._isProjRecNotAllocAll)
                            {
                                cashBookBatchHelper._isProjRecNotAllocAll = true;
                            }
                        }

                    }
                    // Payment Entries
                    for (int i = 0; i < cashBookBatchHelper.AccountPaymentEntities.Count; i++)
                    {
                        // Payment lines are saved the same way with type Payment and their own
                        // one-based LineNo sequence. Here the payment tax setup decides whether
                        // the tax object is serialized.
                        SaveAccountPaymentEntity saveAccountPaymentEntity = new SaveAccountPaymentEntity();
                        saveAccountPaymentEntity.DocNumber = cashBookBatchHelper.DocNumber;
                        saveAccountPaymentEntity.Account = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetAccountNumber();
                        saveAccountPaymentEntity.Description = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Description;
                        saveAccountPaymentEntity.LineComment = !String.IsNullOrWhiteSpace(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineComment ?? "") ? cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineComment : string.Empty;
                        saveAccountPaymentEntity.LineTotExc = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount;
                        saveAccountPaymentEntity.LineTaxAmt = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Tax;
                        saveAccountPaymentEntity.LineTotInc = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Total;
                        saveAccountPaymentEntity.TaxCode =
                      cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxCode;

                        if (cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject is object &&
                            !cashBookBatchHelper.oTaxCodesPayments.TaxNotSetup)
                        {
                            clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject;
                            saveAccountPaymentEntity.TaxObject = modTxFunctions.TaxObjectSerialize(taxLinesObj);
                        }
                        else
                        {
                            saveAccountPaymentEntity.TaxObject = null;
                        }
                        saveAccountPaymentEntity.Type = (int)Constants.AccountEntryType.Payment;
                        saveAccountPaymentEntity.Dept =
                       cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber() == 0 ?
                            (int?)null : cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber();


                        // Set cashBookBatchHelper._department for check below if cash book not used entries used center codes. in this case we need to update journal center.
                        if (cashBookBatchHelper._department == 0)
                        {
                            cashBookBatchHelper._department = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetDepartmentNumber();
                        }

                        saveAccountPaymentEntity.LineNo = (i + 1);
                        saveAccountPaymentEntity.Reference = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Reference;
                        InsertAccountPaymentData(saveAccountPaymentEntity);

                        // Save Payment Project repeater data in tblJournalEntryDocCBDTPrj (current year) and tblJournalEntryDocCBDTPrjLY (last year)


                        if (!string.IsNullOrWhiteSpace(cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).ProjNumber))
                        {
                            // Same zero-based index as for receipt projects.
                            InsertJournalEntryDocCBDTPrj(cashBookBatchHelper.DocNumber, (int)Constants.AccountEntryType.Payment, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Account.GetAccountNumber(), i, cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).ProjNumber);
                        }
                        else
                        {
                            // The payment counterpart of the receipt flag: true once any payment
                            // line has no project.
                            if (!cashBookBatchHelper._isProjPayNotAllocAll)
                            {
                                cashBookBatchHelper._isProjPayNotAllocAll = true;
                            }
                        }
                    }

                    // Save Receipt Payment Tax Data ("PaymentTax" and "ReceiptsTax")
                    for (int j = 0; j < 2; j++)
                    {
                        switch (j)
                        {
                            case 0:
                        
                                //      Save tax entries for due payment amount
                                if (!cashBookBatchHelper.oTaxCodesPayments.TaxNotSetup && cashBookBatchHelper.AccountPaymentEntities.Count > 0)
                                {
                                    // The header ID is the current maximum plus one, taken right
                                    // before the insert. The detail rows below reuse the same
                                    // taxID to link to this header.
                                    long taxID = GetMaxTaxID();
                                    TaxEntity taxEntity = new TaxEntity();
                                    taxEntity.TaxID = taxID;
                                    // SystemDate is today's date from the machine clock, while
                                    // JournalDate is the batch date. The header comment is stored
                                    // in VendCustName.
                                    taxEntity.SystemDate = DateTime.Today;
                                    taxEntity.JournalDate = cashBookBatchHelper.DtpDate;
                                    taxEntity.UserName = cashBookBatchHelper.UserName;
                                    taxEntity.InvOrPayID = cashBookBatchHelper.DocNumber;
                                    taxEntity.JournalID = cashBookBatchHelper.journalID;
                                    taxEntity.VendCustName = cashBookBatchHelper.Comment;
                                    taxEntity.DocNumber = cashBookBatchHelper.DocNumber;
                                    taxEntity.Module = (int)Constants.TaxEntryModule.GeneralLedger;
                                    taxEntity.Type = (int)Constants.TaxEntryType.Payment;

                                    // In home currency the totals are stored as they are, Total is
                                    // the header Credit, and the foreign fields are 0 with an
                                    // exchange of 1.
                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        taxEntity.Currency = SystemVariables.PL_HomeCurrencyCode;
                                        taxEntity.Amount = TotPyLineAmount;
                                        taxEntity.VAT = TotPyLineTaxAmount;
                                        taxEntity.Total = cashBookBatchHelper.Credit;
                                        taxEntity.IsForeign = false;
                                        taxEntity.AmountF = 0;
                                        taxEntity.VATF = 0;
                                        taxEntity.TotalF = 0;
                                        taxEntity.Exchange = 1;

                                    }
                                    else
                                    {
                                        // In foreign currency the home Amount and VAT are each
                                        // converted and rounded, and the home Total is their sum
                                        // rather than a converted Credit. TotPyLineAmount 200, tax
                                        // 30 and rate 0.5 give Amount 100.00, VAT 15.00 and Total
                                        // 115.00, with AmountF 200, VATF 30 and TotalF equal to
                                        // Credit.
                                        decimal tAmount = TotPyLineAmount * cashBookBatchHelper.ExchangeValue;
                                        tAmount = Math.Round(tAmount, 2);
                                        decimal tVAT = TotPyLineTaxAmount * cashBookBatchHelper.ExchangeValue;
                                        tVAT = Math.Round(tVAT, 2);
                                        decimal tTotal = tAmount + tVAT;

                                        taxEntity.Currency = cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode;
                                        taxEntity.Amount = tAmount;
                                        taxEntity.VAT = tVAT;
                                        taxEntity.Total = tTotal;
                                        taxEntity.IsForeign = true;
                                        taxEntity.AmountF = TotPyLineAmount;
                                        taxEntity.VATF = TotPyLineTaxAmount;
                                        taxEntity.TotalF = cashBookBatchHelper.Credit;
                                        taxEntity.Exchange = cashBookBatchHelper.ExchangeValue;
                                    }

                                    // A zero department, meaning no line carried a non-zero one,
                                    // is stored as null.
                                    if (cashBookBatchHelper._department == 0)
                                    {
                                        taxEntity.Dept = null;
                                    }
                                    else
                                    {
                                        taxEntity.Dept = cashBookBatchHelper._department;
                                    }

                                    InsertTaxData(taxEntity);

                                    if (cashBookBatchHelper.AccountPaymentEntities != null && cashBookBatchHelper.AccountPaymentEntities.Count > 0)
                                    {
                                        for (int i = 0; i < cashBookBatchHelper.AccountPaymentEntities.Count; i++)
                                        {
                                            if (cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject is object)
                                            {
                                                clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxObject;

                                                // Each tax detail line m of a payment entry produces
                                                // one tax detail row, with Line set to the entry's
                                                // one-based position.
                                                for (int m = 0; m < taxLinesObj.Count; m++)
                                                {
                                                    TaxDTEntity taxDTEntity = new TaxDTEntity();
                                                    taxDTEntity.TaxID = taxID;
                                                    taxDTEntity.Line = i + 1;
                                                    taxDTEntity.TaxCode = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).TaxCode;
                                                    taxDTEntity.TaxName = taxLinesObj.get_DetailLine(m).DefinitionName;
                                                    taxDTEntity.Status = taxLinesObj.get_DetailLine(m).Status;
                                                    taxDTEntity.Rate = taxLinesObj.get_DetailLine(m).Rate;
                                                    taxDTEntity.Refundable = taxLinesObj.get_DetailLine(m).Refundable;
                                                    taxDTEntity.Type = (int)Constants.TaxEntryType.Payment;

                                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                                    {
                                                        // AmtSubTax and TaxAmt are the whole entry's
                                                        // LineAmount and Tax, repeated on each of its tax
                                                        // detail rows rather than split per tax. An entry
                                                        // with two tax definitions gives two rows carrying
                                                        // the same LineAmount and Tax.
                                                        taxDTEntity.AmtSubTax = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount;
                                                        taxDTEntity.TaxAmt = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Tax;
                                                        taxDTEntity.TotOthTax = 0;
                                                        taxDTEntity.Currency = SystemVariables.PL_HomeCurrencyCode;
                                                        taxDTEntity.IsForeign = false;
                                                        taxDTEntity.AmtSubTaxF = 0;
                                                        taxDTEntity.TaxAmtF = 0;
                                                        taxDTEntity.TotOthTaxF = 0;
                                                    }
                                                    else
                                                    {
                                                        // Foreign rows convert each amount with
                                                        // ExchangeValue and round it to two places, keeping
                                                        // the unconverted values in the F fields. Other
                                                        // taxes are always 0.
                                                        decimal tAmtSubTax = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount * cashBookBatchHelper.ExchangeValue;
                                                        tAmtSubTax = Math.Round(tAmtSubTax, 2);
                                                        decimal tTaxAmt = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Tax * cashBookBatchHelper.ExchangeValue;
                                                        tTaxAmt = Math.Round(tTaxAmt, 2);

                                                        taxDTEntity.AmtSubTax = tAmtSubTax;
                                                        taxDTEntity.TaxAmt = tTaxAmt;
                                                        taxDTEntity.TotOthTax = 0;
                                                        taxDTEntity.Currency = cashBookBatchHelper._selectedCurrencyCodeCombo.CurrencyCode;
                                                        taxDTEntity.IsForeign = true;
                                                        taxDTEntity.AmtSubTaxF = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).LineAmount;
                                                        taxDTEntity.TaxAmtF = cashBookBatchHelper.AccountPaymentEntities.ElementAt(i).Tax;
                                                        taxDTEntity.TotOthTaxF = 0;
                                                    }

                                                    InsertTaxDTData(taxDTEntity);
                                                }
                                            }
                                        }
                                    }
                                }
                                break;

                            case 1:
                               
                                // The receipt pass mirrors the payment pass, using the receipt
                                // totals and the header Debit as Total.
                                if (!cashBookBatchHelper.oTaxCodesReceipts.TaxNotSetup && cashBookBatchHelper.AccountReceiptEntities.Count > 0)
                                {

                                    // A separate ID is taken for the receipt header, after the
                                    // payment header was inserted, so a batch with both sides
                                    // taxed gets two tblTax headers.
                                    long taxID = GetMaxTaxID();
                                    TaxEntity taxEntity = new TaxEntity();
                                    taxEntity.TaxID = taxID;
                                    taxEntity.SystemDate = DateTime.Today;
                                    taxEntity.JournalDate = cashBookBatchHelper.DtpDate;
                                    taxEntity.UserName = cashBookBatchHelper.UserName;
                                    taxEntity.InvOrPayID = cashBookBatchHelper.DocNumber;
                                    taxEntity.JournalID = cashBookBatchHelper.journalID;
                                    taxEntity.VendCustName = cashBookBatchHelper.Comment;
                                    taxEntity.DocNumber = cashBookBatchHelper.DocNumber;
                                    taxEntity.Module = (int)Constants.TaxEntryModule.GeneralLedger;
                                    taxEntity.Type = (int)Constants.TaxEntryType.Receipt;

                                    if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        taxEntity.Currency = SystemVariables.PL_HomeCurrencyCode;
                                        taxEntity.Amount = TotRcLineAmount;
                                        taxEntity.VAT = TotRcLineTaxAmount;
                                        taxEntity.Total = cashBookBatchHelper.Debit;
                                        taxEntity.IsForeign = false;
                                        taxEntity.AmountF = 0;
                                        taxEntity.VATF = 0;
                                        taxEntity.TotalF = 0;
                                        taxEntity.Exchange = 1;
                                    }
                                    else
                                    {
                                        // Same conversion as for payments: TotRcLineAmount 80, tax
                                        // 12 and rate 1.25 give a home Amount of 100.00, VAT of
                                        // 15.00 and Total of 115.00.
                                        decimal tAmount = TotRcLineAmount * cashBookBatchHelper.ExchangeValue;
                                        tAmount = Math.Round(tAmount, 2);
                                        decimal tVAT = TotRcLineTaxAmount * cashBookBatchHelper.ExchangeValue;
                                        tVAT = Math.Round(tVAT, 2);
                                        decimal tTotal = tAmount + tVAT;

                                        taxEntity.Currency = cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode;
                                        taxEntity.Amount = tAmount;
                                        taxEntity.VAT = tVAT;
                                        taxEntity.Total = tTotal;
                                        taxEntity.IsForeign = true;
                                        taxEntity.AmountF = TotRcLineAmount;
                                        taxEntity.VATF = TotRcLineTaxAmount;
                                        taxEntity.TotalF = cashBookBatchHelper.Debit;
                                        taxEntity.Exchange = cashBookBatchHelper.ExchangeValue;
                                    }

                                    if (cashBookBatchHelper._department == 0)
                                    {
                                        taxEntity.Dept = null;
                                    }
                                    else
                                    {
                                        taxEntity.Dept = cashBookBatchHelper._department;
                                    }

                                    InsertTaxData(taxEntity);

                                    for (int i = 0; i < cashBookBatchHelper.AccountReceiptEntities.Count; i++)
                                    {
                                        if (cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject is object)
                                        {
                                            clTaxLine taxLinesObj = (clTaxLine)cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxObject;

                                            // One tax detail row per tax detail line per receipt
                                            // entry, repeating the entry's amounts as for
                                            // payments.
                                            for (int m = 0; m < taxLinesObj.Count; m++)
                                            {
                                                TaxDTEntity taxDTEntity = new TaxDTEntity();
                                                taxDTEntity.TaxID = taxID;
                                                taxDTEntity.Line = i + 1;
                                                taxDTEntity.TaxCode = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).TaxCode;
                                                taxDTEntity.TaxName = taxLinesObj.get_DetailLine(m).DefinitionName;
                                                taxDTEntity.Status = taxLinesObj.get_DetailLine(m).Status;
                                                taxDTEntity.Rate = taxLinesObj.get_DetailLine(m).Rate;
                                                taxDTEntity.Refundable = taxLinesObj.get_DetailLine(m).Refundable;
                                                taxDTEntity.Type = (int)Constants.TaxEntryType.Receipt;

                                                if (!SystemVariables.PL_MulticurrencyEnabled || string.Compare(cashBookBatchHelper.SelectedCurrencyCodeCombo.CurrencyCode, SystemVariables.PL_HomeCurrencyCode) == 0)
                                                {
                                                    taxDTEntity.AmtSubTax = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount;
                                                    taxDTEntity.TaxAmt = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Tax;
                                                    taxDTEntity.TotOthTax = 0;
                                                    taxDTEntity.Currency = SystemVariables.PL_HomeCurrencyCode;
                                                    taxDTEntity.IsForeign = false;
                                                    taxDTEntity.AmtSubTaxF = 0;
                                                    taxDTEntity.TaxAmtF = 0;
                                                    taxDTEntity.TotOthTaxF = 0;
                                                }
                                                else
                                                {
                                                    decimal tAmtSubTax = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount * cashBookBatchHelper.ExchangeValue;
                                                    tAmtSubTax = Math.Round(tAmtSubTax, 2);
                                                    decimal tTaxAmt = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Tax * cashBookBatchHelper.ExchangeValue;
                                                    tTaxAmt = Math.Round(tTaxAmt, 2);

                                                    taxDTEntity.AmtSubTax = tAmtSubTax;
                                                    taxDTEntity.TaxAmt = tTaxAmt;
                                                    taxDTEntity.TotOthTax = 0;
                                                    taxDTEntity.Currency = cashBookBatchHelper._selectedCurrencyCodeCombo.CurrencyCode;
                                                    taxDTEntity.IsForeign = true;
                                                    taxDTEntity.AmtSubTaxF = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).LineAmount;
                                                    taxDTEntity.TaxAmtF = cashBookBatchHelper.AccountReceiptEntities.ElementAt(i).Tax;
                                                    taxDTEntity.TotOthTaxF = 0;
                                                }
                                                InsertTaxDTData(taxDTEntity);
                                            }
                                        }
                                    }
                                }
                                break;
                        }
                    }

                    // Runs after every row of the new document exists under journalID. The
                    // procedure gets both journal IDs, the three adjustment flags, rEName and
                    // nextJENumber.
                    UpdateJournalCenters(cashBookBatchHelper._isMaintainCenters, cashBookBatchHelper._isCurrentYearAdj, cashBookBatchHelper._isAdjustingEntry, cashBookBatchHelper.rEName,
                                               cashBookBatchHelper.journalID, cashBookBatchHelper.adjJournalID, cashBookBatchHelper.nextJENumber);

                    DocumentEntity documentEntityDoc = new DocumentEntity();
                    documentEntityDoc.DocumentNumber = cashBookBatchHelper.tempGuid;
                    // Documents recorded under the temporary tempGuid are found by searching with
                    // it as DocumentNumber, then handed to SaveDocumentData with DocNumber. This
                    // happens after the duplicate-key check, so the number passed is the one
                    // actually stored.
                    List<DocumentEntity> documentEnts = new List<DocumentEntity>(_commonService.DocumentsSearch(documentEntityDoc));

                    _commonService.SaveDocumentData(documentEnts, cashBookBatchHelper.DocNumber);

                    // Complete is the last step. Only when every write above has succeeded does
                    // the ambient transaction commit as the using block ends.
                    scope.Complete();
                }
            }
            catch (SqlException)
            {
                // The catch only rethrows. Other exception types propagate without being caught
                // here.
                throw;
            }
            // Reached after a committed save. The duplicate-key path has already returned from
            // inside the scope.
            return cashBookBatchHelper;
        }
        /// <summary>
        /// Builds a document number by adding addIncrement to lngNextJobNumber and padding the
        /// digits with leading zeros to nine places after "JE-": 41 plus 1 gives "JE-000000042". A
        /// number with nine or more digits gets no padding.
        /// </summary>
        string GetNextDocNumber(long addIncrement = 0, long lngNextJobNumber = 0)
        {
            string strCreateDocumentNumber;

            // Get next journal entry number
            _ = string.Empty;
            lngNextJobNumber += addIncrement;
            string strLeadingZeros = string.Empty;

            // Runs 9 minus the digit count times, adding one zero per pass.
            for (int j = 1; j <= 9 - lngNextJobNumber.ToString().Length; j++)
            {
                strLeadingZeros += "0";
            }
            return strCreateDocumentNumber = "JE-" + strLeadingZeros + lngNextJobNumber.ToString();
        }
        /// <summary>
        /// Deletes the journal entry doc.
        /// </summary>
        /// <returns></returns>
        public string DeleteJournalEntryDoc(string docNumber, DateTime jourDate, long jourID, long jourIDAdj, bool isMaintainCenters, bool isCurrentYearAdj)
        {
            try
            {
                // Called from processCashBookBatch after the correcting journal is committed.
                // jourID is the old journal and jourIDAdj the correcting one, and the two flags
                // pass on the centers decision and the adjustment year. Returns the fixed text
                // "Done" on success.
                _dBContext.ProcedureName = "DeleteJournalEntryDoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docNumber == null ? (object)DBNull.Value : docNumber);
                _dBContext.AddParameters("JourDate", (object)jourDate ?? DBNull.Value);
                _dBContext.AddParameters("JourID", (object)jourID ?? DBNull.Value);
                _dBContext.AddParameters("JourIDAdj", (object)jourIDAdj ?? DBNull.Value);
                _dBContext.AddParameters("IsMaintainCenters", (object)isMaintainCenters ?? DBNull.Value);
                _dBContext.AddParameters("IsCurrentYearAdj", (object)isCurrentYearAdj ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the journal entry doc cb data.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="accountNumber"></param>
        /// <param name="jourID"></param>
        /// <param name="jourDate"></param>
        /// <param name="description"></param>
        /// <param name="userName"></param>
        /// <param name="comment"></param>
        /// <param name="debit"></param>
        /// <param name="credit"></param>
        /// <param name="updateBank"></param>
        /// <param name="currency"></param>
        /// <param name="exchange"></param>
        /// <returns></returns>
        public string InsertJournalEntryDocCB(string docNumber,
                                              string accountNumber,
                                              long jourID,
                                              DateTime jourDate,
                                              string description,
                                              string userName,
                                              string comment,
                                              decimal debit,
                                              decimal credit,
                                              int updateBank,
                                              string currency,
                                              decimal exchange)
        {
            try
            {
                // Writes the batch header row: document ID, bank GL number, the committed journal
                // ID and date, totals, update-bank mode, currency and exchange rate, with null
                // strings sent as DBNull. A duplicate key raised here surfaces as SqlException
                // 2627, which processCashBookBatch handles by choosing a new document number.
                _dBContext.ProcedureName = "InsertJournalEntryDocCB";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JEDocID", docNumber == null ? (object)DBNull.Value : docNumber);
                _dBContext.AddParameters("GLNumber", accountNumber == null ? (object)DBNull.Value : accountNumber);
                _dBContext.AddParameters("JourID", (object)jourID ?? DBNull.Value);
                _dBContext.AddParameters("JournalDate", (object)jourDate ?? DBNull.Value);
                _dBContext.AddParameters("Desc", description == null ? (object)DBNull.Value : description);
                _dBContext.AddParameters("UserName", userName == null ? (object)DBNull.Value : userName);
                _dBContext.AddParameters("Comment", comment == null ? (object)DBNull.Value : comment);
                _dBContext.AddParameters("Debits", (object)debit ?? DBNull.Value);
                _dBContext.AddParameters("Credits", (object)credit ?? DBNull.Value);
                _dBContext.AddParameters("UpdateBank", (object)updateBank ?? DBNull.Value);
                _dBContext.AddParameters("Currency", currency == null ? (object)DBNull.Value : currency);
                _dBContext.AddParameters("Exchange", (object)exchange ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the account payment data.
        /// </summary>
        /// <param name="saveAccountPaymentEntities"></param>
        /// <returns></returns>
        public string InsertAccountPaymentData(SaveAccountPaymentEntity saveAccountPaymentEntities)
        {
            try
            {
                // Writes one receipt or payment detail row. Null strings and a null Dept are sent
                // as DBNull.
                _dBContext.ProcedureName = "InsertAccountPaymentData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JEDocID", saveAccountPaymentEntities.DocNumber == null ? (object)DBNull.Value : saveAccountPaymentEntities.DocNumber);
                _dBContext.AddParameters("GLNumber", saveAccountPaymentEntities.Account == null ? (object)DBNull.Value : saveAccountPaymentEntities.Account);
                _dBContext.AddParameters("Desc", saveAccountPaymentEntities.Description == null ? (object)DBNull.Value : saveAccountPaymentEntities.Description);
                _dBContext.AddParameters("LineComment", saveAccountPaymentEntities.LineComment == null ? (object)DBNull.Value : saveAccountPaymentEntities.LineComment);
                _dBContext.AddParameters("LineTotExc", saveAccountPaymentEntities.LineTotExc);
                _dBContext.AddParameters("LineTaxAmt", saveAccountPaymentEntities.LineTaxAmt);
                _dBContext.AddParameters("LineTotInc", saveAccountPaymentEntities.LineTotInc);
                _dBContext.AddParameters("TaxCode", saveAccountPaymentEntities.TaxCode == null ? (object)DBNull.Value : saveAccountPaymentEntities.TaxCode);

                // A string tax object is treated as Base64 and decoded to bytes, so a string that
                // is not valid Base64 throws FormatException. Any other non-null object is passed
                // as it is. When TaxObject is null, no TaxObj parameter is added.
                if (saveAccountPaymentEntities.TaxObject != null)
                {
                    if (saveAccountPaymentEntities.TaxObject.GetType() == typeof(String))
                    {
                        _dBContext.AddParameters("TaxObj", Convert.FromBase64String(saveAccountPaymentEntities.TaxObject.ToString()) == null ? (object)DBNull.Value : Convert.FromBase64String(saveAccountPaymentEntities.TaxObject.ToString()));
                    }
                    else
                    { _dBContext.AddParameters("TaxObj", saveAccountPaymentEntities.TaxObject ?? (object)DBNull.Value); }
                }


                _dBContext.AddParameters("Type", saveAccountPaymentEntities.Type);
                _dBContext.AddParameters("Dept", saveAccountPaymentEntities.Dept ?? (object)DBNull.Value);
                _dBContext.AddParameters("LineNo", saveAccountPaymentEntities.LineNo);
                _dBContext.AddParameters("Reference", saveAccountPaymentEntities.Reference == null ? (object)DBNull.Value : saveAccountPaymentEntities.Reference);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the journal entry doc CBDTPRJ.
        /// </summary>
        /// <param name="docNumber"></param>
        /// <param name="type"></param>
        /// <param name="account"></param>
        /// <param name="lineNo"></param>
        /// <param name="projNumber"></param>
        /// <returns></returns>
        public string InsertJournalEntryDocCBDTPrj(string docNumber, int type, string account, int lineNo, string projNumber)
        {
            try
            {
                // Links a project number to one detail line, identified by document, type (receipt
                // or payment), GL account and line number. processCashBookBatch passes a
                // zero-based line index here.
                _dBContext.ProcedureName = "InsertJournalEntryDocCBDTPrj";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JEDocID", docNumber == null ? (object)DBNull.Value : docNumber);
                _dBContext.AddParameters("Type", (object)type ?? DBNull.Value);
                _dBContext.AddParameters("GLNumber", account == null ? (object)DBNull.Value : account);
                _dBContext.AddParameters("LineNo", (object)lineNo ?? DBNull.Value);
                _dBContext.AddParameters("ProjNumber", projNumber == null ? (object)DBNull.Value : projNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the max tax id.
        /// </summary>
        /// <returns></returns>
        public long GetMaxTaxID()
        {
            try
            {
                // Returns 1 for an empty tblTax, otherwise the largest lngTaxID plus one: 58 when
                // the largest is 57. The count check keeps Max away from an empty table, where
                // LINQ throws for a non-nullable value type.
                long taxID = 0;
                if (_dBContext.Repository<tblTax>().Table().Count() == 0)
                {
                    taxID = 1;
                }
                else
                {
                    taxID = _dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                    taxID++;
                }
                return taxID;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Inserts the tax data.
        /// </summary>
        /// <param name="taxEntity"></param>
        /// <returns></returns>
        public string InsertTaxData(TaxEntity taxEntity)
        {
            try
            {
                // Writes one tblTax header carrying both home and foreign amounts, sending a null
                // Dept as DBNull, and calls Save after the procedure runs.
                _dBContext.ProcedureName = "InsertTaxData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TaxID", taxEntity.TaxID);
                _dBContext.AddParameters("SystemDate", taxEntity.SystemDate);
                _dBContext.AddParameters("JournalDate", taxEntity.JournalDate);
                _dBContext.AddParameters("UserName", taxEntity.UserName == null ? (object)DBNull.Value : taxEntity.UserName);
                _dBContext.AddParameters("InvOrPayID", taxEntity.InvOrPayID == null ? (object)DBNull.Value : taxEntity.InvOrPayID);
                _dBContext.AddParameters("JournalID", taxEntity.JournalID);
                _dBContext.AddParameters("VendCustName", taxEntity.VendCustName == null ? (object)DBNull.Value : taxEntity.VendCustName);
                _dBContext.AddParameters("DocNumber", taxEntity.DocNumber == null ? (object)DBNull.Value : taxEntity.DocNumber);
                _dBContext.AddParameters("Amount", taxEntity.Amount);
                _dBContext.AddParameters("VAT", taxEntity.VAT);
                _dBContext.AddParameters("Total", taxEntity.Total);
                _dBContext.AddParameters("Module", taxEntity.Module);
                _dBContext.AddParameters("Type", taxEntity.Type);
                _dBContext.AddParameters("Currency", taxEntity.Currency == null ? (object)DBNull.Value : taxEntity.Currency);
                _dBContext.AddParameters("IsForeign", taxEntity.IsForeign);
                _dBContext.AddParameters("AmountF", taxEntity.AmountF);
                _dBContext.AddParameters("VATF", taxEntity.VATF);
                _dBContext.AddParameters("TotalF", taxEntity.TotalF);
                _dBContext.AddParameters("Exchange", taxEntity.Exchange);
                _dBContext.AddParameters("Dept", taxEntity.Dept ?? (object)DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts the taxdt data.
        /// </summary>
        /// <param name="taxDTEntity"></param>
        /// <returns></returns>
        public string InsertTaxDTData(TaxDTEntity taxDTEntity)
        {
            try
            {
                // Writes one tax detail row, linked to its header by TaxID and Line, then calls
                // Save. Refundable is sent under the parameter name IsRefundable.
                _dBContext.ProcedureName = "InsertTaxDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("TaxID", taxDTEntity.TaxID);
                _dBContext.AddParameters("Line", taxDTEntity.Line);
                _dBContext.AddParameters("TaxCode", taxDTEntity.TaxCode == null ? (object)DBNull.Value : taxDTEntity.TaxCode);
                _dBContext.AddParameters("TaxName", taxDTEntity.TaxName == null ? (object)DBNull.Value : taxDTEntity.TaxName);
                _dBContext.AddParameters("Status", taxDTEntity.Status);
                _dBContext.AddParameters("Rate", taxDTEntity.Rate);
                _dBContext.AddParameters("IsRefundable", taxDTEntity.Refundable);
                _dBContext.AddParameters("Type", taxDTEntity.Type);
                _dBContext.AddParameters("AmtSubTax", taxDTEntity.AmtSubTax);
                _dBContext.AddParameters("TaxAmt", taxDTEntity.TaxAmt);
                _dBContext.AddParameters("TotOthTax", taxDTEntity.TotOthTax);
                _dBContext.AddParameters("Currency", taxDTEntity.Currency == null ? (object)DBNull.Value : taxDTEntity.Currency);
                _dBContext.AddParameters("IsForeign", taxDTEntity.IsForeign);
                _dBContext.AddParameters("AmtSubTaxF", taxDTEntity.AmtSubTaxF);
                _dBContext.AddParameters("TaxAmtF", taxDTEntity.TaxAmtF);
                _dBContext.AddParameters("TotOthTaxF", taxDTEntity.TotOthTaxF);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates the journal centers for receipts and payment.
        /// </summary>
        /// <param name="isMaintainCenters"></param>
        /// <param name="isCurrentYearAdj"></param>
        /// <param name="isAdjustingEntry"></param>
        /// <param name="rEName"></param>
        /// <param name="journalID"></param>
        /// <param name="adjJournalID"></param>
        /// <param name="nextJENumber"></param>
        /// <returns></returns>
        public string UpdateJournalCenters(bool isMaintainCenters, bool isCurrentYearAdj, bool isAdjustingEntry, string rEName, long journalID, long adjJournalID, long nextJENumber)
        {
            try
            {
                // Sends the adjustment flags, rEName, the new journal ID as Journal, the old one
                // as JournalOld, and nextJENumber. processCashBookBatch calls it after every row
                // of the new document is written.
                _dBContext.ProcedureName = "UpdateJournalCenters";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsMaintainCenters", (object)isMaintainCenters ?? DBNull.Value);
                _dBContext.AddParameters("IsCurrentYearAdj", (object)isCurrentYearAdj ?? DBNull.Value);
                _dBContext.AddParameters("IsAdjustingEntry", (object)isAdjustingEntry ?? DBNull.Value);
                _dBContext.AddParameters("REName", rEName == null ? (object)DBNull.Value : rEName);
                _dBContext.AddParameters("Journal", (object)journalID ?? DBNull.Value);
                _dBContext.AddParameters("JournalOld", (object)adjJournalID ?? DBNull.Value);
                _dBContext.AddParameters("NextJENumber", (object)nextJENumber ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the AccountPaymentEntity in Add mode.
        /// </summary>
        /// <returns></returns>
        public AccountPaymentEntity GetJournalDocCBData(string documentId)
        {
            try
            {
                // Reads a document through the GetJournalEntryDocCB procedure and returns its
                // first row, or null when the procedure returns nothing.
                _dBContext.ProcedureName = "GetJournalEntryDocCB";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("docNumber", documentId);
                return _dBContext
                      .ExecWithStoreProcedure<AccountPaymentEntity>(
                          _dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the receipt payment journal data.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<SaveAccountPaymentEntity> GetReceiptPaymentJournalData(string docNumber)
        {
            try
            {
                // Returns a document's detail rows from the procedure, calling Save before handing
                // them back.
                _dBContext.ProcedureName = "GetReceiptPaymentJournalData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocID", docNumber);
                IEnumerable<SaveAccountPaymentEntity> saveAccountPaymentEnt = _dBContext
                      .ExecWithStoreProcedure<SaveAccountPaymentEntity>(
                          _dBContext.GetExecuteSqlCommand(),
                          _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return saveAccountPaymentEnt;
            }
            catch (Exception)
            {
                throw;
            }
        }

        public string SaveJournalEntryDocCBREDTData(string rEName, SaveAccountPaymentEntity saveAccountPaymentEntity)
        {
            try
            {
                // Saves one detail line under rEName rather than a document number. TaxObj is
                // never null: when there is no tax object, or tax is not set up, an empty byte
                // array is sent instead.
                _dBContext.ProcedureName = "SaveJournalEntryDocCBREDTData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", rEName == null ? (object)DBNull.Value : rEName);
                _dBContext.AddParameters("GLNumber", saveAccountPaymentEntity.Account == null ? (object)DBNull.Value : saveAccountPaymentEntity.Account);
                _dBContext.AddParameters("Desc", saveAccountPaymentEntity.Description == null ? (object)DBNull.Value : saveAccountPaymentEntity.Description);
                _dBContext.AddParameters("LineComment", saveAccountPaymentEntity.LineComment == null ? (object)DBNull.Value : saveAccountPaymentEntity.LineComment);
                _dBContext.AddParameters("LineTotExc", saveAccountPaymentEntity.LineTotExc);
                _dBContext.AddParameters("LineTaxAmt", saveAccountPaymentEntity.LineTaxAmt);
                _dBContext.AddParameters("LineTotInc", saveAccountPaymentEntity.LineTotInc);
                _dBContext.AddParameters("TaxCode", saveAccountPaymentEntity.TaxCode == null ? (object)DBNull.Value : saveAccountPaymentEntity.TaxCode);

                if ((saveAccountPaymentEntity.TaxObject != null) && (!saveAccountPaymentEntity.TaxNotSetup))
                { _dBContext.AddParameters("TaxObj", saveAccountPaymentEntity.TaxObject); }
                else
                { _dBContext.AddParameters("TaxObj", new byte[0]); }

                _dBContext.AddParameters("Type", saveAccountPaymentEntity.Type);
                _dBContext.AddParameters("Dept", saveAccountPaymentEntity.Dept ?? (object)DBNull.Value);
                _dBContext.AddParameters("LineReference", saveAccountPaymentEntity.Reference == null ? (object)DBNull.Value : saveAccountPaymentEntity.Reference);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SaveReceiptAndPaymentGeneral(string rEName, SaveAccountPaymentEntity saveAccountPaymentEntity)
        {
            try
            {
                // Calls the same SaveReceiptAndPaymentGeneral procedure as the overload below, but
                // takes the Comment, Debits, Credits, UpdateBank and Currency values from the line
                // entity's comment and amount fields instead of separate arguments.
                _dBContext.ProcedureName = "SaveReceiptAndPaymentGeneral";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", rEName == null ? (object)DBNull.Value : rEName);
                _dBContext.AddParameters("GLNumber", saveAccountPaymentEntity.Account == null ? (object)DBNull.Value : saveAccountPaymentEntity.Account);
                _dBContext.AddParameters("Desc", saveAccountPaymentEntity.Description == null ? (object)DBNull.Value : saveAccountPaymentEntity.Description);
                _dBContext.AddParameters("Comment", saveAccountPaymentEntity.LineComment == null ? (object)DBNull.Value : saveAccountPaymentEntity.LineComment);
                _dBContext.AddParameters("Debits", saveAccountPaymentEntity.LineTotExc);
                _dBContext.AddParameters("Credits", saveAccountPaymentEntity.LineTaxAmt);
                _dBContext.AddParameters("UpdateBank", saveAccountPaymentEntity.LineTotInc);
                _dBContext.AddParameters("Currency", saveAccountPaymentEntity.LineTotInc);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SaveReceiptAndPaymentGeneral(string rEName, string accountNumber, string description,
                                                   string comment, decimal debit, decimal credit,
                                                   int updateBank, string currency)
        {
            try
            {
                // Saves a header under rEName with bank GL number, description, comment, totals,
                // update-bank mode and currency, sending null strings as DBNull. Unlike
                // InsertJournalEntryDocCB, it passes no exchange rate.
                _dBContext.ProcedureName = "SaveReceiptAndPaymentGeneral";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("REName", rEName == null ? (object)DBNull.Value : rEName);
                _dBContext.AddParameters("GLNumber", accountNumber == null ? (object)DBNull.Value : accountNumber);
                _dBContext.AddParameters("Desc", description == null ? (object)DBNull.Value : description);
                _dBContext.AddParameters("Comment", comment == null ? (object)DBNull.Value : comment);
                _dBContext.AddParameters("Debits", (object)debit ?? DBNull.Value);
                _dBContext.AddParameters("Credits", (object)credit ?? DBNull.Value);
                _dBContext.AddParameters("UpdateBank", (object)updateBank ?? DBNull.Value);
                _dBContext.AddParameters("Currency", currency == null ? (object)DBNull.Value : currency);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the AccountPaymentEntity for editing
        /// </summary>
        /// <returns></returns>
        public AccountPaymentEntity GetJournalDocCBREData(string rEName)
        {
            try
            {
                // Reads the tblJournalEntryDocCBRE row for rEName into an AccountPaymentEntity,
                // placing rEName itself in DocNumber. Returns null when no row exists.
                return _dBContext.Repository<tblJournalEntryDocCBRE>().Table().Where(i => i.strREName == rEName).Select(jouDoc => new AccountPaymentEntity
                {
                    DocNumber = jouDoc.strREName,
                    Account = jouDoc.intGLNumber,
                    Description = jouDoc.strDesc,
                    LineComment = jouDoc.strComment,
                    Debits = jouDoc.decDebits,
                    Credits = jouDoc.decCredits,
                    UpdateBank = jouDoc.intUpdateBank,
                    Currency = jouDoc.strCurrency
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Gets the SaveAccountPaymentEntity
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public IEnumerable<SaveAccountPaymentEntity> GetReceiptPaymentJournalDocDTREData(string docNumber)
        {
            try
            {
                // Returns the query unexecuted. It runs only when the caller enumerates it, so
                // database errors appear there, outside this try/catch. Each row carries its raw
                // imgTaxObj as TaxObject.
                return _dBContext.Repository<tblJournalEntryDocCBREDT>().Table().Where(i => i.strREName == docNumber).Select(jouDoc => new SaveAccountPaymentEntity
                {
                    DocNumber = jouDoc.strREName,
                    Account = jouDoc.intGLNumber,
                    Description = jouDoc.strDesc,
                    LineComment = jouDoc.strLineComment,
                    LineTaxAmt = jouDoc.decLineTaxAmt,
                    LineTotExc = jouDoc.decLineTotExc,
                    LineTotInc = jouDoc.decLineTotInc,
                    TaxCode = jouDoc.strTaxCode,
                    TaxObject = jouDoc.imgTaxObj,
                    Type = jouDoc.intType,
                    Dept = jouDoc.intDept,
                    Reference = jouDoc.strLineReference,
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<JournalEntryPickerEntity> GetJournalEntryPickerData(bool isReceiptPaymentJournal,DateTime start, DateTime end, string glNumber, int sort)
        {
            // Lists journal entries for a picker, filtered by journal kind, a start and end date
            // and a GL number, with sort passed as an integer code. Save is called before
            // returning, and no try/catch wraps this method.
            _dBContext.ProcedureName = "GetJournalEntryPickerData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("IsReceiptPaymentJournal", isReceiptPaymentJournal);
            _dBContext.AddParameters("Start", start);
            _dBContext.AddParameters("End", end);
            _dBContext.AddParameters("GLNumber", glNumber);
            _dBContext.AddParameters("Sort", sort);

            IEnumerable<JournalEntryPickerEntity> AccountPickerEnt = _dBContext
                  .ExecWithStoreProcedure<JournalEntryPickerEntity>(
                      _dBContext.GetExecuteSqlCommand(),
                      _dBContext.Parameters.ToArray());

            _dBContext.Save();
            return AccountPickerEnt;
        }
        #endregion
    }
}
