/*
 * Manages bank reconciliation data for a general ledger account: statement summaries
 * (tblBankRecSum), the uncleared bank transactions (tblBankRecTran) they are built from, and the
 * journal entries produced for interest adjustments. Reads go through LINQ on the shared
 * _dBContext repositories. Writes use either repository inserts or named stored procedures, with
 * parameters staged on that same context. The typical path is to read period and prior dates, list
 * the open transactions up to a statement date, save or update the summary, and then update
 * transactions and commit adjustments. Most write methods catch every exception, show its message
 * in a MessageBox and return false or null instead of throwing.
 */
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Maintenance;
using Palladium.Model;
using Palladium.Model.DBContext;
using Palladium.Model.GenericRepository;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using System.Transactions;
using System.Windows;

namespace Palladium.BusinessService.GeneralLedger;

public class AccountReconcilliationService : BaseService
{
    public AccountReconcilliationService() : base(false)
    {
    }

    /// <summary>
    /// Takes the fiscal year start and end from the first company row. When no company row exists,
    /// it returns DateTime.MinValue for both dates, so callers can detect that case by comparing
    /// against MinValue.
    /// </summary>
    public Tuple<DateTime, DateTime> GetPeriodDates()
    {
        var firstOrDefault = _dBContext.Repository<tblCompany>().Table().FirstOrDefault();
        if (firstOrDefault != null)
        {
            return Tuple.Create(firstOrDefault.dteYearStarts, firstOrDefault.dteYearEnds);
        }

        return Tuple.Create(DateTime.MinValue, DateTime.MinValue);
    }

    public async Task<int> GetBankRecCountAsync(string glNumber)
    {
        return await _dBContext.Repository<tblBankRecSum>().Table().Where(x => x.intGLNumber == glNumber).CountAsync();
    }

    /// <summary>
    /// Picks the summary with the latest statement end date. When two summaries share that end
    /// date, the one with the higher lngBRSumID wins. Returns null when the account has no
    /// summaries.
    /// </summary>
    public async Task<tblBankRecSum> GetLatestBankRecAsync(string glNumber)
    {
        return await _dBContext.Repository<tblBankRecSum>().Table().Where(x => x.intGLNumber == glNumber).OrderByDescending(x => x.dteStatEnd)
            .ThenByDescending(x => x.lngBRSumID)
            .FirstOrDefaultAsync();
    }

    public async Task<DateTime?> GetMaxEndDateAsync(string glNumber)
    {
        // The cast to DateTime? makes Entity Framework return null for an account with no
        // summaries, instead of throwing on an empty sequence.
        return await _dBContext.Repository<tblBankRecSum>().Table().Where(x => x.intGLNumber == glNumber).MaxAsync(x => (DateTime?)x.dteStatEnd);
    }

    public int GetCountByAccount(string accountNumber)
    {
        return _dBContext.Repository<tblBankRecSum>().Table().Where(x => x.intGLNumber == accountNumber).Count();
    }

    /// <summary>
    /// Returns only unposted summaries for the account, which are the drafts still open for
    /// editing.
    /// </summary>
    public List<tblBankRecSum> GetRecordsByAccount(string accountNumber)
    {
        return _dBContext.Repository<tblBankRecSum>().Table().Where(x => x.intGLNumber == accountNumber && x.bitPosted == false).ToList();
    }

    public string GetCurrencyByAccount(string accountNumber)
    {
        // Uses a new ReceiptsService instance, so the currency lookup does not go through this
        // service's context.
        return new AccountsReceivable.ReceiptsService().GetCurrency(accountNumber);
    }

    /// <summary>
    /// Selects transactions that are not cleared and not yet tied to a summary (lngBRSumIDPostedTo
    /// of 0), ordered oldest first. The date test includes the time of day: with FilterDate at
    /// 00:00 on 31 March, a transaction journaled at 10:00 that day is left out.
    /// </summary>
    public List<tblBankRecTran> GetTransactionsFromAccount(string accountNumber, DateTime FilterDate)
    {
        return _dBContext.Repository<tblBankRecTran>().Table().Where(x => x.intGLNumber == accountNumber && x.bitCleared == false && x.lngBRSumIDPostedTo == 0 && x.dteJourDate <= FilterDate)
            .OrderBy(x => x.dteJourDate).ToList();
    }

    /// <summary>
    /// Upserts a statement summary keyed on account plus the calendar dates of statement start,
    /// statement end and date posted. It returns the existing or new lngBRSumID, narrowed to int. A
    /// summary that is already posted is never changed; its ID is returned as it is.
    /// </summary>
    public async Task<int> InsertRecordToAccountAsync(tblBankRecSum entity)
    {
        var accountNumber = entity.intGLNumber;

        // Times are dropped here so that the lookup, which compares with DbFunctions.TruncateTime,
        // and the stored values agree on whole dates.
        var startDate = entity.dteStatStart.Date;
        var endDate = entity.dteStatEnd.Date;
        var posteDate = entity.dteDatePosted.Date;
        var isPosted = entity.bitPosted;
        entity.bitPosted = isPosted;

        var repo = _dBContext.Repository<tblBankRecSum>();
        var query = repo.Table();

        // This first lookup runs outside any transaction, so the common case of updating an
        // existing draft avoids a serializable lock.
        var existingRecord = query.FirstOrDefault(x =>
            x.intGLNumber == accountNumber &&
            DbFunctions.TruncateTime(x.dteStatStart) == startDate &&
            DbFunctions.TruncateTime(x.dteStatEnd) == endDate &&
            DbFunctions.TruncateTime(x.dteDatePosted) == posteDate);

        if (existingRecord != null)
        {
            if (!existingRecord.bitPosted)
            {
                existingRecord.decOpenBal = entity.decOpenBal;
                existingRecord.decClosingBal = entity.decClosingBal;
                existingRecord.dteStatStart = startDate;
                existingRecord.dteStatEnd = endDate;
                existingRecord.dteDatePosted = posteDate;

                // Posting only moves one way: a draft can become posted, but passing false never
                // unposts a summary.
                if (isPosted)
                {
                    existingRecord.bitPosted = true;
                }

                _dBContext.Save();
            }

            return (int)existingRecord.lngBRSumID; 
        }

        // Serializable isolation keeps another writer from inserting the same key, or taking the
        // same Max ID, between the recheck and the insert below.
        var options = new TransactionOptions
        {
            IsolationLevel = System.Transactions.IsolationLevel.Serializable
        };

        // TransactionScopeAsyncFlowOption.Enabled lets the ambient transaction flow across awaits
        // in this async method.
        using (var scope = new TransactionScope(TransactionScopeOption.Required, options, TransactionScopeAsyncFlowOption.Enabled))
        {
            // Repeats the lookup inside the scope because a matching row may have been inserted
            // since the first check. Unlike the first branch, this update only changes the
            // balances and the posted flag.
            var duplicateCheck = query.FirstOrDefault(x =>
                x.intGLNumber == accountNumber &&
                DbFunctions.TruncateTime(x.dteStatStart) == startDate &&
                DbFunctions.TruncateTime(x.dteStatEnd) == endDate &&
                DbFunctions.TruncateTime(x.dteDatePosted) == posteDate);

            if (duplicateCheck != null)
            {
                if (!duplicateCheck.bitPosted)
                {
                    duplicateCheck.decOpenBal = entity.decOpenBal;
                    duplicateCheck.decClosingBal = entity.decClosingBal;

                    if (isPosted)
                    {
                        duplicateCheck.bitPosted = true;
                    }

                    _dBContext.Save();
                }

                scope.Complete();
                return (int)duplicateCheck.lngBRSumID; 
            }

            // The ID is assigned by hand as the table-wide maximum plus one, across all accounts.
            // For example, a highest ID of 41 gives 42, and an empty table gives 1.
            long nextId = query.Any() ? query.Max(x => x.lngBRSumID) + 1 : 1;

            entity.lngBRSumID = nextId;
            entity.dteStatStart = startDate;
            entity.dteStatEnd = endDate;
            entity.dteDatePosted = posteDate;

            repo.Insert(entity);
            _dBContext.Save();

            scope.Complete();

            return (int)entity.lngBRSumID; 
        }
    }

    /// <summary>
    /// Finds the newest unposted summary for the account. Ties on end date go to the higher ID, as
    /// in the other "latest" queries.
    /// </summary>
    public async Task<tblBankRecSum> GetLatestDraftAsync(string glNumber)
    {
        return await _dBContext.Repository<tblBankRecSum>().Table()
            .Where(x => x.intGLNumber == glNumber && !x.bitPosted)
            .OrderByDescending(x => x.dteStatEnd)
            .ThenByDescending(x => x.lngBRSumID)
            .FirstOrDefaultAsync();
    }

    public async Task<tblBankRecSum> GetLatestPostedAsync(string glNumber)
    {
        return await _dBContext.Repository<tblBankRecSum>().Table()
            .Where(x => x.intGLNumber == glNumber && x.bitPosted)
            .OrderByDescending(x => x.dteStatEnd)
            .ThenByDescending(x => x.lngBRSumID)
            .FirstOrDefaultAsync();
    }

    /// <summary>
    /// Sends the summary's dates and balances to the UpdateRecordToAccount procedure for the
    /// summary identified by BRSumID. A null BookBal or Discr is sent as DBNull.Value so the
    /// procedure receives SQL NULL.
    /// </summary>
    public bool UpdateRecordToAccount(tblBankRecSum Transaction, long BRSumID, bool Posted)
    {
        try
        {
            if (_dBContext.Repository<tblBankRecSum>().Table().Count() == 0)
            {
                Transaction.lngBRSumID = 1;
            }
            else
            {
                Transaction.lngBRSumID = _dBContext.Repository<tblBankRecSum>().Table().Max(t => t.lngBRSumID);
                Transaction.lngBRSumID++;
            }

            // The procedure name and parameter list live on the shared _dBContext, so each call
            // sets the name and calls CreateParameters before adding values.
            _dBContext.ProcedureName = "UpdateRecordToAccount";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("DatePosted", Transaction.dteDatePosted);
            _dBContext.AddParameters("Start", Transaction.dteStatStart);
            _dBContext.AddParameters("EndDate", Transaction.dteStatEnd);
            _dBContext.AddParameters("OpenBal", Transaction.decOpenBal);
            _dBContext.AddParameters("ClosingBal", Transaction.decClosingBal);
            _dBContext.AddParameters("BookBal", (object)Transaction.decBookBal ?? DBNull.Value);
            _dBContext.AddParameters("Discr", (object)Transaction.decDiscr ?? DBNull.Value);
            _dBContext.AddParameters("BRSumID", BRSumID);
            _dBContext.AddParameters("Posted", Posted);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Calls UpdateBankRecTrans for one transaction with its cleared flag and isRecord. The BRSumID
    /// it passes is the table-wide maximum summary ID plus one, or 1 when the table is empty.
    /// </summary>
    public bool UpdateTransactionToAccount(tblBankRecTran Transaction, bool isRecord)
    {
        try
        {
            long BRSumID = 0;
            long TranID = 0;

            if (_dBContext.Repository<tblBankRecSum>().Table().Count() == 0)
            {
                BRSumID = 1;
            }
            else
            {
                BRSumID = _dBContext.Repository<tblBankRecSum>().Table().Max(t => t.lngBRSumID);
                BRSumID++;
            }

            TranID = Transaction.lngID;

            _dBContext.ProcedureName = "UpdateBankRecTrans";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("TransId", TranID);
            _dBContext.AddParameters("BRSumID", BRSumID);
            _dBContext.AddParameters("IsRecord", isRecord);
            _dBContext.AddParameters("IsCleared", Transaction.bitCleared);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns null, not an empty list, when the query throws, so callers must check for null.
    /// </summary>
    public List<tblBankRecAcct> GetBankRecAccts(string accountnumber)
    {
        try
        {
            return _dBContext.Repository<tblBankRecAcct>().Table()
                .Where(a => a.intGLNumber == accountnumber).ToList();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return null;
        }
    }

    /// <summary>
    /// Runs InsertBankRecOTPData for the given summary ID, account and statement start date.
    /// </summary>
    public bool InsertBankRecOtp(DateTime StartDate, string Account, long BRSumID)
    {
        try
        {
            _dBContext.ProcedureName = "InsertBankRecOTPData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("lngBRSumID", BRSumID);
            _dBContext.AddParameters("SQGL", Account);
            _dBContext.AddParameters("SQStatDate", StartDate);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Records a bank transaction through InsertBankTransaction with module 0, transaction type 7,
    /// zero debits and credits, and journal ID 0. The amount travels only as SQEffAmount.
    /// </summary>
    public bool InsertBankTransaction(string AccountNumber, string Comment, DateTime TranDate, string Source, decimal prioramount)
    {
        try
        {
            _dBContext.ProcedureName = "InsertBankTransaction";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQGLAcct", AccountNumber);
            _dBContext.AddParameters("SQModule", 0);
            _dBContext.AddParameters("SQTransType", 7);
            _dBContext.AddParameters("SQComment", Comment ?? (object)DBNull.Value);
            _dBContext.AddParameters("SQJourDate", TranDate);
            _dBContext.AddParameters("SQDebits", 0.000000d);
            _dBContext.AddParameters("SQCredits", 0.000000d);
            _dBContext.AddParameters("SQJourID", 0);
            _dBContext.AddParameters("SQSource", Source);
            _dBContext.AddParameters("SQEffAmount", prioramount);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Adds a reconciliation journal entry row through the repository.
    /// </summary>
    public bool InsertBankRecJE(tblBankRecJE table)
    {
        try
        {
            _dBContext.Repository<tblBankRecJE>().Insert(table);
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Builds and commits a home-currency journal at a rate of 1.0000, dated ReconDate, with up to
    /// two balanced pairs. For each non-zero interest amount, one line goes to the bank account and
    /// one to the matching revenue or expense account, with the same amount and opposite flag
    /// values. A zero amount adds no lines. Returns the journal number produced by uCommit.
    /// </summary>
    public long Commit(GLEntryHelperEntity glHelper, DateTime ReconDate, string Comments, decimal IncomeInterest, decimal ExpInterest, string intRevenueInt, string intExpenseInt, string account)
    {
        var glEntry = new HelperService.GLEntry(ReconDate, SystemVariables.PL_HomeCurrencyCode, 1.0000m, false, SystemVariables.UserName);
        glEntry.CallingModule = HelperService.GLEntry.JournalModule.aecjm_BankReconciliation;
        glEntry.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Adjustments;
        glEntry.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.General;
        glEntry.CustVendGenInvID = "0";
        glEntry.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_BankReconEntries;
        glEntry.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
        glEntry.Comment = Comments;
        glEntry.Source = "Bank Recon Entry";

        // Income interest lines pass false for the bank account and true for the revenue account.
        // The expense pair below reverses this order.
        if (IncomeInterest != 0.0m)
        {
            glEntry.AddEntry(account, IncomeInterest, false, "Income Interest", 0, 0, "",
                false, "", 0, false, false, false, "");
            glEntry.AddEntry(intRevenueInt, IncomeInterest, true, "Income Interest", 0, 0,
                "", false, "", 0, false, false, false, "");
        }

        if (ExpInterest != 0.0m)
        {
            glEntry.AddEntry(account, ExpInterest, true, "Expense Interest", 0, 0, "", false,
                "", 0, false, false, false, "");
            glEntry.AddEntry(intExpenseInt, ExpInterest, false, "Expense Interest", 0, 0, "",
                false, "", 0, false, false, false, "");
        }

        glEntry.uCommit(glHelper, false, false, 0L, false, 0m);

        return glEntry.RETURNTransJournalNumber;
    }

    /// <summary>
    /// Streams the prior-item rows that GetReconPriorCYLYWPF returns for the account.
    /// </summary>
    public IEnumerable<SelectJournalJournalEntBankRecTrans> SelectDataForGLAddPrior(string AccountNumber)
    {
        _dBContext.ProcedureName = "GetReconPriorCYLYWPF";
        _dBContext.CreateParameters();
        _dBContext.AddParameters("GLNumber", AccountNumber);
        return _dBContext.ExecWithStoreProcedure<SelectJournalJournalEntBankRecTrans>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
    }

    /// <summary>
    /// Identical to InsertBankTransaction except that it also sends SQintLineNum, so the caller
    /// controls the line number.
    /// </summary>
    public bool InsertBankTransactionWithLineNo(string AccountNumber, string Comment, DateTime TranDate, string Source,
        decimal prioramount, int lineno)
    {
        try
        {
            _dBContext.ProcedureName = "InsertBankTransaction";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("SQGLAcct", AccountNumber);
            _dBContext.AddParameters("SQModule", 0);
            _dBContext.AddParameters("SQTransType", 7);
            _dBContext.AddParameters("SQComment", Comment ?? (object)DBNull.Value);
            _dBContext.AddParameters("SQJourDate", TranDate);
            _dBContext.AddParameters("SQDebits", 0.000000d);
            _dBContext.AddParameters("SQCredits", 0.000000d);
            _dBContext.AddParameters("SQJourID", 0);
            _dBContext.AddParameters("SQSource", Source);
            _dBContext.AddParameters("SQEffAmount", prioramount);
            _dBContext.AddParameters("SQintLineNum", lineno);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return true;
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Returns the start and end dates of the summary with the latest statement end. When the
    /// account has none, a new StartEndDates with unset dates is returned. This query has no ID
    /// tiebreaker, so the choice among summaries with equal end dates is not fixed.
    /// </summary>
    public StartEndDates GetStartEndDates(string accounNumber)
    {
        var reconSummary = _dBContext.Repository<tblBankRecSum>().Table().Where(x => x.intGLNumber == accounNumber).OrderByDescending(x => x.dteStatEnd).FirstOrDefault();

        var startEndDates = new StartEndDates();

        if (reconSummary != null)
        {
            startEndDates.StartDate = reconSummary.dteStatStart;
            startEndDates.EndDate = reconSummary.dteStatEnd;
        }

        return startEndDates;
    }
}
