/*
 * Reads the chart of accounts and its linked-account settings through stored procedures, saves new
 * link settings, and posts general journals that move balances from old linked accounts to newly
 * chosen ones. Reads go either through ADONetOperations with the context's connection string or
 * through the context's ExecWithStoreProcedure, and one read uses a LINQ query over the tblAccount
 * repository. Each stored-procedure call sets ProcedureName and the parameter list on the single
 * _dBContext held by the service before executing, so calls on one instance share that context
 * state. The journal method works only from balances, dates and old account numbers already
 * carried in the request entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Common;
using Palladium.Model;
using Palladium.Model.DBContext;
using bsSettings = NorreLio.Obberen.Common.Settings.mSysFunctions;
using Palladium.BusinessService.ControlPanel;
using Palladium.BusinessService.HelperService;
namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Both constructors pass false to BaseService; every method here works through the inherited
    /// _dBContext.
    /// </summary>
    public class LinkedAccountService : BaseService
    {
        public LinkedAccountService() : base(false) { }

        /// <summary>
        /// A null or empty connection string keeps whatever _dBContext the base constructor left in
        /// place; any other value replaces it with a new DbContext for that connection.
        /// </summary>
        public LinkedAccountService(string connectionString) : base(false)
        {
            if (!string.IsNullOrEmpty(connectionString))
            {
                _dBContext = new DbContext(connectionString);
            }
        }


        /// <summary>
        /// Runs the GetAllAccounts procedure with no parameters, loads the result into a DataTable
        /// and maps its rows to AccountEntity objects; the list is fully built before it is
        /// returned.
        /// </summary>
        public IEnumerable<AccountEntity> GetAllAccounts()
        {
            try
            {
                return ADONetOperations.ConvertToList<AccountEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAllAccounts", null));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same path as GetAllAccounts but runs the procedure named GetAllAccountLY, note the
        /// singular Account in that name.
        /// </summary>
        public IEnumerable<AccountEntity> GetAllAccountsLY()
        {
            try
            {
                return ADONetOperations.ConvertToList<AccountEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetAllAccountLY", null));

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Sends every link setting in the request to the LinkedAccountsUpdate procedure and
        /// returns the rows it reports back as LinkedAccountsSaveResultEntity objects.
        /// </summary>
        public IEnumerable<LinkedAccountsSaveResultEntity> SaveLinkedAccount(LinkedAccountSaveRequestEntity pRequestEntity)
        {
            try
            {
                // Work enlisted in this scope is committed only if Complete is reached; an
                // exception before that disposes the scope uncompleted, so the update is rolled
                // back.
                using (var TransactionScope = new System.Transactions.TransactionScope())
                {
                    // The procedure name is set and the parameter list started before any
                    // AddParameters call, because the execute call below reads both from the
                    // shared context.
                    _dBContext.ProcedureName = "LinkedAccountsUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQGLNumber", pRequestEntity.SQGLNumber);
                    _dBContext.AddParameters("bIsCurrentYearTable", pRequestEntity.IsCurrentYearTable);
                    _dBContext.AddParameters("intLinkREarnings", pRequestEntity.LinkREarnings);
                    _dBContext.AddParameters("intLinkCEarnings", pRequestEntity.LinkCEarnings);
                    _dBContext.AddParameters("intLinkAP", pRequestEntity.LinkAP);
                    _dBContext.AddParameters("intLinkPurDisc", pRequestEntity.LinkPurDisc);
                    _dBContext.AddParameters("intLinkAR", pRequestEntity.LinkAR);
                    _dBContext.AddParameters("intLinkSalesDisc", pRequestEntity.LinkSalesDisc);
                    _dBContext.AddParameters("intLinkAssCosts", pRequestEntity.LinkAssCosts);
                    _dBContext.AddParameters("intLinkAdjWriteOff", pRequestEntity.LinkAdjWriteOff);
                    _dBContext.AddParameters("intDefBank", pRequestEntity.DefBank);
                    _dBContext.AddParameters("intLinkPrePay", pRequestEntity.LinkPrePay);
                    _dBContext.AddParameters("intLinkDeposit", pRequestEntity.LinkDeposit);
                    _dBContext.AddParameters("intLinkExchange", pRequestEntity.LinkExchange);
                    _dBContext.AddParameters("intLinkGRV", pRequestEntity.LinkGRV);
                    _dBContext.AddParameters("intLinkAddCost", pRequestEntity.LinkAddCost);
                    _dBContext.AddParameters("intLinkDelAdvice", pRequestEntity.LinkDelAdvice);
                    _dBContext.AddParameters("intLinkWIP", pRequestEntity.LinkWIP);
                    _dBContext.AddParameters("intLinkManStandardCost", pRequestEntity.LinkManStandardCost);
                    _dBContext.AddParameters("intWorkshopLinkWIP", pRequestEntity.WorkshopLinkWIP);
                    // The request property GoodsInTransit is sent under the procedure parameter
                    // name intLinkGIT, and WorkshopLinkWIP under intWorkshopLinkWIP.
                    _dBContext.AddParameters("intLinkGIT", pRequestEntity.GoodsInTransit);
                    // ToList forces the procedure to run and its rows to be read here, inside the
                    // transaction scope, rather than later when the caller enumerates the result.
                    var _lLinkedAccountsSaveResults = _dBContext.ExecWithStoreProcedure<LinkedAccountsSaveResultEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    _dBContext.Save();

                    // Complete is called only after the procedure and Save have both returned
                    // without throwing.
                    TransactionScope.Complete();


                    return _lLinkedAccountsSaveResults;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Runs GetLinkAccountsDynamicLabels with an empty parameter set; unlike the other
        /// procedure calls, no parameter array is passed to ExecWithStoreProcedure.
        /// </summary>
        public IEnumerable<LinkedAccLabelDynamicEntity> GetLinkAccountsDynamicLabels()
        {
            try
            {
                _dBContext.ProcedureName = "GetLinkAccountsDynamicLabels";
                _dBContext.CreateParameters();

                var _lAccLabelDynamic = _dBContext.ExecWithStoreProcedure<LinkedAccLabelDynamicEntity>(_dBContext.GetExecuteSqlCommand()).ToList();

                _dBContext.Save();

                return _lAccLabelDynamic;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the single decimal the GetBalanceDueByAccountType procedure yields for one
        /// account and account type.
        /// </summary>
        public decimal GetBalanceDueByAccountType(string strAccount, int intAccountType)
        {
            try
            {
                _dBContext.ProcedureName = "GetBalanceDueByAccountType";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intAccountType", intAccountType);
                _dBContext.AddParameters("strAccount", strAccount);
                // FirstOrDefault on a decimal sequence gives 0 when the procedure returns no rows,
                // so an empty result cannot be told apart from a zero balance.
                var _TotalAmount = _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();

                return _TotalAmount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first date the GetJournalDate procedure yields for the account.
        /// </summary>
        public DateTime? GetJournalDate(string strAccount)
        {
            try
            {
                _dBContext.ProcedureName = "GetJournalDate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strAccount", strAccount);
                // With a nullable element type, FirstOrDefault returns null when no row comes
                // back, so callers must handle a missing date.
                var _DateTime = _dBContext.ExecWithStoreProcedure<DateTime?>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                _dBContext.Save();

                return _DateTime;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts up to four separate two-line journals, one each for the AR, Deposit, AP and
        /// Prepayment balances that are non-zero, each dated with its own journal date and in the
        /// home currency. There is no TransactionScope here, and each journal is committed before
        /// the next one is built. The method returns "Done" whenever no exception is thrown,
        /// including when all four balances are zero and nothing is posted.
        /// </summary>
        public string CreateJournalEntriesToBalanceAccounts(LinkedAccountSaveRequestEntity pRequestEntity)
        {
            try
            {
                // A zero AR balance skips this journal entirely.
                if (pRequestEntity.ARBalance != 0)
                {
                    var _lGLEntry = new GLEntry(pRequestEntity.ARJournalDate, pRequestEntity.PL_HomeCurrencyCode, 1, false, pRequestEntity.CurrentUser)
                    {
                        CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                        BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                        BankReconType = GLEntry.BankReconTransModuleTypes.General,
                        CustVendGenInvID = "0",
                        EntryType = GLEntry.JournalEntryType.aecjet_General,
                        PayType = GLEntry.JournalEntryPayType.Unclassifed,
                        Comment = "Default AR Account Change",
                        Source = "Linked Account"
                    };

                    // Both lines use the absolute balance and carry opposite third-argument flags,
                    // so the journal balances. For ARBalance = -150 the true line goes to the new
                    // linked AR account (from bsSettings.GetAccountNumber(LinkAR)) for 150 and the
                    // false line to OldARAccount for 150. For ARBalance = 150 the true line goes
                    // to OldARAccount and the false line to the new account.
                    _lGLEntry.AddEntry(pRequestEntity.ARBalance < 0 ? bsSettings.GetAccountNumber(pRequestEntity.LinkAR) : pRequestEntity.OldARAccount, pRequestEntity.ARBalance < 0 ? pRequestEntity.ARBalance * -1 : pRequestEntity.ARBalance, true, "Default AR Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                    _lGLEntry.AddEntry(pRequestEntity.ARBalance < 0 ? pRequestEntity.OldARAccount : bsSettings.GetAccountNumber(pRequestEntity.LinkAR), pRequestEntity.ARBalance < 0 ? pRequestEntity.ARBalance * -1 : pRequestEntity.ARBalance, false, "Default AR Account Change", 0, 0, "", false, "", 0, false, false, false, "");

                    // Each journal is committed as soon as its two lines are added; a failure in a
                    // later block leaves earlier committed journals as they are.
                    _lGLEntry.uCommit(new GLEntryHelperEntity(), false, false, 0L, false, 0);
                }

                if (pRequestEntity.DepositBalance != 0)
                {
                    var _lGLEntry = new GLEntry(pRequestEntity.DepositJournalDate, pRequestEntity.PL_HomeCurrencyCode, 1, false, pRequestEntity.CurrentUser);
                    _lGLEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    _lGLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    _lGLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                    _lGLEntry.CustVendGenInvID = "0";
                    _lGLEntry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                    _lGLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    _lGLEntry.Comment = "Default Deposit Account Change";
                    _lGLEntry.Source = "Linked Account";

                    // Deposit follows the same pattern as AR with an explicit branch. For
                    // DepositBalance = -80 the old account gets 80 with flag false and the new
                    // linked deposit account gets 80 with flag true; a positive balance reverses
                    // the flags.
                    if (pRequestEntity.DepositBalance < 0)
                    {
                        _lGLEntry.AddEntry(pRequestEntity.OldDepositAccount, pRequestEntity.DepositBalance * -1, false, "Default Deposit Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                        _lGLEntry.AddEntry(bsSettings.GetAccountNumber(pRequestEntity.LinkDeposit), pRequestEntity.DepositBalance * -1, true, "Default Deposit Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                    }
                    else
                    {
                        _lGLEntry.AddEntry(pRequestEntity.OldDepositAccount, pRequestEntity.DepositBalance, true, "Default Deposit Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                        _lGLEntry.AddEntry(bsSettings.GetAccountNumber(pRequestEntity.LinkDeposit), pRequestEntity.DepositBalance, false, "Default Deposit Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                    }
                    _lGLEntry.uCommit(new GLEntryHelperEntity(), false, false, 0L, false, 0);
                }

                if (pRequestEntity.APBalance != 0)
                {
                    var _lGLEntry = new GLEntry(pRequestEntity.APJournalDate, pRequestEntity.PL_HomeCurrencyCode, 1, false, pRequestEntity.CurrentUser)
                    {
                        CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal,
                        BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc,
                        BankReconType = GLEntry.BankReconTransModuleTypes.General,
                        CustVendGenInvID = "0",
                        EntryType = GLEntry.JournalEntryType.aecjet_General,
                        PayType = GLEntry.JournalEntryPayType.Unclassifed,
                        Comment = "Default AP Account Change",
                        Source = "Linked Account"
                    };

                    // AP uses the reverse of the AR pattern. For APBalance = -200 the true line
                    // goes to OldAPAccount for 200 and the false line to the new linked AP
                    // account; for APBalance = 200 the true line goes to the new account and the
                    // false line to OldAPAccount.
                    _lGLEntry.AddEntry(pRequestEntity.APBalance < 0 ? pRequestEntity.OldAPAccount : bsSettings.GetAccountNumber(pRequestEntity.LinkAP), pRequestEntity.APBalance < 0 ? pRequestEntity.APBalance * -1 : pRequestEntity.APBalance, true, "Default AP Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                    _lGLEntry.AddEntry(pRequestEntity.APBalance < 0 ? bsSettings.GetAccountNumber(pRequestEntity.LinkAP) : pRequestEntity.OldAPAccount, pRequestEntity.APBalance < 0 ? pRequestEntity.APBalance * -1 : pRequestEntity.APBalance, false, "Default AP Account Change", 0, 0, "", false, "", 0, false, false, false, "");

                    _lGLEntry.uCommit(new GLEntryHelperEntity(), false, false, 0L, false, 0);
                }



                if (pRequestEntity.PrepayBalance != 0)
                {
                    var _lGLEntry = new GLEntry(pRequestEntity.PrepayJournalDate, pRequestEntity.PL_HomeCurrencyCode, 1, false, pRequestEntity.CurrentUser);
                    _lGLEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    _lGLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    _lGLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                    _lGLEntry.CustVendGenInvID = "0";
                    _lGLEntry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                    _lGLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    _lGLEntry.Comment = "Default Prepayment Account Change";
                    _lGLEntry.Source = "Linked Account";

                    // Prepayment matches AP rather than AR. For PrepayBalance = -60 the old
                    // account gets 60 with flag true and the new linked prepayment account gets 60
                    // with flag false; a positive balance gives the old account false and the new
                    // account true.
                    if (pRequestEntity.PrepayBalance < 0)
                    {
                        _lGLEntry.AddEntry(pRequestEntity.OldPrepayAccount, pRequestEntity.PrepayBalance * -1, true, "Default Prepayment Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                        _lGLEntry.AddEntry(bsSettings.GetAccountNumber(pRequestEntity.LinkPrePay), pRequestEntity.PrepayBalance * -1, false, "Default Prepayment Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                    }
                    else
                    {
                        _lGLEntry.AddEntry(pRequestEntity.OldPrepayAccount, pRequestEntity.PrepayBalance, false, "Default Prepayment Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                        _lGLEntry.AddEntry(bsSettings.GetAccountNumber(pRequestEntity.LinkPrePay), pRequestEntity.PrepayBalance, true, "Default Prepayment Account Change", 0, 0, "", false, "", 0, false, false, false, "");
                    }

                    _lGLEntry.uCommit(new GLEntryHelperEntity(), false, false, 0L, false, 0);
                }

                // Reaching this line means every journal that was needed has been committed.
                return "Done";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds a query over tblAccount for accounts flagged both as linked accounts and as AR
        /// links, projected to AccountEntity.
        /// </summary>
        public IEnumerable<AccountEntity> GetARAccountsForWebstore()
        {
            try
            {
                // The query is returned without being enumerated, so it runs against this
                // service's context only when the caller iterates it, outside this try block.
                return from Account in _dBContext.Repository<tblAccount>().Table().Where(x => x.bitIsLinkedAccount == true && x.bitIsLinkedAccount == true && x.bitLinkAR == true)
                    select new AccountEntity
                    {
                        // The projection copies each link flag under the entity's own names; note
                        // that bitLinkExc maps to LinkExc, bitLinkWorkshopWIP to IsLinkWorkshopWIP
                        // and bitLinkGoodsInTransit to IsGoodsInTransit.
                        GLNumber = Account.intGLNumber,
                        Description = Account.strDesc,
                        LinkREarnings = Account.bitLinkREarnings,
                        LinkCEarnings = Account.bitLinkCEarnings,
                        LinkAP = Account.bitLinkAP,
                        LinkPurDisc = Account.bitLinkPurDisc,
                        LinkAR = Account.bitLinkAR,
                        LinkSalesDisc = Account.bitLinkSalesDisc,
                        LinkAssCosts = Account.bitLinkAssCosts,
                        LinkAdjWriteOff = Account.bitLinkAdjWriteOff,
                        DefBank = Account.bitDefBank,
                        LinkPrePay = Account.bitLinkPrePay,
                        LinkDeposit = Account.bitLinkDeposit,
                        LinkExc = Account.bitLinkExc,
                        LinkGRV = Account.bitLinkGRV,
                        LinkAddCost = Account.bitLinkAddCost,
                        LinkDelAdvice = Account.bitLinkDelAdvice,
                        LinkWIP = Account.bitLinkWIP,
                        LinkManStandardCost = Account.bitLinkManStandardCost,
                        IsLinkWorkshopWIP = Account.bitLinkWorkshopWIP,
                        IsGoodsInTransit = Account.bitLinkGoodsInTransit
                    };
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
