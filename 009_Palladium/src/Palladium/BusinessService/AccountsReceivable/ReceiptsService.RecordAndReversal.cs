/*
 * Records customer receipts and reverses them in the general ledger and customer tables. Each step
 * takes a ReceiptsHelper or BankmanagerHelperEntity and returns it updated, and the next step gets
 * that result. ProcessReversal, ReceiptRecord, BankReceiptRecord and ReceiptRecordPOS run their
 * steps inside a read-uncommitted TransactionScope, so a throw before Complete rolls back the work
 * enlisted in it. ReceiptRecordLayBy opens no scope of its own. The shared _dBContext is used by
 * every step, and ReceiptRecordPOS points it at an offline connection for a while and restores it
 * in a finally block.
 */
using Palladium.Entities;
using Palladium.Model;
using Palladium.Common.Enums;
using Palladium.BusinessService.HelperService;
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Palladium.Model.DBContext;
using System.Collections.ObjectModel;
using System.Transactions;
using Palladium.Entities.Business;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        #region Methods

        /// <summary>
        /// Reverses a recorded payment. It commits a reversing journal for the payment's original
        /// journal, marks the customer transaction rows, runs the reversal procedure and the POS
        /// cash update on SQL Server, and deletes the source document's search entries. It returns
        /// "done" only after the scope is completed; any exception is rethrown, and the scope is
        /// then disposed without Complete.
        /// </summary>
        public string ProcessReversal(ReceiptsHelper receiptsHelper)
        {
            try
            {
                // Read-uncommitted isolation lets the queries below read rows that other open
                // transactions have written but not committed.
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions() { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    // Reads the journal ID of the payment being reversed. If no payment row
                    // matches PayID, FirstOrDefault yields the default value of the column's type.
                    var _lngJourIDU = _dBContext.Repository<tblCustPay>().Table().Where(a => a.lngCustPayID == receiptsHelper.PayID).Select(a => a.lngJourID).FirstOrDefault();
                    // The journal is set up as a customer receipt against the payment's bank
                    // reconciliation type. Its comment embeds the original journal ID, so journal
                    // 512 gives "Commenting J512".
                    GLEntry objGLEntry = new GLEntry(receiptsHelper.DocumentDate, receiptsHelper.CustomerCurrencyCode,
                        receiptsHelper.CustExchangeLocal, false, receiptsHelper.PL_oCurrentUser, _connectionString)
                    {
                        CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales,
                        BankReconTransType = GLEntry.BankReconTransTransactionTypes.Receipts,
                        BankReconType = GLEntry.BankReconTransModuleTypes.Customer,
                        CustVendGenInvID = receiptsHelper.CustNumber,
                        EntryType = GLEntry.JournalEntryType.aecjet_Receipts,
                        PayType = GLEntry.JournalEntryPayType.InvoicePayment,
                        Comment = "Commenting J" + _lngJourIDU,
                        Source = receiptsHelper.SourceDoc
                    };
                    // Fills objGLEntry with the reversal of journal _lngJourIDU before anything is
                    // committed, passing the helper's bank-is-foreign flag.
                    objGLEntry.LoadReversalEntryIntoObject(_lngJourIDU, false, false, null, receiptsHelper.BankIsForiegn, false, false);
                    var objLinkedAccountForSetUp = new LinkedAccountForSetUpGLService(receiptsHelper.DocumentDate, _connectionString);
                    // The reversing journal is committed only when the linked accounts load. When
                    // they don't, the reversal throws and the steps below do not run.
                    if (objLinkedAccountForSetUp.GetAllAccounts())
                    {
                        // Combines the exchange and current-earnings accounts loaded for the
                        // document date with the current-year earnings accounts carried on
                        // receiptsHelper.GLHelper.
                        GLEntryHelperEntity glEntryHelperEntity = new GLEntryHelperEntity()
                        {
                            LinkedAcctTrans_CurrencyExchange = objLinkedAccountForSetUp.CurrencyExchange,
                            LinkedAcctTrans_CurrentEarnings = objLinkedAccountForSetUp.CurrentEarnings,
                            LinkedAcctCY_CurrentEarnings = receiptsHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                            LinkedAcctCY_RetainedEarnings = receiptsHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                        };
                        objGLEntry.uCommit(glEntryHelperEntity);
                    }
                    else
                        throw new InvalidOperationException("Linked accounts could not be loaded for the document date.");
                    // Stays null when CustomerDataList is null or empty; the structured parameter
                    // below then gets a null value instead of rows.
                    ObservableCollection<CustUpdateForReceiptEntity> CustUpdateForReceiptEntityData = null;
                    if (receiptsHelper.CustomerDataList != null && receiptsHelper.CustomerDataList.Count > 0)
                    {
                        CustUpdateForReceiptEntityData = new ObservableCollection<CustUpdateForReceiptEntity>();
                        foreach (var customer in receiptsHelper.CustomerDataList)
                        {
                            CustUpdateForReceiptEntity rCustUpdateForReceiptEntity = new CustUpdateForReceiptEntity();
                            rCustUpdateForReceiptEntity.CustName = customer;
                            // Each row is stamped with the current year's start date from the
                            // system variables, together with the customer name.
                            rCustUpdateForReceiptEntity.CurrentYearBegan = _mSysVariablesEntity.dteCurrentYearBegan;
                            CustUpdateForReceiptEntityData.Add(rCustUpdateForReceiptEntity);
                        }
                    }
                    // Runs UpdateCustTransDTTable with TransType 3 for every bound customer row
                    // and saves after each call. CustomersListBinding must not be null, or the
                    // foreach throws and the scope rolls back.
                    foreach (var cust in receiptsHelper.CustomersListBinding)
                    {
                        _dBContext.ProcedureName = "UpdateCustTransDTTable";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("VendTransID", cust.LngID);
                        _dBContext.AddParameters("TransType", 3);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    // Only the SQL Server provider runs the reversal procedure, the POS update and
                    // the save below. Other providers skip straight to the document delete and
                    // still complete the scope.
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {
                        // Amount, paid-by and bank account are read before OperationsOnReversal
                        // runs, and the POS cash update below uses them.
                        var tblCustPay = _dBContext.Repository<tblCustPay>().Table().Where(x => x.lngCustPayID == receiptsHelper.PayID).Select(a => new { a.decAmount, a.strPaidBy, a.intBankAcct }).FirstOrDefault();
                        SqlParameter sqlCustUpdateForReceiptEntityData = new SqlParameter();
                        sqlCustUpdateForReceiptEntityData.ParameterName = "@CustUpdateForReceiptEntityData";
                        sqlCustUpdateForReceiptEntityData.SqlDbType = System.Data.SqlDbType.Structured;
                        // A row collection is sent only when at least one customer row was built;
                        // otherwise the table-valued parameter carries null.
                        sqlCustUpdateForReceiptEntityData.Value = CustUpdateForReceiptEntityData != null && CustUpdateForReceiptEntityData.Count > 0
                            ? CreateSqlDataRecordsForCustUpdateForReceiptEntityData(CustUpdateForReceiptEntityData) : null;
                        // The type name must match a table type defined on the server, or the
                        // procedure call fails.
                        sqlCustUpdateForReceiptEntityData.TypeName = "CustUpdateForReceiptEntityDataTableType";

                        _dBContext.CreateParameters();
                        // Passes the document date, the original journal ID, the payment ID and
                        // the customer rows to the reversal procedure in one call.
                        _dBContext.ExecuteWithStoreProcedure("OperationsOnReversal @DocDate,@JourID,@PayID,@CustUpdateForReceiptEntityData",
                            new SqlParameter("DocDate", System.Data.SqlDbType.DateTime) { Value = receiptsHelper.DocumentDate },
                            new SqlParameter("JourID", System.Data.SqlDbType.BigInt) { Value = _lngJourIDU },
                            new SqlParameter("PayID", System.Data.SqlDbType.BigInt) { Value = receiptsHelper.PayID },
                            sqlCustUpdateForReceiptEntityData);
                        // For POS payments, the drawer session's cash balance is adjusted using
                        // the original payment's amount, tender name and GL number.
                        if (receiptsHelper.FromPOS == true)
                        {
                            try
                            {
                                _dBContext.ProcedureName = "UpdatePOSCashBalData";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustomerName", receiptsHelper.CustNumber);
                                _dBContext.AddParameters("Amount", tblCustPay.decAmount);
                                _dBContext.AddParameters("SessionID", receiptsHelper.SessionId);
                                _dBContext.AddParameters("DocumentID", receiptsHelper.SourceDoc);
                                _dBContext.AddParameters("PaymentTypeName", tblCustPay.strPaidBy);
                                _dBContext.AddParameters("GLNumber", tblCustPay.intBankAcct);
                                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            }
                            catch (SqlException ex)
                            {
                                throw ex;
                            }
                        }
                        // Saves once after the reversal procedure and any POS update have both
                        // run.
                        _dBContext.Save();
                    }
                    // Runs after the ledger and customer updates and before Complete, so a failure
                    // here also rolls back the reversal.
                    _commonService.DocumentSearchAndDelete(receiptsHelper.SourceDoc, "");
                    transaction.Complete();
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records a receipt in a fixed order: GL journal and header, deposit transaction, detail
        /// rows, discount correction, tax, POS data, then customer totals and last IDs. Errors are
        /// not thrown. They are stored in ExceptionData and the helper is returned, so callers must
        /// check that field.
        /// </summary>
        public ReceiptsHelper ReceiptRecord(ReceiptsHelper receiptsHelper, bool isPOSSync = false)
        {
            try
            {
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    receiptsHelper = ReceiptRecordGL(receiptsHelper);
                    // A deposit of any nonzero amount, negative included, creates its own customer
                    // transaction.
                    if (receiptsHelper.Deposit != 0)
                        receiptsHelper = InsertCustTransAndDT(receiptsHelper);
                    receiptsHelper = BulkInsertForCustTransDT(receiptsHelper);
                    receiptsHelper = UpdateCustTransForWrongDiscount(receiptsHelper);
                    receiptsHelper = InsertInTaxAndBuldInsertInTaxDT(receiptsHelper);
                    receiptsHelper = POSInsertUpdate(receiptsHelper);
                    receiptsHelper = UpdatenOnCustWithTransAndLastID(receiptsHelper, isPOSSync);
                    // Electronic payments are processed last, inside the scope, so a failed
                    // payment throws and the receipt rows written above are rolled back with the
                    // scope. An empty non-null list is still handed to the payment service.
                    if (receiptsHelper.FEFTPaymentList != null)
                    {
                        FEFTPaymentHelperService objFEFTPaymentHelperService = new FEFTPaymentHelperService();
                        var CFEFTPayment = objFEFTPaymentHelperService.ProcessFEFTTransaction(receiptsHelper.FEFTPaymentList);
                        if (!CFEFTPayment)
                        {
                            // The message names the payment method and appends the service's
                            // exception details on a new line.
                            throw new InvalidOperationException(objFEFTPaymentHelperService.PaymentMethod + " Payment Transaction Failed." + Environment.NewLine + "Details: " + objFEFTPaymentHelperService.ExceptionDetails);
                        }
                    }
                    transaction.Complete();
                }
                return receiptsHelper;
            }
            catch (Exception ex)
            {
                // The returned helper holds whatever the steps before the failure wrote into it,
                // together with the exception.
                receiptsHelper.ExceptionData = ex;
                return receiptsHelper;
            }
        }

        /// <summary>
        /// Same pipeline for bank-manager receipts, reading the deposit from BankManagerEntity. It
        /// has no POS step and no electronic payment step, and errors are returned in
        /// ExceptionData.
        /// </summary>
        public BankmanagerHelperEntity BankReceiptRecord(BankmanagerHelperEntity receiptsHelper, bool isPOSSync = false)
        {
            try
            {
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    receiptsHelper = BankReceiptRecordGL(receiptsHelper);

                    if (receiptsHelper.BankManagerEntity.Deposit != 0)
                        receiptsHelper = InsertBankCustTransAndDT(receiptsHelper);
                    receiptsHelper = BulkInsertForBankCustTransDT(receiptsHelper);
                    receiptsHelper = UpdateBankCustTransForWrongDiscount(receiptsHelper);
                    receiptsHelper = InsertInBankTaxAndBuldInsertInTaxDT(receiptsHelper);
                    receiptsHelper = UpdatenOnCustWithBankTransAndLastID(receiptsHelper, isPOSSync);
                    transaction.Complete();
                }
                return receiptsHelper;
            }
            catch (Exception ex)
            {
                receiptsHelper.ExceptionData = ex;
                return receiptsHelper;
            }
        }

        /// <summary>
        /// Same steps as ReceiptRecord without electronic payments, but exceptions propagate to the
        /// caller. After the main scope completes, POS receipts with an offline connection string
        /// are also written to that offline database.
        /// </summary>
        public ReceiptsHelper ReceiptRecordPOS(ReceiptsHelper receiptsHelper, bool isPOSSync = false)
        {
            try
            {
                using (var transaction = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted }))
                {
                    receiptsHelper = ReceiptRecordGL(receiptsHelper);
                    if (receiptsHelper.Deposit != 0)
                        receiptsHelper = InsertCustTransAndDT(receiptsHelper);
                    receiptsHelper = BulkInsertForCustTransDT(receiptsHelper);
                    receiptsHelper = UpdateCustTransForWrongDiscount(receiptsHelper);
                    receiptsHelper = InsertInTaxAndBuldInsertInTaxDT(receiptsHelper);
                    receiptsHelper = POSInsertUpdate(receiptsHelper);
                    receiptsHelper = UpdatenOnCustWithTransAndLastID(receiptsHelper, isPOSSync);
                    transaction.Complete();
                }
                // This block runs after the scope is disposed, so the offline writes are outside
                // the main transaction; an error here reaches the caller after the main scope has
                // already completed.
                if (receiptsHelper.FromPOS && !string.IsNullOrEmpty(receiptsHelper.KeepOfflineConnectionString))
                {
                    // Kept so the finally block can point _dBContext back at the main database.
                    string OldConStr = _dBContext.ConnectionString;
                    try
                    {
                    _dBContext = new DbContext(receiptsHelper.KeepOfflineConnectionString);
                    var oldCustPayId = receiptsHelper.CustPayID;
                    // The offline database gets its own next payment ID, its maximum plus one. A
                    // maximum of 41 gives 42, and an empty table gives 1. The main ID is put back
                    // after the header entry, so the caller still sees the main database's ID.
                    receiptsHelper.CustPayID = (_dBContext.Repository<tblCustPay>().Table() != null ? _dBContext.Repository<tblCustPay>().Table().Max(a => (long?)a.lngCustPayID) ?? 0 : 0) + 1;
                    MakeReceiptHeaderEntry(receiptsHelper);
                    receiptsHelper.CustPayID = oldCustPayId;
                    // A fresh context on the same offline connection is used for the POS procedure
                    // call.
                    _dBContext = new DbContext(receiptsHelper.KeepOfflineConnectionString);
                    _dBContext.CreateParameters();
                    // Foreign tenders send exchange rate, foreign total and currency; local
                    // tenders send SQL nulls for those three. POSDrawerSessionID must parse as a
                    // Guid, or the Guid constructor throws before the call.
                    _dBContext.ExecuteWithStoreProcedure("POSInsertUpdate @Total,@POSDrawerSessionID,@PaidBy,@GLNumber,@InvDocID,@CustName,@IsForeign,@Exchange,@TotalF,@Currency",
                        new SqlParameter("Total", System.Data.SqlDbType.Decimal) { Value = receiptsHelper.Total },
                        new SqlParameter("POSDrawerSessionID", System.Data.SqlDbType.UniqueIdentifier) { Value = new Guid(receiptsHelper.POSDrawerSessionID) },
                        new SqlParameter("PaidBy", System.Data.SqlDbType.NVarChar, 20) { Value = receiptsHelper.SelectedTenderType },
                        new SqlParameter("GLNumber", System.Data.SqlDbType.NVarChar, 30) { Value = receiptsHelper.Account },
                        new SqlParameter("InvDocID", System.Data.SqlDbType.NVarChar, 50) { Value = receiptsHelper.SourceDoc },
                        new SqlParameter("CustName", System.Data.SqlDbType.NVarChar, 50) { Value = receiptsHelper.CustomerNamePOS },
                        new SqlParameter("IsForeign", System.Data.SqlDbType.Bit) { Value = receiptsHelper.IsForeignTenderType },
                        new SqlParameter("Exchange", System.Data.SqlDbType.Decimal) { Value = receiptsHelper.IsForeignTenderType ? receiptsHelper.SelectedTenderExchangeValue : System.Data.SqlTypes.SqlDecimal.Null },
                        new SqlParameter("TotalF", System.Data.SqlDbType.Money) { Value = receiptsHelper.IsForeignTenderType ? receiptsHelper.SelectedTenderTotalF : System.Data.SqlTypes.SqlMoney.Null },
                        new SqlParameter("Currency", System.Data.SqlDbType.NVarChar, 10) { Value = receiptsHelper.IsForeignTenderType ? receiptsHelper.SelectedTenderCurrency : System.Data.SqlTypes.SqlString.Null });
                    }
                    finally
                    {
                        // Runs whether or not the offline writes succeed, so later calls on this
                        // service use the main database again.
                        _dBContext = new DbContext(OldConStr);
                    }
                }

            }

            catch (Exception ex)
            {
                throw ex;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Sets up the GL journal, then applies sales-order processing, then writes the receipt
        /// header, each step getting the previous one's result. The sales and tender entities
        /// default to null for plain receipts.
        /// </summary>
        private ReceiptsHelper ReceiptRecordGL(ReceiptsHelper receiptsHelper, SalesHelperEntity salesHelperEntity = null, TenderTypesEntity tenderTypesEntity = null)
        {
            receiptsHelper = SetupGLJournalEntry(receiptsHelper, tenderTypesEntity);
            receiptsHelper = AllowReceiptProcessingtoSalesOrders(receiptsHelper, salesHelperEntity);
            receiptsHelper = MakeReceiptHeaderEntry(receiptsHelper, salesHelperEntity, tenderTypesEntity);
            return receiptsHelper;
        }
        /// <summary>
        /// Bank counterpart of ReceiptRecordGL, with the same three steps in the same order.
        /// </summary>
        private BankmanagerHelperEntity BankReceiptRecordGL(BankmanagerHelperEntity receiptsHelper, SalesHelperEntity salesHelperEntity = null, TenderTypesEntity tenderTypesEntity = null)
        {
            receiptsHelper = SetupBankGLJournalEntry(receiptsHelper, tenderTypesEntity);
            receiptsHelper = AllowBankReceiptProcessingtoSalesOrders(receiptsHelper, salesHelperEntity);
            receiptsHelper = MakeBankReceiptHeaderEntry(receiptsHelper, salesHelperEntity, tenderTypesEntity);
            return receiptsHelper;
        }

        /// <summary>
        /// Lay-by receipts run the same steps but open no TransactionScope of their own, so
        /// atomicity depends on any ambient transaction of the caller. The tender entity is passed
        /// to the GL, detail and POS steps. Only a positive deposit creates a deposit transaction,
        /// unlike the nonzero test in the other paths.
        /// </summary>
        public ReceiptsHelper ReceiptRecordLayBy(ReceiptsHelper receiptsHelper, SalesHelperEntity salesHelperEntity = null, bool isPOSSync = false)
        {
            try
            {
                receiptsHelper = ReceiptRecordGL(receiptsHelper, salesHelperEntity, receiptsHelper._tenderTypesEntity);
                if (receiptsHelper.Deposit > 0)
                    receiptsHelper = InsertCustTransAndDT(receiptsHelper);
                receiptsHelper = BulkInsertForCustTransDT(receiptsHelper, receiptsHelper._tenderTypesEntity);
                receiptsHelper = UpdateCustTransForWrongDiscount(receiptsHelper);
                receiptsHelper = InsertInTaxAndBuldInsertInTaxDT(receiptsHelper);
                receiptsHelper = POSInsertUpdate(receiptsHelper, receiptsHelper._tenderTypesEntity);
                receiptsHelper = UpdatenOnCustWithTransAndLastID(receiptsHelper, isPOSSync);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return receiptsHelper;
        }

        /// <summary>
        /// Documents starting with CR, SO or LB are looked up in the order table and all others in
        /// the invoice table. "SO1001" reads tblOrderDoc and "IN200" reads tblInvoiceDoc. A null
        /// number throws on StartsWith, and an unmatched number yields the default value.
        /// </summary>
        public int? GetSalesInvoiceDepartment(string strDocNumber)
        {
            if (strDocNumber.StartsWith("CR") || strDocNumber.StartsWith("SO") || strDocNumber.StartsWith("LB"))
                return _dBContext.Repository<tblOrderDoc>().Table().Where(x => x.strOrdDocID == strDocNumber).Select(x => x.intDept).FirstOrDefault();
            else
                return _dBContext.Repository<tblInvoiceDoc>().Table().Where(x => x.strInvDocID == strDocNumber).Select(x => x.intDept).FirstOrDefault();
        }

        /// <summary>
        /// Matches the argument against strCustName, so the caller passes the customer name here.
        /// </summary>
        public int? GetCustomerDepartment(string strCustomerNumber)
        {
            return _dBContext.Repository<tblCustomer>().Table().Where(x => x.strCustName == strCustomerNumber).Select(x => x.intDept).FirstOrDefault();
        }
        /// <summary>
        /// Maps a two-letter document prefix to its department warning. Any other value, including
        /// an empty or null string, falls to the customer department message.
        /// </summary>
        public string GetWarningMessageForReceipts(string strDocStartsWith)
        {
            string warningMessageForCust = string.Empty;
            switch (strDocStartsWith)
            {
                case "IN":
                    warningMessageForCust = strInvoiceDepartment;
                    break;
                case "CR":
                    warningMessageForCust = strCreditRequestDepartment;
                    break;
                case "CN":
                    warningMessageForCust = strCreditNoteDepartment;
                    break;
                case "SO":
                    warningMessageForCust = strSalesOrderDepartment;
                    break;
                case "LB":
                    warningMessageForCust = strLayByDepartment;
                    break;
                default:
                    warningMessageForCust = strCustomerDepartment;
                    break;
            }
            return warningMessageForCust;
        }

        #endregion
    }
}
