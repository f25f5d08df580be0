/*
 * Posts a tax payment to the general ledger and reads or saves tax transaction allocations through
 * stored procedures. SetupGLJournalEntry builds a home-currency general journal entry with up to
 * three lines: the sales tax account, the purchases tax account and the paying account. It commits
 * the entry with the linked accounts and returns the new journal number. The two data methods use
 * the _dBContext inherited from BaseService and must set the procedure name, reset the parameters,
 * add them and then execute, in that order, because the context holds that state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities.AccountsPayable;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountPayable
{
    public class PaymentsVATService : BaseService
    {
        /// <summary>
        /// Returns the journal number produced by the commit. An exception from any step propagates
        /// to the caller, so a caller never receives 0 for a failed posting.
        /// </summary>
        public long SetupGLJournalEntry(SalesHelperEntity salesHelper, string Comment, DateTime paymentDate, string username,
          decimal SalesVAT, decimal PurchasesVAT, decimal Amount, string SalesAcct, string PurchAcct, string AcctFrom, Int32 Department)
        {
            long result = 0;
            try
            {
                var entry = new GLEntry(paymentDate, SystemVariables.PL_HomeCurrencyCode, 1, false, username);
                entry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                entry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                entry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                entry.CustVendGenInvID = "0";
                entry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                entry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                entry.Comment = Comment;
                entry.Source = "Tax Payment";

                // A zero amount adds no line. A negative amount is posted as its absolute value
                // with the side flag reversed. For example, SalesVAT of -150 posts 150 with true,
                // and +150 posts 150 with false.
                if (SalesVAT < 0)
                {
                    decimal justToMakeADifferentVariable = SalesVAT * -1;
                    entry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(SalesAcct), justToMakeADifferentVariable, true, "Tax Payment", Department, 0, "", false, "", 0, false, false, false, "");
                }
                else if (SalesVAT > 0)
                {
                    entry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(SalesAcct), SalesVAT, false, "Tax Payment", Department, 0, "", false, "", 0, false, false, false, "");
                }
                // Purchases tax uses the opposite flag mapping from sales tax: a positive amount
                // posts with true and a negative one with false.
                if (PurchasesVAT < 0)
                {
                    decimal justToMakeADifferentVariable = PurchasesVAT * -1;
                    entry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(PurchAcct), justToMakeADifferentVariable, false, "Tax Payment", Department, 0, "", false, "", 0, false, false, false, "");
                }
                else if (PurchasesVAT > 0)
                {
                    entry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(PurchAcct), PurchasesVAT, true, "Tax Payment", Department, 0, "", false, "", 0, false, false, false, "");
                }
                // The paying account follows the same flag mapping as purchases tax, so the lines
                // are posted in the opposite direction from sales tax.
                if (Amount < 0)
                {
                    decimal justToMakeADifferentVariable = Amount * -1;
                    entry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(AcctFrom), justToMakeADifferentVariable, false, "Tax Payment", Department, 0, "", false, "", 0, false, false, false, "");
                }
                else if (Amount > 0)
                {
                    entry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(AcctFrom), Amount, true, "Tax Payment", Department, 0, "", false, "", 0, false, false, false, "");
                }

                // The linked accounts are looked up against the start of the current year. The
                // current-year earnings fields are left blank for this posting.
                LinkedAccountForSetUpGLService accounts = new LinkedAccountForSetUpGLService(NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan, "");
                var _linkedAccounts = new GLEntryHelperEntity()
                {
                    LinkedAcctTrans_CurrentEarnings = accounts.CurrentEarnings,
                    LinkedAcctTrans_DeliveryAdvice = accounts.DeliveryAdvice,
                    LinkedAcctCY_CurrentEarnings = string.Empty,
                    LinkedAcctCY_RetainedEarnings = string.Empty,
                };

                // The currency exchange account is copied only when the lookup found one.
                // Otherwise the helper keeps its default.
                if (accounts.CurrencyExchange != null)
                    _linkedAccounts.LinkedAcctTrans_CurrencyExchange = accounts.CurrencyExchange;

                // The journal number is read only after the commit, which is the step that assigns
                // it.
                entry.uCommit(_linkedAccounts, false, false, 0, false, 0);
                result = entry.RETURNTransJournalNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public PaymentsVATService()
            : base(false) { }
        /// <summary>
        /// Method to Get Tax Transactions Data
        /// </summary>
        public IEnumerable<TransactionsEntity> GetTaxTransactionsData(DateTime JournalDate, string TaxName, Boolean IsCurrent, int ShowTransIndex)
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxTransactionsData";
                _dBContext.CreateParameters();
                // The date is sent as a yyyy-MM-dd string. A null TaxName is sent to the procedure
                // as a database null.
                _dBContext.AddParameters("SQAsAtDate", JournalDate.ToString("yyyy-MM-dd") ?? (object)DBNull.Value);
                _dBContext.AddParameters("SQstrTaxName", TaxName ?? (object)DBNull.Value);
                _dBContext.AddParameters("IsCurrentYear", (object)IsCurrent ?? DBNull.Value);
                _dBContext.AddParameters("ShowTransIndex", (object)ShowTransIndex ?? DBNull.Value);
                // ToList reads all rows before returning, so the results are fully loaded while
                // still inside the try block.
                return _dBContext.ExecWithStoreProcedure<TransactionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string SaveTaxTransactionsData(long TaxId, decimal AllocatedAmt, decimal UnAllocatedAmt, Boolean IsExists)
        {
            try
            {
                _dBContext.ProcedureName = "SaveTaxTransactionsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQlngTaxID", TaxId);
                _dBContext.AddParameters("SQdecAllocatedAmt", AllocatedAmt);
                _dBContext.AddParameters("SQdecUnAllocatedAmt", UnAllocatedAmt);
                _dBContext.AddParameters("Exists", IsExists);
                // The rows the procedure returns are discarded. The call is made only for its
                // effect, and Save then persists the change.
                _dBContext.ExecWithStoreProcedure<TransactionsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                // The fixed text "Done" is returned only when both the procedure and the save
                // succeed; a failure throws instead.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
