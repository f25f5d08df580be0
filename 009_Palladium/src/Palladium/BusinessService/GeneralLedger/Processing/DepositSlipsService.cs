/*
 * Wraps the deposit-slip stored procedures and files a complete deposit slip to the general
 * ledger. Each wrapper sets a procedure name on the inherited _dBContext and calls
 * CreateParameters before adding its own values. It then either maps the result rows to an entity
 * type, or executes the procedure, saves and returns "Done". FileRecord drives the write path
 * inside one transaction scope: it optionally posts a reversal of an earlier journal, posts the
 * new journal through GLEntry, and then calls the write wrappers in a fixed order for the slip
 * record, source-account lines, cash rows, cheque rows and, for non-adjusting slips, the slip
 * counter. FileRecord reports failures through the returned entity rather than throwing them, and
 * a duplicate-key failure advances the slip number through GetNextDocNumber.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using NorreLio.Obberen.Common.Settings;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.GeneralLedger;
using Palladium.Entities.GeneralLedger.Processing;

using Palladium.Common.Shared;
using Palladium.BusinessService.HelperService;
using System.Transactions;
using Microsoft.VisualBasic;

namespace Palladium.BusinessService.GeneralLedger.Processing
{
    /// <summary>
    /// Service for the deposit-slip screen. All state used here sits on the inherited _dBContext,
    /// so each method overwrites the procedure name and parameters left by the previous call.
    /// </summary>
    public class DepositSlipsService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor. The _dBContext used by every method is not
        /// declared in this class and comes from the base.
        /// </summary>
        public DepositSlipsService() : base(false)
        {
        }

        /// <summary>
        /// Asks DepositeSlipNavigateNumber for the neighbouring slip number of documentId, with
        /// isPrevious choosing the direction. The result is the first value of the first returned
        /// row.
        /// </summary>
        public string DepositeSlipNavigateNumber(string documentId, bool isPrevious)
        {
            try
            {
                // The procedure name and parameter list are held on the shared context, so the
                // name, CreateParameters, the added parameters and the execution must run in this
                // order with no other call in between. Every wrapper below follows the same
                // sequence.
                _dBContext.ProcedureName = "DepositeSlipNavigateNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentID", documentId);
                _dBContext.AddParameters("IsPrevious", isPrevious);
                // FirstOrDefault gives null for a string result when the procedure returns no row,
                // so callers must handle null when there is nothing to navigate to.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // Every wrapper in this class passes its failure on to the caller. FileRecord
                // relies on that, because any failing write stops the filing and lands in its
                // outer catch.
                throw ex;
            }
        }

        /// <summary>
        /// Despite the method name, this runs GetDepositSlipUserData for one document number and
        /// maps the rows onto BulkRequestForQuotationsCustInfoEntity.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> GetBulkRequestUserData2(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDepositSlipUserData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The journal date is passed as a string, so the procedure or the provider has to
        /// interpret its format. This method does no parsing.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> DepositeSlipDailySalesAmount(string SQdteJournalDate)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipDailySalesAmount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQdteJournalDate", SQdteJournalDate);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The GL number is passed as a string even though its parameter name starts with "int".
        /// The rows map onto the same customer-info entity as the other lookups.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> DepositeSlipAccountCurrency(string intGLNumber)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipAccountCurrency";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("intGLNumber", intGLNumber);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike the daily-sales lookup, the transaction date here is passed as a typed DateTime
        /// alongside the currency code.
        /// </summary>
        public IEnumerable<BulkRequestForQuotationsCustInfoEntity> DepositeSlipExchangeRate(string SQCurrency, DateTime SQTransDate)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipExchangeRate";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQCurrency", SQCurrency);
                _dBContext.AddParameters("SQTransDate", SQTransDate);
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotationsCustInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This is the first of four document loaders that take the same SQDepDocID. Loaders 1 and
        /// 2 map onto DepositSlipsLoadDocEntity, and loaders 3 and 4 map onto
        /// DepositSlipsLoadDoc3Entity.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDocEntity> DepositeSlipLoadDoc1(string SQDepDocID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipLoadDocument1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDepDocID", SQDepDocID);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Edits 1 and 2 share one signature, a GL number plus the home currency code, and differ
        /// only in the procedure they run.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDocEntity> DepositeSlipsAfterEdit1(string SQGLNumber, string SQHomeCurrency)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsAfterEdit1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", SQGLNumber);
                _dBContext.AddParameters("SQHomeCurrency", SQHomeCurrency);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameters as DepositeSlipsAfterEdit1, sent to the second after-edit procedure.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDocEntity> DepositeSlipsAfterEdit2(string SQGLNumber, string SQHomeCurrency)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsAfterEdit2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQGLNumber", SQGLNumber);
                _dBContext.AddParameters("SQHomeCurrency", SQHomeCurrency);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Edits 3 and 4 take an account and an integer department. The department is sent as
        /// given, so 0 reaches the procedure as 0, unlike the write wrappers that turn 0 into
        /// DBNull.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDocEntity> DepositeSlipsAfterEdit3(string SQAccount, int SQDept)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsAfterEdit3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAccount", SQAccount);
                _dBContext.AddParameters("SQDept", SQDept);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same account and department pair as DepositeSlipsAfterEdit3, sent to the fourth
        /// after-edit procedure.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDocEntity> DepositeSlipsAfterEdit4(string SQAccount, int SQDept)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsAfterEdit4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQAccount", SQAccount);
                _dBContext.AddParameters("SQDept", SQDept);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Second document loader for SQDepDocID, mapped like the first onto
        /// DepositSlipsLoadDocEntity.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDocEntity> DepositeSlipLoadDoc2(string SQDepDocID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipLoadDocument2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDepDocID", SQDepDocID);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Third loader for the same document ID. Its rows use DepositSlipsLoadDoc3Entity.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDoc3Entity> DepositeSlipLoadDoc3(string SQDepDocID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipLoadDocument3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDepDocID", SQDepDocID);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDoc3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fourth loader, sharing the row type of the third.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDoc3Entity> DepositeSlipLoadDoc4(string SQDepDocID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipLoadDocument4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDepDocID", SQDepDocID);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDoc3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no arguments. CreateParameters is still called, so the sequence matches every
        /// other wrapper and no parameters are added before execution.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> DepositeSlipClearForm1()
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipClearForm1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Second parameterless clear-form query. Its rows map onto DepositSlipsLoadDoc3Entity
        /// rather than the quotation entity used by the first.
        /// </summary>
        public IEnumerable<DepositSlipsLoadDoc3Entity> DepositeSlipClearForm2()
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipClearForm2";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<DepositSlipsLoadDoc3Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless initial-data query mapped onto BulkRequestForQuotations4Entity.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> DepositeSlipLoadData1()
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipLoadData1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Second parameterless initial-data query with the same row type.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> DepositeSlipLoadData2()
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipLoadData2";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// First write wrapper. The procedure runs as a non-query, Save follows, and the fixed
        /// "Done" carries no status; success or failure shows only as the absence or presence of an
        /// exception.
        /// </summary>
        public string DepositeSlipsFileRecord1(string SQDocNumber)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord1";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDocNumber", SQDocNumber);
                // Every write wrapper saves right after executing. Inside FileRecord these calls
                // run within the ambient transaction scope opened there.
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
        /// FileRecord calls this with the journal ID being corrected, after the reversal has been
        /// committed.
        /// </summary>
        public string DepositeSlipsFileRecord2(long SQJourID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord2";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJourID", SQJourID);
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
        /// FileRecord calls this with the journal number produced by the reversal entry.
        /// </summary>
        public string DepositeSlipsFileRecord3(long SQJourID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQJourID", SQJourID);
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
        /// Writes the slip's main record, including the journal number, comment, account, amounts,
        /// currency data and cash and cheque totals.
        /// </summary>
        public string DepositeSlipsFileRecord4(string SQstrDepDocID, DateTime SQdteJournalDate, string SQstrUserName, long SQlngJourID, string SQstrComment, string SQintGLNumber, decimal SQdecAmount, string SQstrCurrency, bool SQbitIsForeign, decimal SQdecExchange, decimal SQdecAmountF, decimal SQdecCashTotal, decimal SQdecCheqTotal, int SQintDept)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDepDocID", SQstrDepDocID);
                _dBContext.AddParameters("SQdteJournalDate", SQdteJournalDate);
                // The system date is always taken from DateTime.Today, which is the local date at
                // midnight, and not from a caller argument.
                _dBContext.AddParameters("SQdteSystemDate", DateTime.Today);
                _dBContext.AddParameters("SQstrUserName", SQstrUserName);
                _dBContext.AddParameters("SQlngJourID", SQlngJourID);
                _dBContext.AddParameters("SQstrComment", SQstrComment);
                _dBContext.AddParameters("SQintGLNumber", SQintGLNumber);
                _dBContext.AddParameters("SQdecAmount", SQdecAmount);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQbitIsForeign", SQbitIsForeign);
                _dBContext.AddParameters("SQdecExchange", SQdecExchange);
                _dBContext.AddParameters("SQdecAmountF", SQdecAmountF);
                _dBContext.AddParameters("SQdecCashTotal", SQdecCashTotal);
                _dBContext.AddParameters("SQdecCheqTotal", SQdecCheqTotal);
                // A department of 0 is sent as DBNull, so "no department" is stored as NULL. For
                // example, dept 0 gives NULL and dept 12 gives 12.
                _dBContext.AddParameters("SQintDept", SQintDept == 0 ? (object)DBNull.Value : (object)SQintDept);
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
        /// Writes one source-account line of the slip, with the same currency fields as the main
        /// record and the same 0-to-NULL rule for the department.
        /// </summary>
        public string DepositeSlipsFileRecord5(string SQstrDepDocID, string SQintGLNumber, decimal SQdecAmount, int SQintDept, string SQstrCurrency, bool SQbitIsForeign, decimal SQdecExchange, decimal SQdecAmountF)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord5";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDepDocID", SQstrDepDocID);
                _dBContext.AddParameters("SQintGLNumber", SQintGLNumber);
                _dBContext.AddParameters("SQdecAmount", SQdecAmount);
                _dBContext.AddParameters("SQintDept", SQintDept == 0 ? (object)DBNull.Value : (object)SQintDept);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQbitIsForeign", SQbitIsForeign);
                _dBContext.AddParameters("SQdecExchange", SQdecExchange);
                _dBContext.AddParameters("SQdecAmountF", SQdecAmountF);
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
        /// Writes one row of FileRecord's CashTabData, keyed by the slip document ID. FileRecord
        /// passes empty strings instead of nulls for the cheque number and description.
        /// </summary>
        public string DepositeSlipsFileRecord6(string SQstrDepDocID, string SQstrChequeNo, string SQstrDescription, decimal SQdecAmount, string SQstrCurrency, bool SQbitIsForeign, decimal SQdecExchange, decimal SQdecAmountF)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord6";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDepDocID", SQstrDepDocID);
                _dBContext.AddParameters("SQstrChequeNo", SQstrChequeNo);
                _dBContext.AddParameters("SQstrDescription", SQstrDescription);
                _dBContext.AddParameters("SQdecAmount", SQdecAmount);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQbitIsForeign", SQbitIsForeign);
                _dBContext.AddParameters("SQdecExchange", SQdecExchange);
                _dBContext.AddParameters("SQdecAmountF", SQdecAmountF);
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
        /// Writes one row of FileRecord's ChequesTabData: count, denomination name, amount and
        /// denomination value, plus the currency fields.
        /// </summary>
        public string DepositeSlipsFileRecord7(string SQstrDepDocID, long SQintCount, string SQstrDenom, decimal SQdecAmount, decimal SQdecDenom, string SQstrCurrency, bool SQbitIsForeign, decimal SQdecExchange, decimal SQdecAmountF)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord7";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrDepDocID", SQstrDepDocID);
                _dBContext.AddParameters("SQintCount", SQintCount);
                _dBContext.AddParameters("SQstrDenom", SQstrDenom);
                _dBContext.AddParameters("SQdecAmount", SQdecAmount);
                _dBContext.AddParameters("SQdecDenom", SQdecDenom);
                _dBContext.AddParameters("SQstrCurrency", SQstrCurrency);
                _dBContext.AddParameters("SQbitIsForeign", SQbitIsForeign);
                _dBContext.AddParameters("SQdecExchange", SQdecExchange);
                _dBContext.AddParameters("SQdecAmountF", SQdecAmountF);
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
        /// FileRecord calls this last, and only for non-adjusting slips, passing the slip's
        /// NextDPNumber.
        /// </summary>
        public string DepositeSlipsFileRecord8(long SQNum)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsFileRecord8";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQNum", SQNum);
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
        /// Parameterless submit query mapped onto BulkRequestForQuotations4Entity.
        /// </summary>
        public IEnumerable<BulkRequestForQuotations4Entity> DepositeSlipsSubmit1()
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsSubmit1";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BulkRequestForQuotations4Entity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Submit lookups 3 and 4 take a slip document ID. Lookup 2 takes none. All three map onto
        /// DepositSlipsSubmitEntity.
        /// </summary>
        public IEnumerable<DepositSlipsSubmitEntity> DepositeSlipsSubmit3(string SQDepDocID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsSubmit3";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDepDocID", SQDepDocID);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsSubmitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless submit query whose rows use DepositSlipsSubmitEntity.
        /// </summary>
        public IEnumerable<DepositSlipsSubmitEntity> DepositeSlipsSubmit2()
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsSubmit2";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<DepositSlipsSubmitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same document-ID parameter as DepositeSlipsSubmit3, sent to the fourth submit procedure.
        /// </summary>
        public IEnumerable<DepositSlipsSubmitEntity> DepositeSlipsSubmit4(string SQDepDocID)
        {
            try
            {
                _dBContext.ProcedureName = "DepositeSlipsSubmit4";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQDepDocID", SQDepDocID);
                return _dBContext.ExecWithStoreProcedure<DepositSlipsSubmitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Files a deposit slip and returns the same entity it was given. On success AdjJournalID
        /// holds the new journal number. On failure ExceptionData holds the error, AdjJournalID is
        /// restored, and a duplicate slip number also sets IsRollBack and a new Document.
        /// </summary>
        public DepositSlipHelperEntity FileRecord(DepositSlipHelperEntity depositSlipHelperEntity)
        {
            // This is captured before anything runs so the outer catch can put it back, because
            // AdjJournalID is overwritten with the new journal number partway through.
            var originalAdjJournalID = depositSlipHelperEntity.AdjJournalID;
            try
            {
                // All GL posting and slip writes run in one Required scope, joining an ambient
                // transaction if one exists. The ReadUncommitted isolation applies to reads made
                // inside it.
                using (var scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = IsolationLevel.ReadUncommitted }))
                {
                    // For an adjusting entry the earlier journal is reversed first, so the
                    // replacement journal posted below does not double the amounts.
                    if (depositSlipHelperEntity.AdjustingEntry)
                    {
                        // The reversal is dated AdjJournalDate, not the slip date, and uses the
                        // same account currency and BCEndPos30 value as the new entry.
                        GLEntry reversalGLEntry = new GLEntry(depositSlipHelperEntity.AdjJournalDate, depositSlipHelperEntity.AccountCurrency, depositSlipHelperEntity.BCEndPos30, false, depositSlipHelperEntity.UserName);
                        reversalGLEntry.CallingModule = HelperService.GLEntry.JournalModule.aecjm_GeneralJournal;
                        reversalGLEntry.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc;
                        reversalGLEntry.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.General;
                        reversalGLEntry.CustVendGenInvID = "0";
                        reversalGLEntry.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_General;
                        reversalGLEntry.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
                        // Ties the reversal to the journal it corrects. For example, AdjJournalID
                        // 1507 gives the comment "Correcting J1507".
                        reversalGLEntry.Comment = "Correcting J" + Convert.ToString(depositSlipHelperEntity.AdjJournalID);
                        reversalGLEntry.Source = depositSlipHelperEntity.Document;

                        // Fills the entry from journal AdjJournalID. It must happen before
                        // uCommit, which posts the loaded lines.
                        reversalGLEntry.LoadReversalEntryIntoObject(depositSlipHelperEntity.AdjJournalID, false);
                        reversalGLEntry.uCommit(depositSlipHelperEntity.GLHelper);

                        // The reversal's journal number is only known after uCommit, and it is
                        // needed for DepositeSlipsFileRecord3.
                        long reversalJournalNumber = reversalGLEntry.RETURNTransJournalNumber;
                        // The three calls take the slip document, the corrected journal ID and the
                        // reversal journal number, in that order.
                        DepositeSlipsFileRecord1(depositSlipHelperEntity.Document);
                        DepositeSlipsFileRecord2(depositSlipHelperEntity.AdjJournalID);
                        DepositeSlipsFileRecord3(reversalJournalNumber);
                    }

                    // This is the new journal for the slip, dated DocumentDate and tagged with the
                    // slip document as its source.
                    var GLEntry = new GLEntry(depositSlipHelperEntity.DocumentDate, depositSlipHelperEntity.AccountCurrency, depositSlipHelperEntity.BCEndPos30, false, depositSlipHelperEntity.UserName);
                    GLEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    GLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    GLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                    GLEntry.CustVendGenInvID = "0";
                    GLEntry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                    GLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    GLEntry.Comment = depositSlipHelperEntity.Comment;
                    GLEntry.Source = depositSlipHelperEntity.Document;


                    // Adds one GL line per source-account row, with the third AddEntry argument
                    // true. The single deposit-account line added below uses false.
                    for (int i = 0; i < depositSlipHelperEntity.FromAccountsAmountsitemEntities.Count; i++)
                    {
                        // Home-currency case: multi-currency is off, or the account currency
                        // matches the home code under a text comparison that ignores case (StrComp
                        // returns 0 when equal). The same test picks the branch everywhere below.
                        if (!SystemVariables.PL_MulticurrencyEnabled || Strings.StrComp(depositSlipHelperEntity.AccountCurrency, SystemVariables.PL_HomeCurrencyCode, CompareMethod.Text) == 0)
                        {
                            // In home currency the amount posts as entered and the foreign amount
                            // argument is 0.
                            GLEntry.AddEntry((mSysFunctions.GetAccountNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber)), depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).decAmount, true, depositSlipHelperEntity.Document, mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber), (decimal)0.00, "");
                        }
                        else
                        {
                            // In foreign currency the posted amount is decAmount times BCEndPos30,
                            // and the entered amount is passed as the foreign amount. For example,
                            // 200 with BCEndPos30 1.25 posts 250 with foreign amount 200.
                            GLEntry.AddEntry((mSysFunctions.GetAccountNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber)), depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).decAmount * depositSlipHelperEntity.BCEndPos30, true, depositSlipHelperEntity.Document, mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber), depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).decAmount, "");
                        }
                    }
                    // This test uses the non-short-circuit |, so StrComp is evaluated even when
                    // multi-currency is off. The result is the same as the || test used elsewhere.
                    if ( !SystemVariables.PL_MulticurrencyEnabled | Strings.StrComp(depositSlipHelperEntity.AccountCurrency, SystemVariables.PL_HomeCurrencyCode, CompareMethod.Text) == 0)
                    {
                        // The deposit account takes the whole Slip amount in one line, with the
                        // third argument false, against the source-account lines above.
                        GLEntry.AddEntry(mSysFunctions.GetAccountNumber(depositSlipHelperEntity.Account), depositSlipHelperEntity.Slip, false, depositSlipHelperEntity.Document, mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.Account), (decimal)0.00, "");
                    }
                    else
                    {
                        // The same conversion as the source lines applies. For example, Slip 100
                        // with BCEndPos30 1.35 posts 135 and passes 100 as the foreign amount.
                        GLEntry.AddEntry(mSysFunctions.GetAccountNumber(depositSlipHelperEntity.Account), depositSlipHelperEntity.Slip * depositSlipHelperEntity.BCEndPos30, false, depositSlipHelperEntity.Document, mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.Account), depositSlipHelperEntity.Slip, "");
                    }

                    // The journal number is read only after this commit and becomes the key for
                    // the slip record written next.
                    GLEntry.uCommit(depositSlipHelperEntity.GLHelper);
                    long JournalNumber = GLEntry.RETURNTransJournalNumber;
                    // The caller sees the new journal here. If a later step fails, the outer catch
                    // restores the value from entry.
                    depositSlipHelperEntity.AdjJournalID = JournalNumber;
                    try
                    {
                        // Both branches give the department number of Account, so dept is that
                        // number, and 0 is later stored as NULL by DepositeSlipsFileRecord4.
                        int dept = 0;
                        if (mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.Account) == 0)
                        {
                            dept = 0;
                        }
                        else
                        {
                            dept = mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.Account);
                        }
                        // In home currency the record gets the home code, IsForeign false,
                        // exchange rate 1 and foreign amount 0. Otherwise it gets the account
                        // currency, true, BCEndPos30 and the unconverted Slip.
                        if (!SystemVariables.PL_MulticurrencyEnabled || Strings.StrComp(depositSlipHelperEntity.AccountCurrency, SystemVariables.PL_HomeCurrencyCode, CompareMethod.Text) == 0)
                        {
                            // Total1 is passed as the cash total and Total as the cheque total,
                            // matching the parameter order of DepositeSlipsFileRecord4.
                            DepositeSlipsFileRecord4(depositSlipHelperEntity.Document, depositSlipHelperEntity.DocumentDate, depositSlipHelperEntity.UserName, JournalNumber, depositSlipHelperEntity.Comment, mSysFunctions.GetAccountNumber(depositSlipHelperEntity.Account), depositSlipHelperEntity.Slip, SystemVariables.PL_HomeCurrencyCode, false, 1, 0, depositSlipHelperEntity.Total1, depositSlipHelperEntity.Total, dept);
                        }
                        else
                        {
                            // The stored amount is Slip times BCEndPos30, matching the amount
                            // posted to the GL above.
                            DepositeSlipsFileRecord4(depositSlipHelperEntity.Document, depositSlipHelperEntity.DocumentDate, depositSlipHelperEntity.UserName, JournalNumber, depositSlipHelperEntity.Comment, mSysFunctions.GetAccountNumber(depositSlipHelperEntity.Account), depositSlipHelperEntity.Slip * depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.AccountCurrency, true, depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.Slip, depositSlipHelperEntity.Total1, depositSlipHelperEntity.Total, dept);
                        }

                    }
                    catch (SqlException sqlEx)
                    {
                        // SQL Server error 2627 is a unique-key violation, meaning the slip number
                        // is already taken.
                        if (sqlEx.Number == 2627)
                        {
                            // Builds the next candidate number from NextDPNumber plus 1 and then
                            // moves NextDPNumber to match. For example, 41 gives Document
                            // "DP-000000042" (with no DPNumber) and NextDPNumber 42.
                            depositSlipHelperEntity.Document = GetNextDocNumber(1, depositSlipHelperEntity.NextDPNumber, depositSlipHelperEntity.DPNumber);
                            depositSlipHelperEntity.NextDPNumber = depositSlipHelperEntity.NextDPNumber + 1;
                            // IsRollBack marks that this failure came from a taken slip number,
                            // and the new Document is returned to the caller through the outer
                            // catch.
                            depositSlipHelperEntity.IsRollBack = true;
                            // The error is rethrown so the scope ends without Complete.
                            throw sqlEx;
                        }
                        // Any other SQL error is passed on unchanged to the outer catch.
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    // Writes one stored line per source-account row, using the same department and
                    // currency rules as the slip record.
                    for (int i = 0; i < depositSlipHelperEntity.FromAccountsAmountsitemEntities.Count; i++)
                    {
                        int dept = 0;
                        if (mSysFunctions.GetDepartmentNumber(Convert.ToString(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber)) == 0)
                        {
                            dept = 0;
                        }
                        else
                        {
                            dept = mSysFunctions.GetDepartmentNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber);
                        }

                        // Home-currency rows store the amount as entered with rate 1 and foreign
                        // amount 0. Foreign rows store decAmount times BCEndPos30 and keep
                        // decAmount as the foreign amount.
                        if (!SystemVariables.PL_MulticurrencyEnabled || Strings.StrComp(depositSlipHelperEntity.AccountCurrency, SystemVariables.PL_HomeCurrencyCode, CompareMethod.Text) == 0)
                        {
                            DepositeSlipsFileRecord5(depositSlipHelperEntity.Document, mSysFunctions.GetAccountNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber), depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).decAmount, dept, SystemVariables.PL_HomeCurrencyCode, false, 1, 0);
                        }
                        else
                        {
                            DepositeSlipsFileRecord5(depositSlipHelperEntity.Document, mSysFunctions.GetAccountNumber(depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).intGLNumber), depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).decAmount * depositSlipHelperEntity.BCEndPos30, dept, depositSlipHelperEntity.AccountCurrency, true, depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.FromAccountsAmountsitemEntities.ElementAt(i).decAmount);

                        }

                    }

                    // Both values are reset on every iteration so a null field on one row becomes
                    // an empty string instead of carrying over the previous row's value.
                    string strChequeNo = string.Empty;
                    string strDescription = string.Empty;
                    for (int i = 0; i < depositSlipHelperEntity.CashTabData.Count; i++)
                    {
                        strChequeNo = string.Empty;
                        strDescription = string.Empty;
                        if (depositSlipHelperEntity.CashTabData.ElementAt(i).strChequeNo != null)
                        {
                            strChequeNo = depositSlipHelperEntity.CashTabData.ElementAt(i).strChequeNo;
                        }
                        if (depositSlipHelperEntity.CashTabData.ElementAt(i).strDescription != null)
                        {
                            strDescription = depositSlipHelperEntity.CashTabData.ElementAt(i).strDescription;
                        }
                        // Cash rows follow the same currency rule as the source lines, so each
                        // stored amount matches the conversion used in the journal.
                        if (!SystemVariables.PL_MulticurrencyEnabled || Strings.StrComp(depositSlipHelperEntity.AccountCurrency, SystemVariables.PL_HomeCurrencyCode, CompareMethod.Text) == 0)
                        {
                            DepositeSlipsFileRecord6(depositSlipHelperEntity.Document, strChequeNo, strDescription, depositSlipHelperEntity.CashTabData.ElementAt(i).decAmount, SystemVariables.PL_HomeCurrencyCode, false, 1, 0);
                        }
                        else
                        {
                            DepositeSlipsFileRecord6(depositSlipHelperEntity.Document, strChequeNo, strDescription, depositSlipHelperEntity.CashTabData.ElementAt(i).decAmount * depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.AccountCurrency, true, depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.CashTabData.ElementAt(i).decAmount);
                        }
                    }

                    // Cheque rows store the count, denomination name and denomination value
                    // unchanged. Only decAmount is converted in the foreign branch.
                    for (int i = 0; i < depositSlipHelperEntity.ChequesTabData.Count; i++)
                    {
                        if (!SystemVariables.PL_MulticurrencyEnabled || Strings.StrComp(depositSlipHelperEntity.AccountCurrency, SystemVariables.PL_HomeCurrencyCode, CompareMethod.Text) == 0)
                        {
                            DepositeSlipsFileRecord7(depositSlipHelperEntity.Document, depositSlipHelperEntity.ChequesTabData.ElementAt(i).intCount, depositSlipHelperEntity.ChequesTabData.ElementAt(i).txtDenomName, depositSlipHelperEntity.ChequesTabData.ElementAt(i).decAmount, depositSlipHelperEntity.ChequesTabData.ElementAt(i).decDemon, SystemVariables.PL_HomeCurrencyCode, false, 1, 0);
                        }
                        else
                        {
                            DepositeSlipsFileRecord7(depositSlipHelperEntity.Document, depositSlipHelperEntity.ChequesTabData.ElementAt(i).intCount, depositSlipHelperEntity.ChequesTabData.ElementAt(i).txtDenomName, depositSlipHelperEntity.ChequesTabData.ElementAt(i).decAmount * depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.ChequesTabData.ElementAt(i).decDemon, depositSlipHelperEntity.AccountCurrency, true, depositSlipHelperEntity.BCEndPos30, depositSlipHelperEntity.ChequesTabData.ElementAt(i).decAmount);
                        }
                    }
                    // The slip counter is written only for new slips. An adjusting entry keeps its
                    // existing document number and leaves the counter alone.
                    if (depositSlipHelperEntity.AdjustingEntry == false)
                    {
                        try
                        {
                            // NextDPNumber is the value the caller supplied, or the advanced value
                            // left by an earlier duplicate-key failure on the same entity.
                            DepositeSlipsFileRecord8(depositSlipHelperEntity.NextDPNumber);
                        }
                        catch (Exception)
                        {

                            throw;
                        }
                    }
                    // Complete is reached only when every step above succeeded. Any exception
                    // skips it and leaves the using block without it.
                    scope.Complete();
                    return depositSlipHelperEntity;
                }
            }
            catch (Exception ex)
            {
                // The scope has already been disposed without Complete, so the database work is
                // undone. The entity keeps any Document and NextDPNumber values changed before
                // the failure; AdjJournalID is restored to the value it had on entry.
                depositSlipHelperEntity.AdjJournalID = originalAdjJournalID;
                // The error is stored instead of thrown, so callers must check ExceptionData, and
                // IsRollBack for a taken slip number, before trusting the result.
                depositSlipHelperEntity.ExceptionData = ex;
                return depositSlipHelperEntity;
            }
        }

        /// <summary>
        /// Builds a slip number with "DP-", an optional DPNumber prefix and the counter zero-padded
        /// to nine digits. For example, (1, 41, "B") gives "DP-B-000000042".
        /// </summary>
        private string GetNextDocNumber(long AddIncrement = 0, long NextDPNumber = 0, string DPNumber = null)
        {
            // The increment is applied before formatting, so the result names the number after
            // NextDPNumber when AddIncrement is 1.
            NextDPNumber = NextDPNumber + AddIncrement;
            string DocumentID = "";
            // Adds one zero for each digit short of nine. A counter of nine or more digits gets no
            // padding, because the loop bound is then 0 or less.
            for (int i = 1, loopTo =9 - NextDPNumber.ToString().Length; i <= loopTo; i++)
            {
                DocumentID = DocumentID + "0";
            }
            // A null or whitespace-only DPNumber adds no prefix. Otherwise it is inserted
            // untrimmed and followed by a hyphen.
            if (DPNumber != null && DPNumber.Trim().Length > 0)
            {
                DocumentID = DPNumber + "-" + DocumentID;
            }
            // The counter is appended after the zeros. For example, 7 with no prefix gives
            // "DP-000000007".
            return "DP-" + DocumentID + Convert.ToString(NextDPNumber);
        }

    }
}
