/*
 * Reads and writes bank manager batches, batch lines, allocations and import settings, and posts
 * bank lines to the general ledger. Most methods follow one pattern on the shared _dBContext: set
 * ProcedureName, call CreateParameters, add named parameters, run the procedure, and often call
 * Save. The rest query repository tables directly with LINQ. RecordGL is the main posting path: it
 * gathers the unposted General Ledger receipts and payments for a row or its group, commits a
 * GLEntry, then calls InsertHeaderData, InsertDetailData and MakeTaxEntry in that order inside one
 * TransactionScope. RecordBankTransfer posts a two-leg transfer, and the two reverse methods undo
 * a posted customer or vendor payment. ProcedureName and Parameters are kept on the context
 * between statements, so the steps of one call must not be interleaved with another call on the
 * same instance.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.Business;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Transactions;

namespace Palladium.BusinessService.Business.BankManager
{
    /// <summary>
    /// Service over the bank manager tables and procedures. It gets _dBContext from BaseService,
    /// keeps company settings loaded once at construction, and keeps a counter that
    /// InsertHeaderData raises on each duplicate journal number.
    /// </summary>
    public class BankManagerService : BaseService
    {
        /// <summary>
        /// Helper used by the constructor to load company settings; it is built with an empty
        /// string and false.
        /// </summary>
        private readonly CommonService _commonService = new CommonService("", false);
        /// <summary>
        /// Company settings read once when the service is built; RecordGL reads dteCurrentYearBegan
        /// from it as the date for loading linked accounts.
        /// </summary>
        private readonly Palladium.Entities.MSysVariablesEntity _mSysVariablesEntity;
        /// <summary>
        /// Starts at 1 and is raised by one each time InsertHeaderData catches a duplicate-key
        /// error for the journal header.
        /// </summary>
        private int TransCount = 1;

        public BankManagerService()
            : base(false)
        {
            // The field is still null when it is passed to GetCompanySetttings, and whatever that
            // call returns is stored. There is no try here, so a failure to load settings surfaces
            // as an exception from the constructor itself.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Loads the rows for the add/edit grid from GetBankManagerAddEditData, passing the filter
        /// index and both ends of the date range unchanged. Save is called after the read and
        /// before the rows are returned.
        /// </summary>
        public IEnumerable<Palladium.Entities.Business.BankManagerSetupEntity> GetBankManagerAddEditData(int index, DateTime startDate, DateTime endDate)
        {
            _dBContext.ProcedureName = "GetBankManagerAddEditData";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("FilterIndex", index);
            _dBContext.AddParameters("DateStart", startDate);
            _dBContext.AddParameters("DateEnd", endDate);
            var allOpenClosedOrdDoc =
                _dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());
            _dBContext.Save();
            return allOpenClosedOrdDoc;
        }

        /// <summary>
        /// Returns the first integer row of CenterAllocationGetCount for the account, or 0 when the
        /// procedure yields no rows, so an unknown account and a zero count look the same to the
        /// caller.
        /// </summary>
        public int CenterAllocationGetCount(string SQAccountNo)
        {
            try
            {
                _dBContext.ProcedureName = "CenterAllocationGetCount";
                _dBContext.CreateParameters();
                // A null account number is sent as DBNull, because ADO.NET treats a parameter
                // whose value is null as not supplied at all rather than as SQL NULL.
                _dBContext.AddParameters("SQAccountNo", SQAccountNo ?? (object)DBNull.Value);
                // ToList runs the procedure at once, so any database error is raised inside this
                // try and not later when the caller reads the value.
                var invoiceDoc = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                return invoiceDoc.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Currency Using GLNumber
        /// </summary>
        /// <param name="GLNumber"></param>
        /// <returns>Currency</returns>
        public string GetCurrency(string GLNumber)
        {
            try
            {
                // Finds the tblAccount row whose intGLNumber equals GLNumber and returns its
                // currency code. Returns null when no account matches or when the matching account
                // has no currency stored.
                var strCurrency = _dBContext.Repository<tblAccount>().Table().Where(a => a.intGLNumber == GLNumber).Select(a => a.strCurrency).FirstOrDefault();
                return strCurrency;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get tblLastID's BMNumber
        /// </summary>
        /// <returns>lngBMNumber</returns>
        public long GetLastBMId()
        {
            try
            {
                // Takes the highest lngBMNumber in tblLastID and adds one, so a stored 57 yields
                // 58. Nothing is written back here; UpdateLastBMId is the separate call that
                // stores a number.
                var bmNumber = _dBContext.Repository<tblLastID>().Table().Max(a => a.lngBMNumber + 1);
                return bmNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get tblLastID's BMI Number
        /// </summary>
        /// <returns>lngBMINumber</returns>
        public long GetLastBMINumber()
        {
            try
            {
                // Same calculation on lngBMINumber: the highest stored value plus one, so a stored
                // 9 yields 10. Nothing is reserved or written by this read.
                var bmiNumber = _dBContext.Repository<tblLastID>().Table().Max(a => a.lngBMINumber + 1);
                return bmiNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update last BM number
        /// </summary>
        /// <param name="bmNumber"></param>
        /// <returns></returns>
        public string UpdateLastBMId(long bmNumber)
        {
            try
            {
                // Sends bmNumber to the UpdateLastBMId procedure and saves. Returns "Done" on
                // success; any database error propagates to the caller.
                _dBContext.ProcedureName = "UpdateLastBMId";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMNumber", bmNumber);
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
        /// Insert MRA Template User Arccess Data
        /// </summary>
        /// <param name="BMDocID"></param>
        /// <param name="username"></param>
        /// <param name="isAdmin"></param>
        /// <param name="isMRATemplateUploaded"></param>
        /// <returns></returns>
        public string InsertMRATemplateUserArccessData(string BMDocID, string username, bool isAdmin, bool isMRATemplateUploaded)
        {
            try
            {
                // Records one user's access entry for the MRA template of a batch, together with
                // the admin flag and the uploaded flag, then saves and returns "Done".
                _dBContext.ProcedureName = "InsertMRATemplateUserArccessData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMDocID", BMDocID);
                _dBContext.AddParameters("Username", username);
                _dBContext.AddParameters("IsAdmin", isAdmin);
                _dBContext.AddParameters("IsMRATemplateUploaded", isMRATemplateUploaded);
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
        /// Get MRA Template User Arccess Data by Username
        /// </summary>
        /// <param name="BMDocID"></param>
        /// <param name="username"></param>
        /// <returns></returns>
        public bool GetMRATemplateUserArccessDataByUsername(string BMDocID, string username)
        {
            try
            {
                // Returns the first bool the procedure yields for this batch and user, or false
                // when there is no row, so a missing entry reads the same as an entry holding
                // false.
                _dBContext.ProcedureName = "GetMRATemplateUserArccessDataByUsername";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMDocID", BMDocID);
                _dBContext.AddParameters("Username", username);
                var templateData = _dBContext.ExecWithStoreProcedure<bool>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                return templateData.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Update last BMI number
        /// </summary>
        /// <param name="bmiNumber"></param>
        /// <returns></returns>
        public string UpdateLastBMINumber(long bmiNumber)
        {
            try
            {
                // Runs the UpdateLastBMNumber procedure and passes bmiNumber under the BMNumber
                // parameter name, then saves and returns "Done".
                _dBContext.ProcedureName = "UpdateLastBMNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMNumber", bmiNumber);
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
        /// Get Invoice document details using document number and line number
        /// </summary>
        /// <param name="documentId"></param>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public InvoiceDocEntity GetInvDocJournalData(string documentId, int lineNo)
        {
            try
            {
                // Reads one journal row for a batch document and line number from
                // GetBMvDocJournalData and maps it to InvoiceDocEntity; returns null when no row
                // matches.
                this._dBContext.ProcedureName = "GetBMvDocJournalData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("BMDocID", documentId);
                this._dBContext.AddParameters("LineNo", lineNo);
                InvoiceDocEntity invoiceDoc = this._dBContext
                    .ExecWithStoreProcedure<InvoiceDocEntity>(this._dBContext.GetExecuteSqlCommand(),
                        this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return invoiceDoc;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get's Allocation amount
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public decimal GetBMAllocationAmount(string custName)
        {
            try
            {
                // First decimal returned for the customer, or 0 when the procedure returns
                // nothing, so a missing customer and a zero allocation look the same to callers.
                this._dBContext.ProcedureName = "GetBMAllocationAmount";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);
                var allocationAMT = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return allocationAMT;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get's Total Amount Of Customer Transaction
        /// </summary>
        /// <param name="custName"></param>
        /// <param name="custTrID"></param>
        /// <param name="periodEndDate"></param>
        /// <returns></returns>
        public decimal GetBMCustTransTotal(string custName, long custTrID, DateTime periodEndDate)
        {
            try
            {
                // The total is computed by the procedure; this returns its first value, or 0 when
                // no row comes back. The transaction ID and period end date are passed with the
                // customer name unchanged.
                this._dBContext.ProcedureName = "GetBMCustTransTotal";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);
                this._dBContext.AddParameters("CustTrID", custTrID);
                this._dBContext.AddParameters("PeriodEndDate", periodEndDate);
                decimal amount = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return amount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Penalties
        /// </summary>
        /// <param name="custName"></param>
        /// <param name="periodEndDate"></param> 
        /// <returns></returns>
        public decimal GetBMCustTransPenalties(string custName, DateTime periodEndDate)
        {
            try
            {
                // Penalties for the customer up to the period end date, as computed by the
                // procedure; 0 when it returns no row.
                this._dBContext.ProcedureName = "GetBMCustTransPenalties";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);

                this._dBContext.AddParameters("PeriodEndDate", periodEndDate);
                decimal amount = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return amount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the payment plan for one invoice document and maps it to PaymentPlanEntity; null
        /// when the procedure returns no row.
        /// </summary>
        public PaymentPlanEntity GetBMPaymentPlanData(string invDocId)
        {
            try
            {
                this._dBContext.ProcedureName = "GetBMPaymentPlanData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("InvDocId", invDocId);
                PaymentPlanEntity amount = this._dBContext.ExecWithStoreProcedure<PaymentPlanEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return amount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the exchange rate in force on exchangeDate in two queries: first the latest
        /// tblCurrencyExc date for the currency that is not after exchangeDate, then the rates
        /// stored on that date. With one row a week before exchangeDate and one a day after it, the
        /// week-old row is used. Returns null when the currency has no rate on or before that date.
        /// No try block wraps these queries.
        /// </summary>
        public CurrencyExcEntity GetBMCurrencyData(string currency, DateTime exchangeDate)
        {
            // Casting to DateTime? makes Max return null over an empty set instead of throwing,
            // which the HasValue check below relies on.
            var date = this._dBContext.Repository<tblCurrencyExc>().Table().Where(c => c.strCurrency == currency && c.dteDate <= exchangeDate).Max(c => (DateTime?)c.dteDate);
            if (!date.HasValue)
            {
                return null;
            }

            // If several rows share that currency and date, FirstOrDefault takes one of them with
            // no ordering applied, so which rate wins is not fixed.
            var data = this._dBContext.Repository<tblCurrencyExc>().Table().Where(c => c.strCurrency == currency && c.dteDate == date).Select(c => new CurrencyExcEntity { Rate = c.decRate, MinRate = c.decMinRate, MaxRate = c.decMaxRate });
            return data.FirstOrDefault();
        }

        /// <summary>
        /// Get count of project allocation for banker manager
        /// </summary>
        /// <param name="bmDocID"></param>
        /// <returns></returns>
        public int GetBMProjectAllocationPrjCount(string bmDocID)
        {
            try
            {
                // Counts the project-allocation rows saved for the batch; 0 when there are none.
                return this._dBContext.Repository<tblBankManagerBatchDTPrj>().Table().Where(a => a.strBMDocID == bmDocID).Select(a => a.lngID).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get count of project allocation for journal entries
        /// </summary>
        /// <param name="bmDocID"></param>
        /// <returns></returns>
        public int GetBMProjectAllocationJECount(string bmDocID)
        {
            try
            {
                // Counts batch lines whose account type is General Ledger, compared after ToUpper
                // so any letter case matches, and that already carry a journal document ID. Rows
                // are counted, not distinct IDs, so two lines on one journal count as two.
                return this._dBContext.Repository<tblBankManagerBatchDT>().Table().Where(a => a.strBMDocID == bmDocID && a.strAccountType.ToUpper() == "GENERAL LEDGER" && a.strJEDocID != null).Select(a => a.strJEDocID).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get's BM Cust Tr ID
        /// </summary>
        /// <param name="accountNumber"></param>
        /// <param name="invoiceNR"></param>
        /// <returns></returns>
        public long GetBMCustTrID(string accountNumber, string invoiceNR)
        {
            try
            {
                // First customer transaction ID for this customer and invoice document; the
                // default 0 is returned when nothing matches.
                var custTrID = this._dBContext.Repository<tblCustTran>().Table().Where(a => a.strCustName == accountNumber && a.strInvDocID == invoiceNR).Select(a => a.lngCustTrID).FirstOrDefault();
                return custTrID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get's Bank Manager Vendor Pay ID
        /// </summary>
        /// <param name="journalDate"></param>
        /// <param name="jourID"></param>
        /// <param name="vendName"></param>
        /// <returns>Vendor Pay ID</returns>
        public long GetBMVendPayID(DateTime journalDate, long jourID, string vendName)
        {
            try
            {
                // Matches the journal date exactly together with the journal ID and vendor name,
                // and returns 0 when no vendor payment matches. A date carrying a time part only
                // matches a row stored with the same time.
                var vendPayID = this._dBContext.Repository<tblVendPay>().Table().Where(a => a.dteJournalDate == journalDate && a.lngJourID == jourID && a.strVendName == vendName).Select(a => a.lngVendPayID).FirstOrDefault();
                return vendPayID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get's Bank Manager Cust Pay ID
        /// </summary>
        /// <param name="journalDate"></param>
        /// <param name="jourID"></param>
        /// <param name="custName"></param>
        /// <returns>Customer Pay ID</returns>
        public long GetBMCustPayID(DateTime journalDate, long jourID, string custName)
        {
            try
            {
                // Customer counterpart of GetBMVendPayID: exact journal date, journal ID and
                // customer name, with 0 when no payment row matches.
                var custPayID = this._dBContext.Repository<tblCustPay>().Table().Where(a => a.dteJournalDate == journalDate && a.lngJourID == jourID && a.strCustName == custName).Select(a => a.lngCustPayID).FirstOrDefault();
                return custPayID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Document ID for Process GLReverse
        /// </summary>
        /// <param name="journalDate"></param>
        /// <param name="jourID"></param>
        /// <returns></returns>
        public string GetJEDocIDForProcessGLReverse(DateTime journalDate, long jourID)
        {
            try
            {
                // Looks up the journal document ID linked to a journal date and journal ID through
                // the procedure; null when it returns no row.
                _dBContext.ProcedureName = "GetJEDocIDForProcessGLReverse";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JournalDate", journalDate);
                _dBContext.AddParameters("JourID", jourID);
                var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Process GL Reverse Delete
        /// </summary>
        /// <param name="Date"></param>
        /// <param name="JourID"></param>
        /// <param name="JEDocID"></param>
        /// <returns></returns>
        public string processGLReverseDelete(DateTime Date, long JourID, string JEDocID)
        {
            try
            {
                // Runs processGLReverseDelete through ExecuteWithStoreProc, the same variant
                // DocumentDelete uses, and no Save call follows it in this method.
                _dBContext.ProcedureName = "processGLReverseDelete";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JEDocID", JEDocID);
                _dBContext.AddParameters("JourID", JourID);
                _dBContext.AddParameters("Date", Date);
                this._dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Tender Types
        /// </summary>
        /// <returns></returns>
        public IEnumerable<TenderTypesEntity> GetTenderTypes()
        {
            try
            {
                // Projects every tender type, then keeps only those that are active, not account
                // tenders, and not named Split Payment, ordered by DisplayOrder. The query is
                // returned unexecuted, so it runs when the caller enumerates it, which is outside
                // this try.
                return this._dBContext.Repository<tblTenderType>().Table().Select
                    (tender => new TenderTypesEntity
                    {
                        Name = tender.strName,
                        IsAccount = tender.bitAccount,
                        InActive = tender.bitInActive,
                        DisplayOrder = tender.intDisplayOrder
                    }).Where(a => a.InActive == false && a.IsAccount == false && a.Name != "Split Payment").OrderBy(a => a.DisplayOrder);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insert Update Bank Manager Allocations Data
        /// </summary>
        /// <param name="sourceDoc"></param>
        /// <param name="bmAllocation"></param>
        /// <returns></returns>
        public string InsertUpdateBankManagerAllocationsData(string sourceDoc, BMAllocationsEntity bmAllocation)
        {
            try
            {
                // Sends every field of the allocation to one procedure that inserts or updates the
                // row for this batch and allocation ID, then saves. Only JournalNumber is turned
                // into DBNull when blank; other values are passed as they stand.
                _dBContext.ProcedureName = "InsertUpdateBankManagerAllocationsData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMDocID", sourceDoc);
                _dBContext.AddParameters("AllocationID", bmAllocation.ID);
                _dBContext.AddParameters("BatchDTLineNo", bmAllocation.DTID);
                _dBContext.AddParameters("ParentCuVe", bmAllocation.ParentAccountName);
                _dBContext.AddParameters("CuVe", bmAllocation.AccountName);
                _dBContext.AddParameters("ReceiptAmount", bmAllocation.ReceiptAmount);
                _dBContext.AddParameters("Date", bmAllocation.Date);
                _dBContext.AddParameters("VarianceHome", bmAllocation.VarianceHome);
                _dBContext.AddParameters("ActualPrepayAmountHome", bmAllocation.ActualPrepayAmountHome);
                _dBContext.AddParameters("AcutalAPAmountHome", bmAllocation.AcutalAPAmountHome);
                _dBContext.AddParameters("CustTransID", bmAllocation.CustTransID);
                _dBContext.AddParameters("DiscountAvailable", bmAllocation.DiscountAvailable);
                _dBContext.AddParameters("DiscountAvailableHome", bmAllocation.DiscountAvailableHome);
                _dBContext.AddParameters("DiscountTaken", bmAllocation.DiscountTaken);
                _dBContext.AddParameters("DiscountTakenHome", bmAllocation.DiscountTakenHome);
                _dBContext.AddParameters("CustTransType", bmAllocation.CustTransTransType);
                _dBContext.AddParameters("DueAmountExcl", bmAllocation.DueAmountExcl);
                _dBContext.AddParameters("DueAmountIncl", bmAllocation.DueAmountIncl);
                _dBContext.AddParameters("DueAmountHomeIncl", bmAllocation.DueAmountHomesIncl);
                _dBContext.AddParameters("OriginalAmountIncl", bmAllocation.OriginalAmountIncl);
                _dBContext.AddParameters("OriginalAmountHomeIncl", bmAllocation.OriginalAmountHomeIncl);
                _dBContext.AddParameters("OriginalAmount", bmAllocation.OriginalAmount);
                _dBContext.AddParameters("OriginalAmountExcl", bmAllocation.OriginalAmountExcl);
                _dBContext.AddParameters("Tax", bmAllocation.Tax);
                _dBContext.AddParameters("OrderNumber", bmAllocation.OrderNumber);
                _dBContext.AddParameters("DocumentNumber", bmAllocation.DocumentNumber);
                _dBContext.AddParameters("JournalNumber", !string.IsNullOrWhiteSpace(bmAllocation.JournalNumber) ? bmAllocation.JournalNumber : (object)DBNull.Value);
                _dBContext.AddParameters("Reference", bmAllocation.Reference);
                _dBContext.AddParameters("ReceiptsAmount", bmAllocation.ReceiptsAmount);
                _dBContext.AddParameters("WithholdingTax", bmAllocation.WithholdingTax);
                _dBContext.AddParameters("PaymentAmtExcl", bmAllocation.PaymentAmtExcl);
                _dBContext.AddParameters("VendCustType", bmAllocation.VendCustType);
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
        /// Insert/Update Manage Bank Manager Batch In DT and Header Table
        /// </summary>
        /// <param name="bmSetup"></param>
        /// <param name="taxObject"></param>
        /// <param name="sourceDoc"></param>
        /// <param name="acct1"></param>
        /// <param name="docDate"></param>
        /// <param name="userName"></param>
        /// <param name="comment"></param>
        /// <param name="currency"></param>
        /// <param name="bankExchange"></param>
        /// <returns></returns>
        public string InsertUpdateManageBankManagerBatch(BankManagerSetupEntity bmSetup, byte[] taxObject, string sourceDoc, string acct1, DateTime docDate, string userName, string comment, string currency, decimal bankExchange)
        {
            // Writes the batch header and then one batch line, each through its own
            // insert-or-update procedure followed by Save. The header always gets UpdateBankH 1;
            // the line's debit, credit and foreign amounts depend on DocumentType. Because the
            // header is saved before the line is built, a failure while saving the line comes
            // after the header write. Returns "Done" on success.
            try
            {
                _dBContext.ProcedureName = "InsertUpdateManageBankManagerBatch";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMDocIDH", sourceDoc);
                _dBContext.AddParameters("GLNumberH", acct1);
                _dBContext.AddParameters("DateH", docDate);
                // SystemDateH is the local clock at save time, while DateH carries the document
                // date passed in.
                _dBContext.AddParameters("SystemDateH", DateTime.Now);
                _dBContext.AddParameters("UserNameH", userName);
                // A blank or whitespace header comment is stored as NULL rather than as an empty
                // string.
                _dBContext.AddParameters("CommentH", !string.IsNullOrWhiteSpace(comment) ? comment : (object)DBNull.Value);
                _dBContext.AddParameters("UpdateBankH", 1);
                _dBContext.AddParameters("CurrencyH", currency);
                _dBContext.AddParameters("ExchangeH", bankExchange);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // The line procedure reuses the same context, so CreateParameters is called again
                // before the line's parameters are added.
                _dBContext.ProcedureName = "InsertUpdateManageBankManagerBatchDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMDocID", sourceDoc);
                _dBContext.AddParameters("LineNo", bmSetup.Id);
                _dBContext.AddParameters("JourID", bmSetup.JournalID);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("JournalDate", bmSetup.Date);
                _dBContext.AddParameters("DocumentType", !string.IsNullOrWhiteSpace(bmSetup.DocumentType) ? bmSetup.DocumentType : (object)DBNull.Value);
                _dBContext.AddParameters("AccountType", !string.IsNullOrWhiteSpace(bmSetup.AccountType) ? bmSetup.AccountType : (object)DBNull.Value);
                _dBContext.AddParameters("MRABankCode", !string.IsNullOrWhiteSpace(bmSetup.BankCode) ? bmSetup.BankCode : (object)DBNull.Value);
                // Department number split off the account name; it stays 0 unless the name has a
                // numeric part after a slash.
                int splitValue = 0;
                // Only General Ledger and Bank Transfer lines are read as account/department. For
                // "4000/12" the ID sent is "4000" and Dept is 12; for "4000" the ID is "4000" and
                // Dept is 0.
                if (bmSetup.AccountType == "General Ledger" || bmSetup.AccountType == "Bank Transfer")
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(bmSetup.AccountName))
                        {
                            // IsNullOrEmpty has already ruled out an empty string, so this branch
                            // catches names made only of whitespace and sends NULL.
                            if (bmSetup.AccountName.Trim().Length == 0)
                            {
                                _dBContext.AddParameters("CuVeGeInID", DBNull.Value);
                                splitValue = 0;
                            }
                            else if (bmSetup.AccountName.Contains("/"))
                            {
                                // Everything before the first slash becomes the ID.
                                // Convert.ToInt32 on the rest throws FormatException for
                                // non-numeric text, and "4000/12/3" leaves "12/3", which also
                                // fails; both land in the catch below.
                                string cuVeGeinID = bmSetup.AccountName.Substring(0, bmSetup.AccountName.IndexOf("/"));
                                _dBContext.AddParameters("CuVeGeInID", cuVeGeinID);
                                splitValue = Convert.ToInt32(bmSetup.AccountName.Substring(bmSetup.AccountName.IndexOf("/") + 1));
                            }
                            else
                            {
                                _dBContext.AddParameters("CuVeGeInID", bmSetup.AccountName);
                                splitValue = 0;
                            }
                        }
                        else
                        {
                            _dBContext.AddParameters("CuVeGeInID", DBNull.Value);
                            splitValue = 0;
                        }
                    }
                    catch
                    {
                        // Reached when the department part does not parse; splitValue keeps its
                        // starting 0.
                        _dBContext.AddParameters("CuVeGeInID", DBNull.Value);
                    }
                }
                else
                {
                    // Customer, vendor and other account types send the account name whole, or
                    // NULL when blank, and Dept stays 0.
                    _dBContext.AddParameters("CuVeGeInID", !string.IsNullOrWhiteSpace(bmSetup.AccountName) ? bmSetup.AccountName : (object)DBNull.Value);
                }

                _dBContext.AddParameters("Dept", splitValue);
                _dBContext.AddParameters("LineComment", !string.IsNullOrWhiteSpace(bmSetup.Comment) ? bmSetup.Comment : (object)DBNull.Value);
                _dBContext.AddParameters("LineReference", !string.IsNullOrWhiteSpace(bmSetup.Reference) ? bmSetup.Reference : (object)DBNull.Value);
                _dBContext.AddParameters("GroupId", bmSetup.GroupId);
                // Every line saved through this method is marked with the source EFT.
                _dBContext.AddParameters("Source", "EFT");
                // A receipt fills the credit side and a payment the debit side, with the opposite
                // side set to 0; the foreign-currency columns follow the same split.
                if (bmSetup.DocumentType == "Receipt")
                {
                    _dBContext.AddParameters("Debits", (decimal)0);
                    _dBContext.AddParameters("Credits", bmSetup.Total);
                    _dBContext.AddParameters("DebitsF", (decimal)0);
                    // Foreign amounts are the home amounts divided by the line's exchange rate:
                    // Total 150 with CustExchange 1.5 gives 100. A foreign line whose CustExchange
                    // is 0 throws DivideByZeroException, since these are decimal divisions.
                    if (bmSetup.isForeign)
                    {
                        _dBContext.AddParameters("CreditsF", bmSetup.Total / bmSetup.CustExchange);
                        _dBContext.AddParameters("LineTotExcF", bmSetup.Amount / bmSetup.CustExchange);
                        _dBContext.AddParameters("LineTaxAmtF", bmSetup.Tax / bmSetup.CustExchange);
                        _dBContext.AddParameters("LineTotIncF", bmSetup.Total / bmSetup.CustExchange);
                    }
                    else
                    {
                        _dBContext.AddParameters("CreditsF", (decimal)0);
                        _dBContext.AddParameters("LineTotExcF", (decimal)0);
                        _dBContext.AddParameters("LineTaxAmtF", (decimal)0);
                        _dBContext.AddParameters("LineTotIncF", (decimal)0);
                    }

                    // The tax object bytes are stored only for receipts and payments; a null array
                    // becomes DBNull.
                    _dBContext.AddParameters("TaxObj", taxObject ?? (object)DBNull.Value);
                }
                else if (bmSetup.DocumentType == "Payment")
                {
                    _dBContext.AddParameters("Debits", bmSetup.Total);
                    _dBContext.AddParameters("Credits", (decimal)0);
                    _dBContext.AddParameters("CreditsF", (decimal)0);
                    if (bmSetup.isForeign)
                    {
                        _dBContext.AddParameters("DebitsF", bmSetup.Total / bmSetup.CustExchange);
                        _dBContext.AddParameters("LineTotExcF", bmSetup.Amount / bmSetup.CustExchange);
                        _dBContext.AddParameters("LineTaxAmtF", bmSetup.Tax / bmSetup.CustExchange);
                        _dBContext.AddParameters("LineTotIncF", bmSetup.Total / bmSetup.CustExchange);
                    }
                    else
                    {
                        _dBContext.AddParameters("DebitsF", (decimal)0);
                        _dBContext.AddParameters("LineTotExcF", (decimal)0);
                        _dBContext.AddParameters("LineTaxAmtF", (decimal)0);
                        _dBContext.AddParameters("LineTotIncF", (decimal)0);
                    }

                    _dBContext.AddParameters("TaxObj", taxObject ?? (object)DBNull.Value);
                }
                else
                {
                    // Any other document type stores zero debits, credits and foreign amounts and
                    // no tax object, while the home line totals below are still written from the
                    // row.
                    _dBContext.AddParameters("LineTotExcF", (decimal)0);
                    _dBContext.AddParameters("LineTaxAmtF", (decimal)0);
                    _dBContext.AddParameters("LineTotIncF", (decimal)0);
                    _dBContext.AddParameters("Debits", (decimal)0);
                    _dBContext.AddParameters("Credits", (decimal)0);
                    _dBContext.AddParameters("CreditsF", (decimal)0);
                    _dBContext.AddParameters("DebitsF", (decimal)0);
                    _dBContext.AddParameters("TaxObj", DBNull.Value);
                }
                _dBContext.AddParameters("LineTotExc", bmSetup.Amount);
                _dBContext.AddParameters("LineTaxAmt", bmSetup.Tax);
                _dBContext.AddParameters("LineTotInc", bmSetup.Total);
                _dBContext.AddParameters("TaxCode", !string.IsNullOrWhiteSpace(bmSetup.TaxCode) ? bmSetup.TaxCode : (object)DBNull.Value);
                // A line without its own currency takes the header currency passed in; the line's
                // own exchange rate is always sent, even when the line is not foreign.
                _dBContext.AddParameters("Currency", string.IsNullOrWhiteSpace(bmSetup.Currency) ? currency : bmSetup.Currency);
                _dBContext.AddParameters("Exchange", bmSetup.CustExchange);
                _dBContext.AddParameters("IsForeign", bmSetup.isForeign);
                _dBContext.AddParameters("Posted", bmSetup.Posted);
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
        /// Delete Bank Manager Data
        /// </summary>
        /// <param name="bmDocID"></param>
        /// <param name="lineno"></param>
        /// <returns></returns>
        public string DeleteBankManagerData(string bmDocID, int lineno)
        {
            try
            {
                // Deletes one line of a batch through the DeleteBankManagerData procedure, then
                // saves and returns "Done".
                _dBContext.ProcedureName = "DeleteBankManagerData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BMDocID", bmDocID);
                _dBContext.AddParameters("LineNo", lineno);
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
        /// Delete bank manager data associated with BMDocID
        /// </summary>
        /// <param name="bmDocID"></param>
        /// <returns></returns>
        public string DeleteBankManagerData(string bmDocID)
        {
            // Removes the header, lines and allocations of a batch, saving after each table.
            // RemoveBankManagerByLine additionally clears tblBankManagerBatchDTPrj when the last
            // line of a batch goes.
            try
            {
                // Each Save commits one table before the next delete runs, so a failure midway
                // leaves the earlier tables already deleted unless the caller runs this inside an
                // outer transaction.
                _dBContext.Repository<tblBankManagerBatch>().Delete(x => x.strBMDocID == bmDocID);
                _dBContext.Save();

                _dBContext.Repository<tblBankManagerBatchDT>().Delete(x => x.strBMDocID == bmDocID);
                _dBContext.Save();

                _dBContext.Repository<tblBankManagerAllocation>().Delete(x => x.strBMDocID == bmDocID);
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete Bank Manager Imports data
        /// </summary>
        /// <param name="importID"></param>
        /// <returns></returns>
        public string DeleteBankManagerImports(long importID)
        {
            try
            {
                // Removes every import row carrying this imported ID and saves.
                _dBContext.Repository<tblBankManagerImport>().Delete(x => x.lngImportedID == importID);
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Remove the bank manager allocation using BMDocID and LineNo and remove the header
        /// </summary>
        /// <param name="bmDocID"></param>
        /// <param name="lineNo"></param>
        /// <returns></returns>
        public string RemoveBankManagerByLine(string bmDocID, long lineNo)
        {
            try
            {
                // Deletes the line and the allocations tied to it through lngBatchDTLineNo, then
                // checks whether the batch still has lines. When none remain, the header, project
                // allocations and any remaining allocations of the batch are deleted too, so an
                // emptied batch leaves no header behind.
                _dBContext.Repository<tblBankManagerBatchDT>().Delete(x => x.strBMDocID == bmDocID && x.intLineNo == lineNo);
                
                _dBContext.Save();

                _dBContext.Repository<tblBankManagerAllocation>().Delete(x => x.strBMDocID == bmDocID && x.lngBatchDTLineNo == lineNo);
                                
                _dBContext.Save();

                // removes header if no data associated with BMDocID
                if (_dBContext.Repository<tblBankManagerBatchDT>().Table().Where(x => x.strBMDocID == bmDocID).LongCount() == 0)
                {
                    _dBContext.Repository<tblBankManagerBatch>().Delete(x => x.strBMDocID == bmDocID);
            
                    _dBContext.Save();

                    _dBContext.Repository<tblBankManagerBatchDTPrj>().Delete(x => x.strBMDocID == bmDocID);
                    
                    _dBContext.Save();

                    _dBContext.Repository<tblBankManagerAllocation>().Delete(x => x.strBMDocID == bmDocID);
                   
                    _dBContext.Save();
                }
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Vendor Department
        /// </summary>
        /// <param name="vendorNumber"></param>
        /// <returns></returns>
        public int? GetVendorDepartment(string vendorNumber)
        {
            try
            {
                // Department of the vendor whose strVendName matches; null when no vendor matches
                // or its department is null.
                var intDepartment = this._dBContext.Repository<tblVendor>().Table().Where(x => x.strVendName == vendorNumber).Select(x => x.intDept).FirstOrDefault();
                return intDepartment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Purchase Invoice Department
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public int? GetPurchaseInvoiceDepartment(string docNumber)
        {
            try
            {
                // Department stored on the purchase invoice with this document ID; null when none
                // matches or the field is empty.
                var intDepartment = this._dBContext.Repository<tblInvoiceDocP>().Table().Where(x => x.strInvPDocID == docNumber).Select(x => x.intDept).FirstOrDefault();
                return intDepartment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get bank manager print data
        /// </summary>
        /// <param name="credits"></param>
        /// <param name="debits"></param>
        /// <param name="docID"></param>
        /// <param name="customerName"></param>
        /// <param name="vendorName"></param>
        public DataSet GetBankManagerPrintData(string credits, string debits, string docID, string customerName, string vendorName)
        {
            try
            {
                // Fills a DataSet from GetBankManagerPrintData. Credits and debits arrive as
                // strings and are passed unchanged, and this call takes the procedure name and the
                // parameter collection itself rather than an array.
                _dBContext.ProcedureName = "GetBankManagerPrintData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Credits", credits);
                _dBContext.AddParameters("Debits", debits);
                _dBContext.AddParameters("DocID", docID);
                _dBContext.AddParameters("CustomerName", customerName);
                _dBContext.AddParameters("VendorName", vendorName);
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Sales document Department
        /// </summary>
        /// <param name="docNumber"></param>
        /// <returns></returns>
        public int? GetSalesInvoiceDepartment(string docNumber)
        {
            try
            {
                // Numbers starting with CR, SO or LB are read from tblOrderDoc, all others from
                // tblInvoiceDoc. The prefix test is case-sensitive, so "so123" goes to the invoice
                // table, and a null docNumber throws NullReferenceException.
                if (docNumber.StartsWith("CR") || docNumber.StartsWith("SO") || docNumber.StartsWith("LB"))
                {
                    var intDepartment = this._dBContext.Repository<tblOrderDoc>().Table().Where(x => x.strOrdDocID == docNumber).Select(x => x.intDept).FirstOrDefault();
                    return intDepartment;
                }
                else
                {
                    var intDepartment = this._dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strInvDocID == docNumber).Select(x => x.intDept).FirstOrDefault();
                    return intDepartment;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Department
        /// </summary>
        /// <param name="customerNumber"></param>
        /// <returns></returns>
        public int? GetCustomerDepartment(string customerNumber)
        {
            try
            {
                // Department of the customer whose strCustName matches; null when no customer
                // matches or its department is null.
                var intDepartment = this._dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == customerNumber).Select(x => x.intDept).FirstOrDefault();
                return intDepartment;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Vendor Information (Used for Bank Manager)
        /// </summary>
        /// <param name="vendName"></param>
        /// <returns></returns>
        public VendorEntity GetVendCurrencyData(string vendName)
        {
            try
            {
                // Returns the vendor's currency and withholding-tax flag and code, or null when no
                // vendor has this name.
                return this._dBContext.Repository<tblVendor>().Table().Where(x => x.strVendName == vendName)
                    .Select(item => new VendorEntity { Currency = item.strCurrency, WithholdTax = item.bitWithholdTax, WithholdTaxCode = item.strWithholdTaxCode }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Information (Used for Bank Manager)
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public CustomerEntity GetCustCurrencyData(string custName)
        {
            try
            {
                // Inner join on the term code, so a customer whose strTerm has no tblTerm row
                // returns null, just as an unknown customer does. IsHP comes from the term; the
                // other fields come from the customer.
                return this._dBContext.Repository<tblCustomer>().Table().Join(this._dBContext.Repository<tblTerm>().Table(),
                        cust => cust.strTerm, term => term.strTerm, (cust, term) => new { cust, term })
                    .Where(a => a.cust.strCustName == custName).Select(a => new CustomerEntity
                    {
                        Currency = a.cust.strCurrency,
                        IsWithholdTax = a.cust.bitWithholdTax,
                        WithholdTaxCode = a.cust.strWithholdTaxCode,
                        NAPrintMethod = a.cust.intNAPrintMethod,
                        IsHP = a.term.bitIsHP
                    }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Bank Manager All Customer Details
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public IEnumerable<string> GetBMAllCustList(string custName)
        {
            try
            {
                // Lists the names of customers whose parent is custName; ToList runs the query
                // here. The parent itself is included only if its own strParentCust holds its own
                // name.
                return this._dBContext.Repository<tblCustomer>().Table().Where(x => x.strParentCust == custName).Select(a => a.strCustName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get VendPayID InvFlag
        /// </summary>
        /// <param name="payID"></param>
        /// <returns>From invoice payment flag</returns>
        public bool GetVendPayIDInvFlag(long payID)
        {
            try
            {
                // From-invoice-payment flag of the vendor payment; false when no payment has this
                // ID.
                return this._dBContext.Repository<tblVendPay>().Table().Where(x => x.lngVendPayID == payID)
                    .Select(a => a.bitFromInvPaymt).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Cust PayID InvFlag
        /// </summary>
        /// <param name="payID"></param>
        /// <returns>From invoice payment flag</returns>
        public bool GetCustPayIDInvFlag(long payID)
        {
            try
            {
                // From-invoice-payment flag of the customer payment; false when no payment has
                // this ID.
                return this._dBContext.Repository<tblCustPay>().Table().Where(x => x.lngCustPayID == payID)
                    .Select(a => a.bitFromInvPaymt).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get isHP Flag of Bank Manager Customer
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public bool GetIsHPFlagofBMCust(string custName)
        {
            try
            {
                // Takes the term of the first child customer whose parent is custName, not the
                // term of custName itself, and returns that term's HP flag. With no child the term
                // is null, and the flag then comes from a lookup on a null term, giving false when
                // nothing matches.
                var term = this._dBContext.Repository<tblCustomer>().Table().Where(x => x.strParentCust == custName)
                    .Select(a => a.strTerm).FirstOrDefault();
                return this._dBContext.Repository<tblTerm>().Table().Where(x => x.strTerm == term)
                    .Select(a => a.bitIsHP).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Bank Manager Customer PayID
        /// </summary>
        /// <param name="payID"></param>
        /// <returns></returns>
        public long GetBMCustRevPayID(long payID)
        {
            try
            {
                // Runs GetBMCustPayID with the pay ID and returns its first long, or 0 when the
                // procedure yields no row.
                this._dBContext.ProcedureName = "GetBMCustPayID";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("PayID", payID);
                long custPayID = this._dBContext.ExecWithStoreProcedure<long>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return custPayID;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Bank Manager Customer Count
        /// </summary>
        /// <param name="custName"></param>
        /// <returns></returns>
        public decimal GetBMCustCount(string custName)
        {
            try
            {
                // The count comes back from the procedure typed as decimal, and is 0 when no row
                // is returned.
                this._dBContext.ProcedureName = "GetBMCustCount";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custName);
                decimal count = this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return count;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Bank Manager Customer Allocation Data
        /// </summary>
        /// <param name="isHP"></param>
        /// <param name="isAllowReceiptOnSalesOrder"></param>
        /// <param name="docNumber"></param>
        /// <param name="custID"></param>
        /// <param name="journalDate"></param>
        public IEnumerable<PaymentsEntity> GetBankManagerCustomerAllocationData(bool isHP, bool isAllowReceiptOnSalesOrder, string docNumber, string custID, DateTime journalDate)
        {
            try
            {
                // Loads the documents a customer receipt can be allocated against; the HP and
                // sales-order flags, document number, customer and journal date are passed through
                // unchanged. ToList runs the procedure inside the try.
                _dBContext.ProcedureName = "GetBankManagerCustomerAllocationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsHP", isHP);
                _dBContext.AddParameters("IsAllowReceiptOnSalesOrder", isAllowReceiptOnSalesOrder);
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("CustID", custID);
                _dBContext.AddParameters("JournalDate", journalDate);
                return this._dBContext.ExecWithStoreProcedure<PaymentsEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Vendor Reverse Data
        /// </summary>
        /// <param name="GLHelper"></param>
        /// <param name="payID"></param>
        /// <param name="transactionDate"></param>
        /// <param name="vendorNumber"></param>
        /// <param name="vendCurrencyCode"></param>
        /// <param name="vendExchange"></param>
        /// <param name="username"></param>
        /// <param name="sourceDoc"></param>
        /// <returns></returns>
        public string GetVenderReverseData(GLEntryHelperEntity GLHelper, long payID, DateTime transactionDate, string vendorNumber, string vendCurrencyCode, decimal vendExchange, string username, string sourceDoc, bool isBankIsForiegn)
        {
            // Reverses a posted vendor payment. It finds the payment's journal, loads a reversing
            // GL entry for that journal and commits it, then deletes the payment's transaction
            // lines, the payment row and its tax rows, and finally runs UpdateBMVendorTrans for
            // the vendor from the current year start. The reversing entry is committed only when
            // linked accounts load, but the deletions run either way.
            try
            {
                LinkedAccountForSetUpGLService LinkedAccount;
                long lngAdjJournalID = 0;
                // Journal ID of the payment, 0 when the pay ID is unknown; it drives both the
                // reversal and the tax delete below.
                lngAdjJournalID = this._dBContext.Repository<tblVendPay>().Table().Where(x => x.lngVendPayID == payID)
                    .Select(a => a.lngJourID).FirstOrDefault();
                // The entry is created on the transaction date in the vendor's currency and
                // exchange rate, with false as the fourth argument and the user name last.
                GLEntry glEntry = new GLEntry(transactionDate, vendCurrencyCode, vendExchange, false, username);
                glEntry.CallingModule = GLEntry.JournalModule.aecjm_VendorsAndPurchases;
                glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Payments;
                glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Vendor;
                glEntry.CustVendGenInvID = vendorNumber;
                glEntry.EntryType = GLEntry.JournalEntryType.aecjet_Payments;
                glEntry.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
                // For journal 57 the comment reads "Correcting J57".
                glEntry.Comment = "Correcting J" + lngAdjJournalID.ToString();
                glEntry.Source = sourceDoc;
                // The reversal is loaded from the original journal; isBankIsForiegn is passed
                // through, and the three middle arguments are fixed as false, false and null.
                glEntry.LoadReversalEntryIntoObject(lngAdjJournalID, false, false, null, isBankIsForiegn);
                LinkedAccount = new LinkedAccountForSetUpGLService(transactionDate, "");
                if (LinkedAccount.GetAllAccounts())
                {
                    // The transaction-date linked accounts supply the currency-exchange and
                    // current-earnings accounts, while the current-year earnings accounts come
                    // from the caller's GLHelper.
                    GLEntryHelperEntity GLEntryHelper = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrencyExchange = LinkedAccount.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = LinkedAccount.CurrentEarnings,
                        LinkedAcctCY_CurrentEarnings = GLHelper.LinkedAcctCY_CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = GLHelper.LinkedAcctCY_RetainedEarnings
                    };
                    glEntry.uCommit(GLEntryHelper);
                }

                // Transaction lines are removed before the payment row, each with its own Save.
                this._dBContext.Repository<tblVendTransDT>().Delete(x => x.lngVendPayID == payID);
                _dBContext.Save();
                this._dBContext.Repository<tblVendPay>().Delete(x => x.lngVendPayID == payID);
                _dBContext.Save();
                // Tax rows store the pay ID as text, so it is converted with ToString; the journal
                // date and the journal ID found above must also match.
                this._dBContext.Repository<tblTax>().Delete(x => x.strInvOrPayID == payID.ToString() && x.dteJournalDate == transactionDate && x.lngJournalID == lngAdjJournalID);
                _dBContext.Save();

                // update BM vendor trans
                this._dBContext.ProcedureName = "UpdateBMVendorTrans";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("Vendor", vendorNumber);
                // Uses the current-year start held in the shared settings, not the
                // _mSysVariablesEntity copy that RecordGL reads.
                this._dBContext.AddParameters("CurrentYrStarts", NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Reverse Data
        /// </summary>
        /// <param name="GLHelper"></param>
        /// <param name="payID"></param>
        /// <param name="transactionDate"></param>
        /// <param name="custNumber"></param>
        /// <param name="custCurrencyCode"></param>
        /// <param name="custExchange"></param>
        /// <param name="username"></param>
        /// <param name="sourceDoc"></param>
        /// <returns></returns>
        public string GetCustReverseData(GLEntryHelperEntity GLHelper, long payID, DateTime transactionDate, string custNumber, string custCurrencyCode, decimal custExchange, string username, string sourceDoc, bool isBankIsForiegn)
        {
            // Customer counterpart of GetVenderReverseData: customer module, receipt transaction
            // types, tblCustPay and tblCustTransDT, and the UpdateBMCustomerTrans procedure, in
            // the same order of reversal, deletes and update. The reversing entry is committed
            // only when linked accounts load, but the deletions run either way.
            try
            {
                LinkedAccountForSetUpGLService LinkedAccount;
                long lngAdjJournalID = 0;
                // Journal ID of the customer payment, 0 when the pay ID is unknown; it is used for
                // the comment, the reversal and the tax delete.
                lngAdjJournalID = this._dBContext.Repository<tblCustPay>().Table().Where(x => x.lngCustPayID == payID)
                       .Select(a => a.lngJourID).FirstOrDefault();
                GLEntry glEntry = new GLEntry(transactionDate, custCurrencyCode, custExchange, false, username);
                glEntry.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Receipts;
                glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                glEntry.CustVendGenInvID = custNumber;
                glEntry.EntryType = GLEntry.JournalEntryType.aecjet_Receipts;
                glEntry.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
                // For journal 120 the comment reads "Correcting J120".
                glEntry.Comment = "Correcting J" + lngAdjJournalID.ToString();
                glEntry.Source = sourceDoc;
                glEntry.LoadReversalEntryIntoObject(lngAdjJournalID, false, false, null, isBankIsForiegn);
                LinkedAccount = new LinkedAccountForSetUpGLService(transactionDate, "");
                if (LinkedAccount.GetAllAccounts())
                {
                    GLEntryHelperEntity GLEntryHelper = new GLEntryHelperEntity
                    {
                        LinkedAcctTrans_CurrencyExchange = LinkedAccount.CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = LinkedAccount.CurrentEarnings,
                        LinkedAcctCY_CurrentEarnings = GLHelper.LinkedAcctCY_CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = GLHelper.LinkedAcctCY_RetainedEarnings
                    };
                    glEntry.uCommit(GLEntryHelper);
                }

                // Customer transaction lines go first, then the payment row, then tax rows matched
                // on the pay ID as text, the date and the journal.
                this._dBContext.Repository<tblCustTransDT>().Delete(x => x.lngCustPayID == payID);
                _dBContext.Save();
                this._dBContext.Repository<tblCustPay>().Delete(x => x.lngCustPayID == payID);
                _dBContext.Save();
                this._dBContext.Repository<tblTax>().Delete(x => x.strInvOrPayID == payID.ToString() && x.dteJournalDate == transactionDate && x.lngJournalID == lngAdjJournalID);
                _dBContext.Save();

                // update BM customer trans
                this._dBContext.ProcedureName = "UpdateBMCustomerTrans";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("CustName", custNumber);
                // The customer totals are refreshed from the current-year start held in the shared
                // settings.
                this._dBContext.AddParameters("CurrentYrStarts", NorreLio.Obberen.Common.Settings.mSysVariables.dteCurrentYearBegan);
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                _dBContext.Save();

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region DOCUMENT DEVELOPMENT
        /// <summary>
        /// Searches documents with every field of documentEntity sent as a filter, NULL for each
        /// field that is null; the File field is sent as DbType.Binary. The call runs inside a
        /// TransactionScope that is completed before the result is returned.
        /// </summary>
        public IEnumerable<DocumentEntity> DocumentSearch(DocumentEntity documentEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "DocumentSearch";
                    this._dBContext.CreateParameters();
                    // Casting to object before ?? lets value-type and nullable fields share the
                    // same DBNull fallback.
                    this._dBContext.AddParameters("DocumentID", (object)documentEntity.DocumentID ?? DBNull.Value);
                    this._dBContext.AddParameters("DocumentNumber", (object)documentEntity.DocumentNumber ?? DBNull.Value);
                    this._dBContext.AddParameters("FileName", (object)documentEntity.FileName ?? DBNull.Value);
                    this._dBContext.AddParameters("Description", (object)documentEntity.Description ?? DBNull.Value);
                    this._dBContext.AddParameters("Extension", (object)documentEntity.Extension ?? DBNull.Value);
                    this._dBContext.AddParameters("File", (object)documentEntity.File ?? DBNull.Value, DbType.Binary);
                    this._dBContext.AddParameters("Modified", (object)documentEntity.Modified ?? DBNull.Value);
                    this._dBContext.AddParameters("Type", (object)documentEntity.Type ?? DBNull.Value);
                    this._dBContext.AddParameters("Size", (object)documentEntity.Size ?? DBNull.Value);
                    this._dBContext.AddParameters("UserName", (object)documentEntity.UserName ?? DBNull.Value);
                    this._dBContext.AddParameters("IsEnc", (object)documentEntity.IsEnc ?? DBNull.Value);
                    this._dBContext.AddParameters("AttachOn", (object)documentEntity.AttachOn ?? DBNull.Value);
                    this._dBContext.AddParameters("LineNo", (object)documentEntity.LineNo ?? DBNull.Value);
                    this._dBContext.AddParameters("IsItemLine", (object)documentEntity.ItemLine ?? DBNull.Value);
                    this._dBContext.AddParameters("IsPosted", (object)documentEntity.IsPosted ?? DBNull.Value);
                    var doc = this._dBContext.ExecWithStoreProcedure<DocumentEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    scope.Complete();
                    return doc;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DocumentDelete(long DocumentID)
        {
            try
            {
                // Deletes one document record by ID through ExecuteWithStoreProc, with no Save
                // call afterwards, and returns "Done".
                this._dBContext.ProcedureName = "DocumentDelete";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("lngDocumentID", DocumentID);
                this._dBContext.ExecuteWithStoreProc(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        public BankManagerSetupEntity GetBMOpenHelperData(string docIDH)
        {
            try
            {
                // Reads the helper data for opening an existing batch; null when the procedure
                // returns no row.
                this._dBContext.ProcedureName = "GetBMOpenHelperData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocIDH", docIDH);
                BankManagerSetupEntity setup = this._dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return setup;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    
        public IEnumerable<ImportLayoutMapping> GetImportLayoutMappings(string layoutName)
        {
            try
            {
                // Column mappings for a named import layout, returned as the procedure's result
                // without ToList.
                this._dBContext.ProcedureName = "GetImportLayoutMappings";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("layoutName", layoutName);
                return this._dBContext.ExecWithStoreProcedure<ImportLayoutMapping>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int GetImportFileType(string BankLayoutName)
        {
            try
            {
                // File type code stored for the named layout; 0 when the layout is unknown.
                this._dBContext.ProcedureName = "GetImportFileType";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("layoutName", BankLayoutName);
                int setup = this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return setup;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetDistinctCustomerName(string customers)
        {
            try
            {
                // Passes the customers string unchanged as one parameter and returns the
                // procedure's table.
                _dBContext.ProcedureName = "GetDistinctCustomerName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("customers", customers);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetDistinctVendors(string vendors)
        {
            try
            {
                // Passes the vendors string unchanged as one parameter and returns the procedure's
                // table.
                _dBContext.ProcedureName = "GetDistinctVendors";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("vendors", vendors);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetDistinctGLAccounts(string glAccounts)
        {
            try
            {
                // Passes the glAccounts string unchanged as one parameter and returns the
                // procedure's table.
                _dBContext.ProcedureName = "GetDistinctGLAccounts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("glAccounts", glAccounts);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetDistinctTaxCodes(string taxcodes)
        {
            try
            {
                // Passes the taxcodes string unchanged as one parameter and returns the
                // procedure's table.
                _dBContext.ProcedureName = "GetDistinctTaxCodes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("taxcodes", taxcodes);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<BankManagerSetupEntity> GetOpenBMSetupData(string docID, string custName, string vendName)
        {
            try
            {
                // Runs GetOpenBMMainData to load the lines of an existing batch, passing the
                // customer and vendor names alongside the document ID.
                this._dBContext.ProcedureName = "GetOpenBMMainData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocID", docID);
                this._dBContext.AddParameters("VendorName", vendName);
                this._dBContext.AddParameters("CustomerName", custName);

                var bmList = this._dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return bmList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<BMAllocationsEntity> GetOpenBMAllocationData(string docID)
        {
            try
            {
                // Allocations saved for a batch, read with the document ID under the DocIDA
                // parameter name.
                this._dBContext.ProcedureName = "GetOpenBMAllocationData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocIDA", docID);


                var bmList = this._dBContext.ExecWithStoreProcedure<BMAllocationsEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                return bmList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool RecordBankTransfer(Palladium.Entities.Business.BankManagerSetupEntity bmRow, Palladium.Entities.Business.BankmanagerHelperEntity bankmanagerHelperEntity)
        {
            // Posts one Bank Transfer row as a two-leg general journal in home currency and writes
            // the journal ID back onto the row. Returns false for a document type other than
            // Receipt or Payment and when the cleared-flag update hits a duplicate key, and true
            // after the scope completes. Errors inside the posting are rethrown as the same
            // exception type with the line ID added to the message.
            try
            {
                // ReadUncommitted lets reads inside the scope see rows other transactions have not
                // yet committed; the scope rolls back unless Complete is reached.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    string Acct1 = "";
                    string Acct2 = "";
                    decimal BankAmount = 0;
                    string bankCurrency = "";
                    string acctCurrency = "";
                    decimal AcctExchange = 0;
                    decimal BankExchange = 0;

                    // For a receipt the row's account is Acct1 and the bank is Acct2; for a
                    // payment the bank is Acct1, the row's account is Acct2, and the amount is
                    // negated, so a payment total of 100 gives BankAmount -100. The currency and
                    // exchange roles swap in the same way.
                    if (bmRow.DocumentType == "Receipt")
                    {
                        Acct1 = bmRow.AccountName;
                        Acct2 = bankmanagerHelperEntity.Acct1;
                        BankAmount = bmRow.Total;
                        bankCurrency = bmRow.Currency;
                        acctCurrency = bankmanagerHelperEntity.SelectedCurrency;
                        AcctExchange = bmRow.CustExchange;
                        BankExchange = bankmanagerHelperEntity.BankExchangeValue;
                    }
                    else if (bmRow.DocumentType == "Payment")
                    {
                        Acct1 = bankmanagerHelperEntity.Acct1;
                        Acct2 = bmRow.AccountName;
                        BankAmount = bmRow.Total * -1;
                        bankCurrency = bankmanagerHelperEntity.SelectedCurrency;
                        acctCurrency = bmRow.Currency;
                        AcctExchange = bankmanagerHelperEntity.BankExchangeValue;
                        BankExchange = bmRow.CustExchange;
                    }
                    else
                        return false;

                    try
                    {
                        // A zero amount is refused; the row's ID is stored in ErrorLineNo before
                        // the exception goes on to the caller.
                        if (BankAmount == 0)
                        {
                            throw new InvalidUserOperationException("Please Enter an Amount to Transfer on line " + bmRow.Id.ToString() + ".");
                        }
                    }
                    catch (Exception)
                    {
                        bankmanagerHelperEntity.ErrorLineNo = bmRow.Id;
                        throw;
                    }

                    try
                    {
                        // The entry is built in home currency with exchange 1; foreign legs carry
                        // their own currency and rate on each AddEntry call.
                        GLEntry glEntry = new GLEntry(bankmanagerHelperEntity.DocDate, SystemVariables.PL_HomeCurrencyCode, 1, false, bankmanagerHelperEntity.PL_oCurrentUser);

                        glEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                        glEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                        glEntry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                        glEntry.CustVendGenInvID = "0";
                        glEntry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                        glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                        glEntry.Comment = bankmanagerHelperEntity.Comment1;
                        glEntry.Source = "Bank Transfer";
                        decimal BankHomeAmount = 0;
                        // Receipt: Acct2 takes the first leg with flag false. If its currency is
                        // foreign, the home amount is BankAmount times BankExchange, e.g. 100 ×
                        // 1.25 = 125, passed with the foreign 100. Acct1 then takes the same home
                        // amount with flag true; if its currency is foreign, its foreign amount is
                        // home divided by AcctExchange, e.g. 125 ÷ 1.25 = 100.
                        if (bmRow.DocumentType == "Receipt")
                        {
                            if (string.Compare(acctCurrency, Common.Shared.SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct2), BankAmount, false, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct2));
                                BankHomeAmount = BankAmount;
                            }
                            else
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct2), (BankAmount * BankExchange), false, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct2), BankAmount, "", true, acctCurrency, BankExchange);
                                BankHomeAmount = BankAmount * BankExchange;
                            }

                            if (string.Compare(bankCurrency, Common.Shared.SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct1), BankHomeAmount, true, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct1));
                            }
                            else
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct1), BankHomeAmount, true, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct1), (BankHomeAmount / AcctExchange), "", true, bankCurrency, AcctExchange);
                            }
                        }
                        else if (bmRow.DocumentType == "Payment")
                        {
                            // Payment mirrors the receipt with Acct1 first at AcctExchange and
                            // Acct2 second at BankExchange; since BankAmount is negative here,
                            // both legs carry negative amounts.
                            if (string.Compare(bankCurrency, Common.Shared.SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct1), BankAmount, true, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct1));
                                BankHomeAmount = BankAmount;
                            }
                            else
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct1), (BankAmount * AcctExchange), true, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct1), BankAmount, "", true, bankCurrency, AcctExchange);
                                BankHomeAmount = BankAmount * AcctExchange;
                            }

                            if (string.Compare(acctCurrency, Common.Shared.SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct2), BankHomeAmount, false, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct2));
                            }
                            else
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(Acct2), BankHomeAmount, false, bmRow.Comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(Acct2), (BankHomeAmount / BankExchange), "", true, acctCurrency, BankExchange);
                            }

                        }
                        // Linked accounts are loaded for the document date, and uCommit runs only
                        // when GetAllAccounts returns true.
                        LinkedAccountForSetUpGLService LinkedAccount = new LinkedAccountForSetUpGLService(bankmanagerHelperEntity.DocDate, "");
                        if (LinkedAccount.GetAllAccounts())
                        {
                            GLEntryHelperEntity GLEntryHelper = new GLEntryHelperEntity
                            {
                                LinkedAcctTrans_CurrencyExchange = LinkedAccount.CurrencyExchange,
                                LinkedAcctTrans_CurrentEarnings = LinkedAccount.CurrentEarnings,
                                LinkedAcctCY_CurrentEarnings = bankmanagerHelperEntity.GLHelper.LinkedAcctCY_CurrentEarnings,
                                LinkedAcctCY_RetainedEarnings = bankmanagerHelperEntity.GLHelper.LinkedAcctCY_RetainedEarnings
                            };
                            glEntry.uCommit(GLEntryHelper);
                        }
                        // The journal number from the entry is written onto the caller's row
                        // object, and the cleared-flag update below uses it.
                        bmRow.JournalID = glEntry.RETURNTransJournalNumber;
                        try
                        {
                            // Marks the bank reconciliation entry for this source and journal as
                            // cleared or not, following the helper's IsReconChecked.
                            _dBContext.ProcedureName = "UpdateBankRecTransClearedFlag";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("IsCleared", bankmanagerHelperEntity.IsReconChecked);
                            _dBContext.AddParameters("Source", glEntry.Source);
                            _dBContext.AddParameters("JourID", bmRow.JournalID);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                        catch (SqlException ex) when (ex.Number == 2627)
                        {
                            // SQL Server error 2627 is a unique-key violation; the method returns
                            // false and the scope, left without Complete, rolls back.
                            return false;
                        }
                        catch (Exception ex)
                        {
                            //scoppe will roll back
                            throw ex;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rebuilds the exception through Activator.CreateInstance with "Error On
                        // Line ID:", the row ID and a newline in front of the message and the
                        // original as inner exception. This only succeeds when the exception type
                        // has a public (string, Exception) constructor.
                        throw (System.Exception)Activator.CreateInstance(ex.GetType(), "Error On Line ID: " + bmRow.Id.ToString() + Environment.NewLine + ex.Message, ex);
                    }

                    scope.Complete();
                    return true;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts the unposted General Ledger receipts and payments of a row, or of its whole group
        /// when GroupId is above 0, as one journal entry. It then writes the cash-book header and
        /// lines, the tax records, center allocations, the last JE number, attached documents and
        /// the bank reconciliation flag, all in one TransactionScope. Any exception is stored in
        /// ExceptionData and false is returned instead of a throw; true comes back only after the
        /// scope completes.
        /// </summary>
        public bool RecordGL(Palladium.Entities.Business.BankManagerSetupEntity bmRow, string gLNumber, Palladium.Entities.Business.BankmanagerHelperEntity bankmanagerHelperEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    bool hasReceipts = false;
                    bool hasPayments = false;
                    // A row with no currency, whether null or empty, takes the selected bank
                    // currency.
                    if (bmRow.Currency == null)
                        bmRow.Currency = bankmanagerHelperEntity.SelectedCurrency;
                    if (bmRow.Currency.Length == 0)
                        bmRow.Currency = bankmanagerHelperEntity.SelectedCurrency;

                    var bmEntites = bankmanagerHelperEntity.BankManagerEntities;
                    ObservableCollection<BankManagerSetupEntity> bmPayments = null;
                    // With a group, every unposted General Ledger payment with an account name in
                    // that group is posted together; otherwise only this row, and only if it meets
                    // the same conditions.
                    if (bmRow.GroupId > 0)
                    {
                        bmPayments = new ObservableCollection<BankManagerSetupEntity>(bmEntites.Where(x => x.GroupId == bmRow.GroupId && x.Posted == false && x.AccountName != null && x.DocumentType == "Payment" && x.AccountType == "General Ledger"));
                    }
                    else
                    {
                        bmPayments = new ObservableCollection<BankManagerSetupEntity>(bmEntites.Where(t => t.Id == bmRow.Id && t.Posted == false && t.AccountName != null && t.DocumentType == "Payment" && t.AccountType == "General Ledger"));
                    }
                    decimal totalDebit = 0;
                    decimal totalCredit = 0;
                    // Payment totals are negated into totalCredit, so totals of -200 and -50 give
                    // a credit of 250.
                    foreach (var dt in bmPayments)
                    {
                        hasPayments = true;
                        totalCredit += dt.Total * -1;
                    }
                    ObservableCollection<BankManagerSetupEntity> bmReceipts = null;
                    if (bmRow.GroupId > 0)
                    {
                        bmReceipts = new ObservableCollection<BankManagerSetupEntity>(bmEntites.Where(t => t.GroupId == bmRow.GroupId && t.Posted == false && t.AccountName != null && t.DocumentType == "Receipt" && t.AccountType == "General Ledger"));
                    }
                    else
                    {
                        bmReceipts = new ObservableCollection<BankManagerSetupEntity>(bmEntites.Where(t => t.Id == bmRow.Id && t.Posted == false && t.AccountName != null && t.DocumentType == "Receipt" && t.AccountType == "General Ledger"));
                    }

                    // Receipt totals are summed as they are into totalDebit, which goes to the
                    // header and the receipt tax record.
                    foreach (var dt in bmReceipts)
                    {
                        hasReceipts = true;
                        totalDebit += dt.Total;
                    }
                    // Passed on to InsertDetailData and MakeTaxEntry; nothing in this method
                    // changes it from 0.
                    int Department = 0;
                    try
                    {
                        // previousID 0 and isCurrentYearAdjust true are the fixed values later
                        // sent to UpdateAllocatCenters.
                        long previousID = 0;
                        bool isCurrentYearAdjust = true;
                        // Unlike RecordBankTransfer, this entry is in the selected bank currency
                        // at its exchange rate, and its fourth argument is true.
                        GLEntry glEntry = new GLEntry(bankmanagerHelperEntity.DocDate, bankmanagerHelperEntity.SelectedCurrency, bankmanagerHelperEntity.BankExchangeValue, true, bankmanagerHelperEntity.PL_oCurrentUser);
                        glEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                        glEntry.CustVendGenInvID = "0";
                        glEntry.EntryType = GLEntry.JournalEntryType.aecjet_ReceiptPaymentJournal;
                        glEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                        glEntry.Comment = bankmanagerHelperEntity.Comment1;
                        glEntry.Source = gLNumber;
                        decimal totalReceitDebit = 0, totalReceiptVATDebit = 0, totalPaymentCredit = 0, totalPaymentVATCredit = 0;
                        foreach (BankManagerSetupEntity item in bmReceipts)
                        {
                            string comment = "";
                            if (!string.IsNullOrEmpty(item.Comment))
                            {
                                comment = item.Comment;
                            }
                            // With multicurrency off or the bank in home currency, the line
                            // account gets the net Amount with flag true and the bank account the
                            // gross Total with flag false, and the tax lines below carry the
                            // difference. Otherwise each amount is converted and rounded to 2
                            // places, e.g. Amount 100 at 1.2345 gives 123.45, with the unconverted
                            // amount passed after the department. Both legs use the department
                            // taken from the line's account name.
                            if (SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.AccountName), item.Amount, true, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(bankmanagerHelperEntity.Acct1), item.Total, false, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                            }
                            else
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.AccountName), Math.Round(item.Amount * bankmanagerHelperEntity.BankExchangeValue, 2), true, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), item.Amount);
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(bankmanagerHelperEntity.Acct1), Math.Round(item.Total * bankmanagerHelperEntity.BankExchangeValue, 2), false, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), item.Total);
                            }

                            //TaxLine Object
                            if (item.TaxObject != null && bankmanagerHelperEntity.TaxCodesReceipts.TaxNotSetup == false)
                            {
                                // Tax lines are posted only when the row has a tax object and
                                // receipt tax codes are set up; each detail line goes to its own
                                // linked account with flag true, converted and rounded the same
                                // way when the bank is foreign.
                                clTaxLine taxData;
                                taxData = (clTaxLine)item.TaxObject;
                                for (int i = 0; i <= taxData.Count - 1; i++)
                                {
                                    decimal taxAmount = taxData.get_DetailLine(i).ReturnTaxAmount();
                                    if (SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        glEntry.AddEntry(taxData.get_DetailLine(i).LinkedAccount, taxAmount, true, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                                    }
                                    else
                                    {
                                        glEntry.AddEntry(taxData.get_DetailLine(i).LinkedAccount, Math.Round(taxAmount * bankmanagerHelperEntity.BankExchangeValue, 2), true, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), taxAmount);
                                    }
                                }
                            }
                            // The net and tax sums of the receipts feed the receipt tax record
                            // written by MakeTaxEntry.
                            totalReceitDebit += item.Amount;
                            totalReceiptVATDebit += item.Tax;
                        }


                        foreach (BankManagerSetupEntity item in bmPayments)
                        {
                            string comment = "";
                            if (!string.IsNullOrEmpty(item.Comment))
                            {
                                comment = item.Comment;
                            }
                            // Payments reverse the flags: the line account gets flag false and the
                            // bank flag true, with Amount and Total negated, and the line's
                            // Reference is passed on the bank leg.
                            if (SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.AccountName), item.Amount * -1, false, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(bankmanagerHelperEntity.Acct1), item.Total * -1, true, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), 0, item.Reference);
                            }
                            else
                            {
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.AccountName), Math.Round(item.Amount * bankmanagerHelperEntity.BankExchangeValue, 2) * -1, false, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), item.Amount * -1);
                                glEntry.AddEntry(NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(bankmanagerHelperEntity.Acct1), Math.Round(item.Total * bankmanagerHelperEntity.BankExchangeValue, 2) * -1, true, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), item.Total * -1, item.Reference);
                            }

                            //TaxLine Object
                            if (item.TaxObject != null && bankmanagerHelperEntity.TaxCodesPayments.TaxNotSetup == false)
                            {
                                // Payment tax amounts are posted as absolute values with flag
                                // false; in the foreign case the unsigned amount is converted and
                                // rounded, while the last argument keeps the original sign.
                                clTaxLine taxData;
                                taxData = (clTaxLine)item.TaxObject;
                                for (int i = 0; i <= taxData.Count - 1; i++)
                                {
                                    decimal taxAmount = taxData.get_DetailLine(i).ReturnTaxAmount();
                                    if (SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                                    {
                                        glEntry.AddEntry(taxData.get_DetailLine(i).LinkedAccount, taxAmount < 0 ? (taxAmount * -1) : taxAmount, false, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                                    }
                                    else
                                    {
                                        glEntry.AddEntry(taxData.get_DetailLine(i).LinkedAccount, Math.Round((taxAmount < 0 ? (taxAmount * -1) : taxAmount) * bankmanagerHelperEntity.BankExchangeValue, 2), false, comment, NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName), taxAmount);
                                    }
                                }
                            }
                            // Negated payment sums feed the payment tax record, so a payment
                            // Amount of -80 adds 80.
                            totalPaymentCredit += item.Amount * -1;
                            totalPaymentVATCredit += item.Tax * -1;
                        }
                        // Linked accounts here are loaded for the current year's start date from
                        // company settings rather than for the document date.
                        LinkedAccountForSetUpGLService LinkedAccount = new LinkedAccountForSetUpGLService(_mSysVariablesEntity.dteCurrentYearBegan, "");
                        if (LinkedAccount.GetAllAccounts())
                        {
                            GLEntryHelperEntity GLEntryHelper = new GLEntryHelperEntity
                            {
                                LinkedAcctTrans_CurrencyExchange = LinkedAccount.CurrencyExchange,
                                LinkedAcctTrans_CurrentEarnings = LinkedAccount.CurrentEarnings,
                                LinkedAcctCY_CurrentEarnings = bankmanagerHelperEntity.GLHelper.LinkedAcctCY_CurrentEarnings,
                                LinkedAcctCY_RetainedEarnings = bankmanagerHelperEntity.GLHelper.LinkedAcctCY_RetainedEarnings
                            };
                            // false is passed as a second argument to uCommit here, unlike the
                            // single-argument calls elsewhere in this class.
                            glEntry.uCommit(GLEntryHelper, false);
                        }
                        long jourId = glEntry.RETURNTransJournalNumber;
                        bankmanagerHelperEntity.GLNumber = gLNumber;
                        // InsertHeaderData returns false when it succeeds and throws on failure,
                        // so on success execution continues to the detail lines.
                        if (InsertHeaderData(bankmanagerHelperEntity, jourId, totalDebit, totalCredit))
                        {
                            return false;
                        }
                        gLNumber = bankmanagerHelperEntity.GLNumber;
                        // Detail rows are written after the header because they are keyed by the
                        // same GL number.
                        InsertDetailData(bankmanagerHelperEntity, bmReceipts, bmPayments, Department);
                        MakeTaxEntry(bmRow, bankmanagerHelperEntity, jourId, hasReceipts, hasPayments, totalReceitDebit, totalReceiptVATDebit, totalPaymentCredit, totalPaymentVATCredit, totalDebit, totalCredit, Department, bmReceipts, bmPayments);
                        // Center allocations are rebuilt for the new journal only when the helper
                        // says centers are maintained.
                        if (bankmanagerHelperEntity.IsMaintainCenters)
                        {
                            this._dBContext.ProcedureName = "UpdateAllocatCenters";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("Journal", jourId);
                            this._dBContext.AddParameters("JournalOld", previousID);
                            this._dBContext.AddParameters("IsCurrentYearAdj", isCurrentYearAdjust);
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }
                        // Stores NextJENumber as the last used JE number; the helper's counter is
                        // raised by one afterwards for the next posting.
                        this._dBContext.ProcedureName = "UpdateJELastIDs";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("Num", bankmanagerHelperEntity.NextJENumber);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();

                        //Saves the Document record if any are found
                        this._dBContext.ProcedureName = "SaveDocuments";
                        // Documents saved under the temporary TempGuid key are moved to the new GL
                        // number, and TempGuid then holds that number.
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("DocumentNumberOld", bankmanagerHelperEntity.TempGuid);
                        this._dBContext.AddParameters("DocumentNumberNew", gLNumber);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        this._dBContext.Save();

                        bankmanagerHelperEntity.TempGuid = gLNumber;
                        bankmanagerHelperEntity.NextJENumber += 1;
                        //CLEAR ON BANK RECON

                        bmRow.JournalID = jourId;
                        try
                        {
                            _dBContext.ProcedureName = "UpdateBankRecTransClearedFlag";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("IsCleared", bankmanagerHelperEntity.IsReconChecked);
                            _dBContext.AddParameters("Source", glEntry.Source);
                            _dBContext.AddParameters("JourID", bmRow.JournalID);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                        catch (SqlException ex) when (ex.Number == 2627)
                        {
                            // A unique-key violation on the cleared flag returns false; the scope
                            // is left without Complete and rolls back.
                            return false;
                        }
                        catch (Exception ex)
                        {
                            //scoppe will roll back
                            throw ex;
                        }

                        scope.Complete();
                        return true;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from any step, including a duplicate GL number raised by
                // InsertHeaderData, end here: the exception is kept in ExceptionData and false is
                // returned, after the using block has already disposed the scope and rolled it
                // back.
                bankmanagerHelperEntity.ExceptionData = ex;
                return false;
            }
        }

        /// <summary>
        /// Inserts the cash-book journal header for the bank account with the debit and credit
        /// totals and the currency, home currency at rate 1 when multicurrency is off. Returns
        /// false on success. On SQL Server error 2627, a duplicate key, it sets IsDuplicateGLNumber
        /// and IsRollBack, moves the helper's GLNumber to the next number through
        /// GetNextDocNumberGL with increment 1, raises TransCount and rethrows.
        /// </summary>
        private bool InsertHeaderData(BankmanagerHelperEntity bankmanagerHelperEntity, long journalID, decimal TotalDebits, decimal TotalCredits)
        {
            // Cleared first so that a flag left by an earlier call does not carry over.
            bankmanagerHelperEntity.IsDuplicateGLNumber = false;
            try
            {
                this._dBContext.ProcedureName = "InsertHeaderDataInJournalEntryDocCB";
                this._dBContext.CreateParameters();
                // The bank account number is extracted from the helper's Acct1 with
                // GetAccountNumber before it is stored.
                this._dBContext.AddParameters("GLNumber", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(bankmanagerHelperEntity.Acct1));
                this._dBContext.AddParameters("JEDocID", bankmanagerHelperEntity.GLNumber);
                this._dBContext.AddParameters("JourID", journalID);
                this._dBContext.AddParameters("JournalDate", bankmanagerHelperEntity.DocDate);
                this._dBContext.AddParameters("Desc", bankmanagerHelperEntity.BankDesc);
                this._dBContext.AddParameters("UserName", bankmanagerHelperEntity.PL_oCurrentUser);
                this._dBContext.AddParameters("Comment", bankmanagerHelperEntity.Comment1);
                this._dBContext.AddParameters("Debits", TotalDebits);
                this._dBContext.AddParameters("Credits", TotalCredits);
                // UpdateBank is always 0 here, while the batch header written by
                // InsertUpdateManageBankManagerBatch gets 1.
                this._dBContext.AddParameters("UpdateBank", 0);
                if (!SystemVariables.PL_MulticurrencyEnabled)
                {
                    this._dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                    this._dBContext.AddParameters("Exchange", (decimal)1);
                }
                else
                {
                    this._dBContext.AddParameters("Currency", bankmanagerHelperEntity.SelectedCurrency);
                    this._dBContext.AddParameters("Exchange", bankmanagerHelperEntity.BankExchangeValue);
                }
              
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                _dBContext.Save();
            }
            catch (SqlException ex) when (ex.Number == 2627)
            {
                bankmanagerHelperEntity.IsDuplicateGLNumber = true;
                // The helper's NextJENumber is raised by one inside GetNextDocNumberGL, so the
                // next attempt builds a different number.
                bankmanagerHelperEntity.GLNumber = this.GetNextDocNumberGL(addIncrement: 1, bankmanagerHelperEntity: bankmanagerHelperEntity);
                TransCount++;
                bankmanagerHelperEntity.IsRollBack = true;
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Writes one cash-book detail row per receipt and then per payment under the helper's
        /// GLNumber, each list numbered from 1 on its own. Payment amounts are negated before
        /// storage. For General Ledger lines the bank manager line is then updated with the journal
        /// document ID, JE type 0 for receipts or 1 for payments, and the JE line number, linking
        /// the two records.
        /// </summary>
        private void InsertDetailData(BankmanagerHelperEntity bankmanagerHelperEntity, ObservableCollection<BankManagerSetupEntity> receiptslist, ObservableCollection<BankManagerSetupEntity> paymentslist, int department)
        {
            try
            {
                int lineNo = 0;

                foreach (var item in receiptslist)
                {
                    lineNo += 1;
                    this._dBContext.ProcedureName = "InsertDetailDataInJournalEntryDocCBDT";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("JEDocID", bankmanagerHelperEntity.GLNumber);
                    this._dBContext.AddParameters("GLNumber", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.AccountName));
                    this._dBContext.AddParameters("Desc", item.AccountDesc);
                    string comment = "";
                    if (!string.IsNullOrEmpty(item.Comment))
                    {
                        comment = item.Comment;
                    }
                    this._dBContext.AddParameters("LineComment", comment);
                    this._dBContext.AddParameters("LineTotExc", item.Amount);
                    this._dBContext.AddParameters("LineTaxAmt", item.Tax);
                    this._dBContext.AddParameters("LineTotInc", item.Total);
                    this._dBContext.AddParameters("TaxCode", item.TaxCode);
                    // The tax object is serialized only when present and receipt tax codes are set
                    // up; otherwise NULL is stored.
                    if (item.TaxObject != null && bankmanagerHelperEntity.TaxCodesReceipts.TaxNotSetup == false)
                    {
                        clTaxLine TaxData;
                        TaxData = (clTaxLine)item.TaxObject;
                        this._dBContext.AddParameters("ImgTaxObj", modTxFunctions.TaxObjectSerialize(TaxData));
                    }
                    else
                    {
                        this._dBContext.AddParameters("ImgTaxObj", DBNull.Value);
                    }

                    this._dBContext.AddParameters("Type", NorreLio.Obberen.Common.Settings.mEnums.PL_ReceiptPaymentType.aerpt_Receipt);
                    // Department 0 from the account name means none and is stored as NULL; the
                    // first nonzero department seen is kept in the local department variable.
                    if (NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName) == 0)
                    {
                        this._dBContext.AddParameters("Dept", DBNull.Value);
                    }
                    else
                    {
                        this._dBContext.AddParameters("Dept", NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                        if (department == 0)
                        {
                            department = NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName);
                        }
                    }
                    this._dBContext.AddParameters("LineNo", lineNo);
                    this._dBContext.AddParameters("LineReference", item.Reference);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Compared after ToUpper, so General Ledger matches in any letter case; the
                    // lists built by RecordGL hold only General Ledger lines.
                    if (item.AccountType.ToUpper() == "GENERAL LEDGER")
                    {
                        this._dBContext.ProcedureName = "UpdateBankManagerBatchDT";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("BMDocID", bankmanagerHelperEntity.SourceDoc);
                        this._dBContext.AddParameters("LineNo", item.Id);
                        this._dBContext.AddParameters("JEDocID", bankmanagerHelperEntity.GLNumber);
                        this._dBContext.AddParameters("JEType", 0);
                        this._dBContext.AddParameters("JELineNo", lineNo);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
                int lineNo2 = 0;
                foreach (var item in paymentslist)
                {
                    lineNo2 += 1;
                    this._dBContext.ProcedureName = "InsertDetailDataInJournalEntryDocCBDT";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("JEDocID", bankmanagerHelperEntity.GLNumber);
                    this._dBContext.AddParameters("GLNumber", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(item.AccountName));
                    this._dBContext.AddParameters("Desc", item.AccountDesc);
                    string comment = "";
                    if (!string.IsNullOrEmpty(item.Comment))
                    {
                        comment = item.Comment;
                    }
                    this._dBContext.AddParameters("LineComment", comment);
                    // Payments are negated, so a payment Amount of -80 is stored as 80; Tax and
                    // Total follow the same rule.
                    this._dBContext.AddParameters("LineTotExc", item.Amount * -1);
                    this._dBContext.AddParameters("LineTaxAmt", item.Tax * -1);
                    this._dBContext.AddParameters("LineTotInc", item.Total * -1);
                    this._dBContext.AddParameters("TaxCode", item.TaxCode);
                    // Payment tax objects are serialized only when payment tax codes are set up.
                    if (item.TaxObject != null && bankmanagerHelperEntity.TaxCodesPayments.TaxNotSetup == false)
                    {
                        clTaxLine TaxData;
                        TaxData = (clTaxLine)item.TaxObject;
                        this._dBContext.AddParameters("ImgTaxObj", modTxFunctions.TaxObjectSerialize(TaxData));
                    }
                    else
                    {
                        this._dBContext.AddParameters("ImgTaxObj", DBNull.Value);
                    }

                    this._dBContext.AddParameters("Type", NorreLio.Obberen.Common.Settings.mEnums.PL_ReceiptPaymentType.aerpt_Payment);
                    if (NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName) == 0)
                    {
                        this._dBContext.AddParameters("Dept", DBNull.Value);
                    }
                    else
                    {
                        this._dBContext.AddParameters("Dept", NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName));
                        if (department == 0)
                        {
                            department = NorreLio.Obberen.Common.Settings.mSysFunctions.GetDepartmentNumber(item.AccountName);
                        }
                    }
                    this._dBContext.AddParameters("LineNo", lineNo2);
                    this._dBContext.AddParameters("LineReference", item.Reference);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Payment lines are linked back through UpdateBankManagerBatchDTForPayment
                    // with JE type 1 and the payment's own line counter.
                    if (item.AccountType.ToUpper() == "GENERAL LEDGER")
                    {
                        this._dBContext.ProcedureName = "UpdateBankManagerBatchDTForPayment";
                        this._dBContext.CreateParameters();
                        this._dBContext.AddParameters("BMDocID", bankmanagerHelperEntity.SourceDoc);
                        this._dBContext.AddParameters("LineNo", item.Id);
                        this._dBContext.AddParameters("JEDocID", bankmanagerHelperEntity.GLNumber);
                        this._dBContext.AddParameters("JEType", 1);
                        this._dBContext.AddParameters("JELineNo", lineNo2);
                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This Function return next value of the document number as well as being used to Skip 
        /// numbers if the document has to be saved on another computer that has the '9th&10th' number already save the program jump to the next available number.
        /// </summary>
        /// <param name="addIncrement">Default is 0 but you can change it when document is on holder or found in some circustance you need to skip next number</param>
        /// <returns>String and builds document number</returns>
        private string GetNextDocNumberGL(long addIncrement = 0, BankmanagerHelperEntity bankmanagerHelperEntity = null)
        {
            try
            {
                //This case is for when we have to increment on caller function
                bankmanagerHelperEntity.NextJENumber += addIncrement;
                // NextJENumber on the helper is changed in place by addIncrement, then padded to
                // nine digits: 123 gives six zeros and "JE-000000123", or "JE-" + JENumber +
                // "-000000123" when a JENumber prefix is set. A number of ten or more digits makes
                // total negative, and the StringBuilder constructor then throws
                // ArgumentOutOfRangeException. The helper is dereferenced at once, so it must be
                // passed.
                int total = 9 - (bankmanagerHelperEntity.NextJENumber.ToString()).Length;
                StringBuilder sb = new StringBuilder(total);

                for (int i = 0; i < total; i++) { sb.Append('0'); }
                string result = sb.ToString();

                if (!string.IsNullOrEmpty(bankmanagerHelperEntity.JENumber))
                {
                    result = bankmanagerHelperEntity.JENumber + "-" + result;
                }
                return "JE-" + result + Convert.ToString(bankmanagerHelperEntity.NextJENumber);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the tax records for the journal just posted: TranType 0 writes a header for the
        /// receipts and detail rows for each receipt tax line, and TranType 1 does the same for the
        /// payments. Each pass runs only when its tax codes are set up and the list is not empty,
        /// and in that case every row of the list is marked Posted, whether or not it had a tax
        /// object.
        /// </summary>
        public void MakeTaxEntry(BankManagerSetupEntity bmRow, BankmanagerHelperEntity bankmanagerHelperEntity, long jourId, bool isHasReceipts, bool isHasPayments, decimal totalDebit, decimal totalVATDebit, decimal totalCredit, decimal totalVATCredit, decimal TotalDebits, decimal TotalCredits, int department, ObservableCollection<BankManagerSetupEntity> receiptslist, ObservableCollection<BankManagerSetupEntity> paymentslist)
        {
            for (int TranType = 0; TranType <= 1; TranType++)
            {
                long Id;
                int lineNo;
                switch (TranType)
                {
                    case 0:
                        // The non-short-circuit & evaluates both operands; with bools the result
                        // is the same as &&.
                        if ((bankmanagerHelperEntity.TaxCodesReceipts.TaxNotSetup == false) & isHasReceipts)
                        {
                            // The next TaxID is the current maximum plus one, or 1 on an empty
                            // table, so a highest lngTaxID of 41 gives 42.
                            if (this._dBContext.Repository<tblTax>().Table().Count() == 0)
                            {
                                Id = 1;
                            }
                            else
                            {
                                Id = this._dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                                Id += 1;
                            }
                            this._dBContext.ProcedureName = "TaxInsert";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("TaxID", Id);
                            this._dBContext.AddParameters("SystemDate", System.DateTime.Today);
                            this._dBContext.AddParameters("JournalDate", bmRow.Date);
                            this._dBContext.AddParameters("UserName", bankmanagerHelperEntity.PL_oCurrentUser);
                            this._dBContext.AddParameters("InvOrPayID", bankmanagerHelperEntity.GLNumber);
                            this._dBContext.AddParameters("JournalID", jourId);
                            // The helper's Comment1 fills VendCustName, and the GL number fills
                            // both InvOrPayID and DocNumber.
                            this._dBContext.AddParameters("VendCustName", bankmanagerHelperEntity.Comment1);
                            this._dBContext.AddParameters("DocNumber", bankmanagerHelperEntity.GLNumber);
                            this._dBContext.AddParameters("Amount", totalDebit);
                            this._dBContext.AddParameters("VAT", totalVATDebit);
                            this._dBContext.AddParameters("Total", TotalDebits);
                            // Receipts are recorded with the bank-rec payment module and the
                            // Payable type; the payment pass below uses the receipt module and
                            // Receivable.
                            this._dBContext.AddParameters("Module", modTxFunctions.PL_TaxModule.PL_Tx_BankRecPayment);
                            this._dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.Payable);
                            // The currency and foreign fields follow the same home test as
                            // RecordGL: in home currency the foreign amounts are 0 and the
                            // exchange 1; otherwise the totals passed in go into the foreign
                            // fields and the bank rate becomes the exchange.
                            this._dBContext.AddParameters("Currency", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? SystemVariables.PL_HomeCurrencyCode : bankmanagerHelperEntity.SelectedCurrency));
                            this._dBContext.AddParameters("IsForeign", (SystemVariables.PL_MulticurrencyEnabled && string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) != 0));
                            this._dBContext.AddParameters("AmountF", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 0 : totalDebit));
                            this._dBContext.AddParameters("VATF", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 0 : totalVATDebit));
                            this._dBContext.AddParameters("TotalF", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 0 : TotalDebits));
                            this._dBContext.AddParameters("Exchange", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 1 : bankmanagerHelperEntity.BankExchangeValue));
                            // Department 0 is stored as NULL.
                            this._dBContext.AddParameters("Dept", ((department == 0) ? DBNull.Value : (object)department));
                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                            lineNo = 0;
                            foreach (var item in receiptslist)
                            {
                                lineNo += 1;
                                if (item.TaxObject != null)
                                {
                                    clTaxLine taxData;
                                    taxData = (clTaxLine)item.TaxObject;
                                    for (int Idx = 0, loopTo = taxData.Count - 1; Idx <= loopTo; Idx++)
                                    {
                                        this._dBContext.ProcedureName = "TaxDTInsertData";
                                        this._dBContext.CreateParameters();
                                        this._dBContext.AddParameters("TaxID", Id);
                                        // LineNo receives TranType, so every detail row of the
                                        // receipt record has 0 and every one of the payment record
                                        // has 1.
                                        this._dBContext.AddParameters("LineNo", TranType);
                                        this._dBContext.AddParameters("TaxCode", item.TaxCode);
                                        this._dBContext.AddParameters("DefinitionName", taxData.get_DetailLine(Idx).DefinitionName);
                                        this._dBContext.AddParameters("Status", taxData.get_DetailLine(Idx).Status);
                                        this._dBContext.AddParameters("Rate", taxData.get_DetailLine(Idx).Rate);
                                        this._dBContext.AddParameters("Refundable", taxData.get_DetailLine(Idx).Refundable);
                                        this._dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.Payable);
                                        // In home currency SubTax and TaxAmount are the row's
                                        // Amount and Tax; for a foreign bank they are converted at
                                        // the bank rate and rounded to 2 places, e.g. Tax 15 at
                                        // 1.2345 gives 18.5175, stored as 18.52, while the foreign
                                        // fields keep the unconverted values. The row's totals are
                                        // repeated on every detail line of its tax object.
                                        if (SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                                        {
                                            this._dBContext.AddParameters("SubTax", item.Amount);
                                            this._dBContext.AddParameters("TaxAmount", item.Tax);
                                            this._dBContext.AddParameters("TotalOthTax", 0);
                                            this._dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                            this._dBContext.AddParameters("IsForeign", false);
                                            this._dBContext.AddParameters("SubTaxF", 0);
                                            this._dBContext.AddParameters("TaxAmountF", 0);
                                            this._dBContext.AddParameters("TotalOthTaxF", 0);
                                        }
                                        else
                                        {
                                            decimal tempSubTax = item.Amount * bankmanagerHelperEntity.BankExchangeValue;
                                            tempSubTax = Math.Round(tempSubTax, 2);
                                            decimal tempTaxAmount = item.Tax * bankmanagerHelperEntity.BankExchangeValue;
                                            tempTaxAmount = Math.Round(tempTaxAmount, 2);
                                            this._dBContext.AddParameters("SubTax", tempSubTax);
                                            this._dBContext.AddParameters("TaxAmount", tempTaxAmount);
                                            this._dBContext.AddParameters("TotalOthTax", 0);
                                            this._dBContext.AddParameters("Currency", bankmanagerHelperEntity.SelectedCurrency);
                                            this._dBContext.AddParameters("IsForeign", true);
                                            this._dBContext.AddParameters("SubTaxF", item.Amount);
                                            this._dBContext.AddParameters("TaxAmountF", item.Tax);
                                            this._dBContext.AddParameters("TotalOthTaxF", 0);
                                        }
                                        this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                        this._dBContext.Save();
                                    }
                                }
                                // Set on the same entity objects held in the helper's list, so a
                                // later RecordGL call for the group skips them through its Posted
                                // filter.
                                item.Posted = true;
                            }
                        }

                        break;

                    case 1:
                        {
                            if ((bankmanagerHelperEntity.TaxCodesPayments.TaxNotSetup == false) & isHasPayments)
                            {
                                // Same rule as the receipt pass, read again here so it sees the
                                // receipt record just inserted: a highest ID of 42 now gives 43.
                                if (this._dBContext.Repository<tblTax>().Table().Count() == 0)
                                {
                                    Id = 1;
                                }
                                else
                                {
                                    Id = this._dBContext.Repository<tblTax>().Table().Max(t => t.lngTaxID);
                                    Id += 1;
                                }

                                this._dBContext.ProcedureName = "TaxInsert";
                                this._dBContext.CreateParameters();
                                this._dBContext.AddParameters("TaxID", Id);
                                this._dBContext.AddParameters("SystemDate", System.DateTime.Today);
                                this._dBContext.AddParameters("JournalDate", bmRow.Date);
                                this._dBContext.AddParameters("UserName", bankmanagerHelperEntity.PL_oCurrentUser);
                                this._dBContext.AddParameters("InvOrPayID", bankmanagerHelperEntity.GLNumber);
                                this._dBContext.AddParameters("JournalID", jourId);
                                this._dBContext.AddParameters("VendCustName", bankmanagerHelperEntity.Comment1);
                                this._dBContext.AddParameters("DocNumber", bankmanagerHelperEntity.GLNumber);
                                // The payment totals passed in were already negated by RecordGL,
                                // so positive values are stored here.
                                this._dBContext.AddParameters("Amount", totalCredit);
                                this._dBContext.AddParameters("VAT", totalVATCredit);
                                this._dBContext.AddParameters("Total", TotalCredits);
                                this._dBContext.AddParameters("Module", modTxFunctions.PL_TaxModule.PL_Tx_Receipt);
                                this._dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.Receivable);
                                this._dBContext.AddParameters("Currency", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? SystemVariables.PL_HomeCurrencyCode : bankmanagerHelperEntity.SelectedCurrency));
                                this._dBContext.AddParameters("IsForeign", (SystemVariables.PL_MulticurrencyEnabled && string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) != 0));
                                this._dBContext.AddParameters("AmountF", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 0 : totalCredit));
                                this._dBContext.AddParameters("VATF", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 0 : totalVATCredit));
                                this._dBContext.AddParameters("TotalF", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 0 : TotalCredits));
                                this._dBContext.AddParameters("Exchange", ((SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0) ? 1 : bankmanagerHelperEntity.BankExchangeValue));
                                this._dBContext.AddParameters("Dept", ((department == 0) ? DBNull.Value : (object)department));
                                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                this._dBContext.Save();
                                int lineNo2 = 0;
                                foreach (var item in paymentslist)
                                {
                                    lineNo2 += 1;
                                    if (item.TaxObject != null)
                                    {
                                        clTaxLine taxData2;
                                        taxData2 = (clTaxLine)item.TaxObject;
                                        for (int Idx = 0, loopTo1 = taxData2.Count - 1; Idx <= loopTo1; Idx++)
                                        {
                                            this._dBContext.ProcedureName = "TaxDTInsertData";
                                            this._dBContext.CreateParameters();
                                            this._dBContext.AddParameters("TaxID", Id);
                                            this._dBContext.AddParameters("LineNo", TranType);
                                            this._dBContext.AddParameters("TaxCode", item.TaxCode);
                                            this._dBContext.AddParameters("DefinitionName", taxData2.get_DetailLine(Idx).DefinitionName);
                                            this._dBContext.AddParameters("Status", taxData2.get_DetailLine(Idx).Status);
                                            this._dBContext.AddParameters("Rate", taxData2.get_DetailLine(Idx).Rate);
                                            this._dBContext.AddParameters("Refundable", taxData2.get_DetailLine(Idx).Refundable);
                                            this._dBContext.AddParameters("Type", modTxFunctions.PL_TaxType.Receivable);
                                            if (SystemVariables.PL_MulticurrencyEnabled == false || string.Compare(bankmanagerHelperEntity.SelectedCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                                            {
                                                this._dBContext.AddParameters("SubTax", item.Amount * -1);
                                                this._dBContext.AddParameters("TaxAmount", item.Tax * -1);
                                                this._dBContext.AddParameters("TotalOthTax", 0);
                                                this._dBContext.AddParameters("Currency", SystemVariables.PL_HomeCurrencyCode);
                                                this._dBContext.AddParameters("IsForeign", false);
                                                this._dBContext.AddParameters("SubTaxF", 0);
                                                this._dBContext.AddParameters("TaxAmountF", 0);
                                                this._dBContext.AddParameters("TotalOthTaxF", 0);
                                            }
                                            else
                                            {
                                                // Foreign payment values are converted, negated and
                                                // rounded: Amount -80 at 1.25 gives 100.
                                                decimal tempSubTax = item.Amount * bankmanagerHelperEntity.BankExchangeValue * -1;
                                                tempSubTax = Math.Round(tempSubTax, 2);
                                                decimal tempTaxAmount = item.Tax * bankmanagerHelperEntity.BankExchangeValue * -1;
                                                tempTaxAmount = Math.Round(tempTaxAmount, 2);
                                                this._dBContext.AddParameters("SubTax", tempSubTax);
                                                this._dBContext.AddParameters("TaxAmount", tempTaxAmount);
                                                this._dBContext.AddParameters("TotalOthTax", 0);
                                                this._dBContext.AddParameters("Currency", bankmanagerHelperEntity.SelectedCurrency);
                                                this._dBContext.AddParameters("IsForeign", true);
                                                this._dBContext.AddParameters("SubTaxF", item.Amount * -1);
                                                this._dBContext.AddParameters("TaxAmountF", item.Tax * -1);
                                                this._dBContext.AddParameters("TotalOthTaxF", 0);
                                            }
                                            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                                            this._dBContext.Save();
                                        }
                                    }
                                    // Marked Posted for the same reason as in the receipt pass.
                                    item.Posted = true;
                                }
                            }

                            break;
                        }
                }
            }
        }

        public LastIDEntity GetNextDocNumbersBankManager()
        {
            try
            {
                // Reads all next form numbers from GetAllFormNumbers inside a TransactionScope and
                // returns the first row, or null when none comes back.
                using (TransactionScope scope = new TransactionScope())
                {
                    LastIDEntity docType =
                        _dBContext.ExecWithStoreProcedure<LastIDEntity>("GetAllFormNumbers").FirstOrDefault();
                    _dBContext.Save();
                    scope.Complete();
                    return docType;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string UpdateStatementImported(string reference)
        {
            // Marks the statement with this reference as imported; there is no try block and no
            // Save call here, so any failure propagates as raised.
            this._dBContext.ProcedureName = "UpdateStatementImported";
            this._dBContext.CreateParameters();
            this._dBContext.AddParameters("Reference", reference);
            this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
            return "Done";
        }

        public DataTable GetYodleeBankConfigData(string palladiumBankAccount)
        {
            try
            {
                // Reads the configuration rows kept for the given bank account from
                // GetYodleeBankConfigData as a DataTable.
                _dBContext.ProcedureName = "GetYodleeBankConfigData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PalladiumBankAccount", palladiumBankAccount);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string GetCurrencyByGLNumber(string glNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrencyByGLNumber";
                _dBContext.CreateParameters();
                // The account number is extracted from glNumber with GetAccountNumber before the
                // lookup, and a null result is sent as DBNull. Returns null when the procedure
                // yields no row.
                _dBContext.AddParameters("SQGLNumber", NorreLio.Obberen.Common.Settings.mSysFunctions.GetAccountNumber(glNumber) ?? (object)DBNull.Value);
                var gLAccountCurrency = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return gLAccountCurrency;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<BankManagerSetupEntity> GetJEDocIDFromBankManagerBatchDT(string sourceDoc, int lineNo)
        {
            try
            {
                // Journal document IDs of the batch lines for sourceDoc; only sourceDoc is sent to
                // the procedure, and ToList runs it inside the try.
                this._dBContext.ProcedureName = "GetJEDocIDFromBankManagerBatchDT";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("SourceDoc", sourceDoc);
                return this._dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public BankManagerSetupEntity GetJEIdFromjournalEntryDocCB(string jeDocID)
        {
            try
            {
                // Reads the journal header row for a journal document ID; null when none matches.
                this._dBContext.ProcedureName = "GetJEIdFromjournalEntryDocCB";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("JEDocID", jeDocID);
                BankManagerSetupEntity bmData = this._dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
                return bmData;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int RemoveCenterAllocationForBM(long journalId, bool isCurrentYearAdjust)
        {
            try
            {
                // Deletes center-allocation rows for the journal from the current-year table, or
                // from the last-year table when isCurrentYearAdjust is false. Returns 1 whenever
                // no exception occurs; Save is not called here.
                if (isCurrentYearAdjust)
                {
                    this._dBContext.Repository<tblCenterEnt>().Delete(c => c.lngJourID == journalId);
                }
                else
                {
                    this._dBContext.Repository<tblCenterEntLY>().Delete(c => c.lngJourID == journalId);
                }
                return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public decimal GetWithholdingTaxValueOnTaxCode(string withHoldingTaxCode)
        {
            try
            {
                // Withholding value stored for the tax code; 0 when the code is unknown.
                this._dBContext.ProcedureName = "GetWithholdingTaxValueOnTaxCode";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("WithHoldingTaxCode", withHoldingTaxCode);
                return this._dBContext.ExecWithStoreProcedure<decimal>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public BankmanagerHelperEntity GetWithHoldingTaxData(string docID, string docType)
        {
            try
            {
                // Withholding data for a batch and document type, mapped into a helper entity;
                // null when the procedure returns no row.
                this._dBContext.ProcedureName = "GetWithHoldingTaxData";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("BMDocID", docID);
                this._dBContext.AddParameters("DocType", docType);
                return this._dBContext.ExecWithStoreProcedure<BankmanagerHelperEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
