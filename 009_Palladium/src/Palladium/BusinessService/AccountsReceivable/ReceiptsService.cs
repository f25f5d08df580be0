/*
 * Reads and writes accounts-receivable receipt data and posts bank transfers to the general
 * ledger. Most lookups go through the shared _dBContext, either as LINQ queries over repository
 * tables or by naming a stored procedure, adding parameters and executing it. BankTransfer builds
 * a two-line GLEntry journal inside a TransactionScope and commits it through uCommit. Three
 * private iterators turn entity lists into SqlDataRecord rows whose column order and types are
 * fixed here. The connection-string constructor must be used for any database method, because only
 * it assigns _dBContext here.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger.Processing;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Data;
using System.Transactions;
using Microsoft.SqlServer.Server;
using System.Collections.Generic;
using System.Linq;
using IsolationLevel = System.Transactions.IsolationLevel;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common.Shared;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class ReceiptsService : BaseService
    {
        #region GlobalVariables
        /// <summary>
        /// Department labels, kept as public settable properties with defaults so callers can
        /// replace them; they read like values for the {1} slot of strWarningMessage.
        /// </summary>
        public string strInvoiceDepartment { get; set; } = "Sales Invoice's";
        public string strCreditRequestDepartment { get; set; } = "Credit Request's";
        public string strCreditNoteDepartment { get; set; } = "Credit Note's";
        public string strSalesOrderDepartment { get; set; } = "Sales Order's";
        public string strLayByDepartment { get; set; } = "Lay-By's";
        public string strCustomerDepartment { get; set; } = "Customer's Default";

        /// <summary>
        /// Document-number prefixes accepted for receipts: IN, CR, CN, SO and LB, five entries in
        /// all.
        /// </summary>
        private readonly List<string> lstAllowedDocNumnersForReceipts = new List<string>() { "IN", "CR", "CN", "SO", "LB" };
        /// <summary>
        /// Composite format string with three slots: {0} the bank account, {1} the document-source
        /// label and {2} the department being overridden; string.Format needs all three arguments
        /// supplied.
        /// </summary>
        private readonly string strWarningMessage = "The Department has been changed on the Bank Account {0}, which will now override the {1} Department {2} for the Journal Entries. Would you like to continue?";

        /// <summary>
        /// Company settings, loaded once in the constructor through CommonService and read-only
        /// afterwards.
        /// </summary>
        private readonly MSysVariablesEntity _mSysVariablesEntity;
        private readonly CommonService _commonService;
        #endregion

        #region Private Fields
        /// <summary>
        /// Stays empty when the parameterless constructor is used.
        /// </summary>
        private readonly string _connectionString = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// Builds CommonService with an empty connection string and never assigns _dBContext, so
        /// any method here that uses _dBContext relies entirely on what BaseService set up.
        /// </summary>
        public ReceiptsService() : base(false)
        {
            _commonService = new CommonService("", false);
            // _mSysVariablesEntity is still null when it is passed in, because this statement is
            // what first assigns it; the result comes entirely from GetCompanySetttings.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        /// <summary>
        /// Main constructor: the same connection string feeds both CommonService and, when
        /// non-empty, a new DbContext.
        /// </summary>
        public ReceiptsService(string connectionString) : base(false)
        {
            _connectionString = connectionString;
            _commonService = new CommonService(_connectionString, false);
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
            // With a null or empty string _dBContext is left as BaseService set it, rather than
            // being given a DbContext with no connection.
            if (!string.IsNullOrEmpty(_connectionString))
            {
                _dBContext = new DbContext(_connectionString);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Lazily yields one SqlDataRecord per customer transaction, with 24 columns whose ordinals
        /// 0 to 23 must stay in step with the SqlMetaData list below.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionData(IEnumerable<CustTransEntity> customerTransactionTableEntities)
        {
            // A single record instance is reused for every row, so each yielded row is overwritten
            // on the next MoveNext; a consumer must read or send each row before advancing and
            // must not keep references to earlier rows.
            SqlDataRecord fileRow = new SqlDataRecord(
                   new SqlMetaData("CustTrID", System.Data.SqlDbType.BigInt),
                   new SqlMetaData("CustName", System.Data.SqlDbType.NVarChar, 50),
                   new SqlMetaData("SystemDate", System.Data.SqlDbType.DateTime),
                   new SqlMetaData("JournalDate", System.Data.SqlDbType.DateTime),
                   new SqlMetaData("UserName", System.Data.SqlDbType.NVarChar, 20),
                   new SqlMetaData("InvDocID", System.Data.SqlDbType.NVarChar, 50),
                   new SqlMetaData("InvDepNumber", System.Data.SqlDbType.NVarChar, 50),
                   new SqlMetaData("SoNumber", System.Data.SqlDbType.NVarChar, 50),
                   new SqlMetaData("TransType", System.Data.SqlDbType.TinyInt),
                   new SqlMetaData("InvAmount", System.Data.SqlDbType.Money),
                   new SqlMetaData("InvAmountF", System.Data.SqlDbType.Money),
                   new SqlMetaData("Currency", System.Data.SqlDbType.NVarChar, 3),
                   new SqlMetaData("IsForeign", System.Data.SqlDbType.Bit),
                   new SqlMetaData("Exchange", System.Data.SqlDbType.Money),
                   new SqlMetaData("IsDocReRated", System.Data.SqlDbType.Bit),
                   new SqlMetaData("ReRated", System.Data.SqlDbType.DateTime),
                   new SqlMetaData("ReRateCumltveValue", System.Data.SqlDbType.Decimal, 18, 4),
                   new SqlMetaData("bitSettled", System.Data.SqlDbType.Bit),
                   new SqlMetaData("DiscAvail", System.Data.SqlDbType.Money),
                   new SqlMetaData("DiscAvailF", System.Data.SqlDbType.Money),
                   new SqlMetaData("DiscExpires", System.Data.SqlDbType.DateTime),
                   new SqlMetaData("DueDate", System.Data.SqlDbType.DateTime),
                    new SqlMetaData("JEDocID", System.Data.SqlDbType.NVarChar, 50),
                   new SqlMetaData("OrdDocID", System.Data.SqlDbType.NVarChar, 50));

            // ToList runs the source sequence once, when enumeration of this iterator begins, not
            // when the method is called.
            var vendorTransactionDE = customerTransactionTableEntities.ToList();
            foreach (var customerTransactionTableEntity in vendorTransactionDE)
            {
                fileRow.SetSqlInt64(0, customerTransactionTableEntity.CustTrID);
                // Column 1 is declared NVarChar(50) and takes its value from CustID.
                fileRow.SetSqlString(1, customerTransactionTableEntity.CustID);
                fileRow.SetSqlDateTime(2, customerTransactionTableEntity.SystemDate);
                fileRow.SetSqlDateTime(3, customerTransactionTableEntity.JournalDate);
                fileRow.SetSqlString(4, customerTransactionTableEntity.UserName);
                // A null InvDocID is written as DBNull explicitly; the other string columns are
                // set directly.
                if (customerTransactionTableEntity.InvDocID != null)
                    fileRow.SetSqlString(5, customerTransactionTableEntity.InvDocID);
                else
                    fileRow.SetDBNull(5);
                fileRow.SetSqlString(6, customerTransactionTableEntity.InvDepNumber);
                fileRow.SetSqlString(7, customerTransactionTableEntity.SoNumber);
                fileRow.SetSqlByte(8, customerTransactionTableEntity.TransType);
                fileRow.SetSqlMoney(9, customerTransactionTableEntity.InvAmount);
                fileRow.SetSqlMoney(10, customerTransactionTableEntity.InvAmountF);
                fileRow.SetSqlString(11, customerTransactionTableEntity.Currency);
                fileRow.SetSqlBoolean(12, customerTransactionTableEntity.IsForeign);
                fileRow.SetSqlMoney(13, customerTransactionTableEntity.Exchange);
                fileRow.SetSqlBoolean(14, customerTransactionTableEntity.DocReRated);
                // A missing re-rate date becomes SqlDateTime.Null, so rows that were never
                // re-rated carry NULL in ReRated.
                fileRow.SetSqlDateTime(15, customerTransactionTableEntity.ReRated ?? System.Data.SqlTypes.SqlDateTime.Null);
                // Column 16 is the only Decimal(18,4) column; the other amount columns are Money.
                fileRow.SetSqlDecimal(16, customerTransactionTableEntity.ReRateCumltveValue);
                fileRow.SetSqlBoolean(17, customerTransactionTableEntity.Settled);
                fileRow.SetSqlMoney(18, customerTransactionTableEntity.DiscAvail);
                fileRow.SetSqlMoney(19, customerTransactionTableEntity.DiscAvailF);
                fileRow.SetSqlDateTime(20, customerTransactionTableEntity.DiscExpires);
                fileRow.SetSqlDateTime(21, customerTransactionTableEntity.DueDate);
                fileRow.SetSqlString(22, customerTransactionTableEntity.JEDocID);
                fileRow.SetSqlString(23, customerTransactionTableEntity.OrdDocID);
                yield return fileRow;
            }
        }

        /// <summary>
        /// Same single-record streaming pattern as the transaction iterator above, for 12 detail
        /// columns.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionDTData(IEnumerable<CustTransDTEntity> customerTransactionDTTableEntities)
        {
            // Row IDs are generated here, not taken from the entity: three input items get IDs 1,
            // 2 and 3 in input order.
            var count = 1;
            SqlDataRecord fileRow = new SqlDataRecord(
                   new SqlMetaData("ID", System.Data.SqlDbType.BigInt),
                   new SqlMetaData("JournalDate", System.Data.SqlDbType.SmallDateTime),
                   new SqlMetaData("CustTrID", System.Data.SqlDbType.BigInt),
                   new SqlMetaData("CustPayID", System.Data.SqlDbType.BigInt),
                   new SqlMetaData("Amount", System.Data.SqlDbType.Money),
                   new SqlMetaData("TransType", System.Data.SqlDbType.TinyInt),
                   new SqlMetaData("AmtOwingAtTime", System.Data.SqlDbType.Money),
                   new SqlMetaData("IsReversed", System.Data.SqlDbType.Bit),
                   new SqlMetaData("IntDate", System.Data.SqlDbType.SmallDateTime),
                   new SqlMetaData("AmountF", System.Data.SqlDbType.Money),
                   new SqlMetaData("AmtOwingAtTimeF", System.Data.SqlDbType.Money),
                   new SqlMetaData("IsForeign", System.Data.SqlDbType.Bit));
            var vendorTransactionDTDE = customerTransactionDTTableEntities.ToList();
            foreach (var customerTransactionDTTableEntity in vendorTransactionDTDE)
            {
                fileRow.SetSqlInt64(0, count);
                fileRow.SetSqlDateTime(1, customerTransactionDTTableEntity.JournalDate);
                // Nullable links to the transaction and the payment are written as DBNull when
                // absent, so a detail row may reference either one or neither.
                if (customerTransactionDTTableEntity.CustTrID.HasValue)
                    fileRow.SetSqlInt64(2, customerTransactionDTTableEntity.CustTrID.GetValueOrDefault());
                else
                    fileRow.SetDBNull(2);
                if (customerTransactionDTTableEntity.CustPayID.HasValue)
                    fileRow.SetSqlInt64(3, customerTransactionDTTableEntity.CustPayID.GetValueOrDefault());
                else
                    fileRow.SetDBNull(3);
                fileRow.SetSqlMoney(4, customerTransactionDTTableEntity.Amount);
                fileRow.SetSqlByte(5, customerTransactionDTTableEntity.TransType);
                fileRow.SetSqlMoney(6, customerTransactionDTTableEntity.AmtOwingAtTime);
                fileRow.SetSqlBoolean(7, customerTransactionDTTableEntity.Reversed);
                // IntDate is written only when it has a value, as NULL otherwise; it goes into a
                // SmallDateTime column like JournalDate.
                if (customerTransactionDTTableEntity.IntDate.HasValue)
                    fileRow.SetSqlDateTime(8, Convert.ToDateTime(customerTransactionDTTableEntity.IntDate));
                else
                    fileRow.SetDBNull(8);
                fileRow.SetSqlMoney(9, customerTransactionDTTableEntity.AmountF);
                fileRow.SetSqlMoney(10, customerTransactionDTTableEntity.AmtOwingAtTimeF);
                fileRow.SetSqlBoolean(11, customerTransactionDTTableEntity.IsForeign);
                // The counter is bumped before the yield so the next row gets the next ID even
                // though the record object is shared.
                count++;
                yield return fileRow;
            }
        }
        /// <summary>
        /// Yields two-column rows pairing a customer name with the start date of its current year,
        /// again reusing one record for every row.
        /// </summary>
        private IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustUpdateForReceiptEntityData(IEnumerable<CustUpdateForReceiptEntity> CustUpdateForReceiptEntityData)
        {
            SqlDataRecord fileRow = new SqlDataRecord(
                   new SqlMetaData("CustName", System.Data.SqlDbType.NVarChar, 50),
                   new SqlMetaData("CurrentYrStarts", System.Data.SqlDbType.DateTime));

            var vendorTransactionDE = CustUpdateForReceiptEntityData.ToList();
            foreach (var CustUpdateForReceiptData in vendorTransactionDE)
            {
                fileRow.SetSqlString(0, CustUpdateForReceiptData.CustName);
                fileRow.SetSqlDateTime(1, CustUpdateForReceiptData.CurrentYearBegan);

                yield return fileRow;
            }
        }
        /// <summary>
        /// Returns the first row from GetCurrencyDataFromCustomer for the given customer name, or
        /// null when the procedure returns no rows.
        /// </summary>
        public CustomerEntity GetCurrencyDataFromCustomer(string CustName)
        {
            try
            {
                // The procedure name and parameters live on the shared _dBContext, so the name is
                // set and CreateParameters is called before any AddParameters; calls on one
                // service instance must not overlap.
                _dBContext.ProcedureName = "GetCurrencyDataFromCustomer";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustName", CustName);



                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs GetAccountDetails with no parameter array and materializes every returned string
        /// into a list.
        /// </summary>
        public IEnumerable<string> GetAccountDetails()
        {
            try
            {
                _dBContext.ProcedureName = "GetAccountDetails";
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Posts a transfer between two bank accounts as a two-line journal and returns the same
        /// helper with lngJournalID filled in.
        /// </summary>
        public BankTransferHelperEntity BankTransfer(BankTransferHelperEntity bankTransferHelper)
        {
            try
            {
                // Everything up to scope.Complete runs in one ambient transaction; if AddEntry or
                // uCommit throws, the scope is disposed without Complete and enlisted work is
                // rolled back.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = IsolationLevel.ReadUncommitted }))
                {
                    // The journal is created in home currency; CurrencyCode and ExchangeRate are
                    // switched to the destination side only just before commit.
                    var glService = new GLEntry(bankTransferHelper.DtpDate, SystemVariables.PL_HomeCurrencyCode, 1, false, bankTransferHelper.UserName);
                    glService.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    glService.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    glService.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                    glService.CustVendGenInvID = "0";
                    glService.EntryType = GLEntry.JournalEntryType.aecjet_General;
                    glService.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    glService.Comment = string.IsNullOrWhiteSpace(bankTransferHelper.Comment) ? null : bankTransferHelper.Comment;
                    glService.Source = "Bank Transfer";

                    // Home-currency value of the transfer, worked out from the source leg and
                    // reused unchanged for the destination leg so both legs balance in home
                    // currency.
                    decimal toAccHomeAmount = default(decimal);
                    //enter transaction to FROM account [ CREDIT ]
                    if (string.Compare(bankTransferHelper.FromCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                    {
                        // Home-currency source: the amount is posted as-is with a foreign amount
                        // of 0, the foreign flag false and no currency, and the home amount equals
                        // the entered amount.
                        glService.AddEntry(
                            mSysFunctions.GetAccountNumber(bankTransferHelper.FromAccountNum),
                            bankTransferHelper.Amount, true, bankTransferHelper.Comment,
                            mSysFunctions.GetDepartmentNumber(bankTransferHelper.FromAccountNum), 0, "", false, "", 0,
                            false, false, false, "");
                        toAccHomeAmount = bankTransferHelper.Amount;
                    }
                    else
                    {
                        // Foreign source: the home amount is Amount times FromAccountExchange and
                        // the foreign amount is the entered Amount, e.g. 100 at a rate of 15 posts
                        // 1500 home with 100 foreign.
                        glService.AddEntry(
                            mSysFunctions.GetAccountNumber(bankTransferHelper.FromAccountNum),
                            bankTransferHelper.Amount * bankTransferHelper.FromAccountExchange, true,
                            bankTransferHelper.Comment,
                            mSysFunctions.GetDepartmentNumber(bankTransferHelper.FromAccountNum), bankTransferHelper.Amount, "", true, bankTransferHelper.FromCurrency,
                            bankTransferHelper.FromAccountExchange, false, false, false, "");
                        toAccHomeAmount = bankTransferHelper.Amount * bankTransferHelper.FromAccountExchange;
                    }
                    //enter transaction to TO account [DEBIT]
                    if (string.Compare(bankTransferHelper.ToCurrency, SystemVariables.PL_HomeCurrencyCode) == 0)
                    {
                        // Home-currency destination: debited with the same home amount worked out
                        // for the source, so a transfer of 1500 home shows 1500 on both lines.
                        glService.AddEntry(
                            mSysFunctions.GetAccountNumber(bankTransferHelper.ToAccountNum),
                            toAccHomeAmount, false, bankTransferHelper.Comment,
                            mSysFunctions.GetDepartmentNumber(bankTransferHelper.ToAccountNum), 0, "", false, "", 0,
                            false, false, false, "");
                    }
                    else
                    {
                        // Foreign destination: the foreign amount is the home amount divided by
                        // ToAccountExchange, e.g. 1500 / 20 gives 75; a zero rate throws
                        // DivideByZeroException before anything is committed.
                        glService.AddEntry(
                            mSysFunctions.GetAccountNumber(bankTransferHelper.ToAccountNum),
                            toAccHomeAmount, false, bankTransferHelper.Comment,
                            mSysFunctions.GetDepartmentNumber(bankTransferHelper.ToAccountNum), toAccHomeAmount / bankTransferHelper.ToAccountExchange, "", true,
                            bankTransferHelper.ToCurrency, bankTransferHelper.ToAccountExchange, false, false, false, "");
                    }
                    // These are set after both entries are added, so the journal header carries
                    // the destination currency and rate rather than the source's.
                    glService.CurrencyCode = bankTransferHelper.ToCurrency;
                    glService.ExchangeRate = bankTransferHelper.ToAccountExchange;

                    //Now commit the transaction
                    glService.uCommit(bankTransferHelper.glHelper, true, false, 0, false, 0);
                    // The journal number produced by uCommit is copied back for the caller before
                    // the scope is completed.
                    bankTransferHelper.lngJournalID = glService.RETURNTransJournalNumber;

                    scope.Complete();
                    return bankTransferHelper;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the highest lngRCNumber in tblLastID, which is the current value and not the
        /// next one, or 0 when the table is empty.
        /// </summary>
        public long GetRCNumber()
        {
            try
            {
                long lngRCNumber;
                // The count is checked first because Max over an empty sequence of a non-nullable
                // type throws; this costs two queries against the table.
                if (_dBContext.Repository<tblLastID>().Table().Count() > 0)
                {
                    lngRCNumber = _dBContext.Repository<tblLastID>().Table().Max(x => x.lngRCNumber);
                }
                else
                {
                    lngRCNumber = 0;
                }
                return lngRCNumber;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Projects the receipt-related company options from tblCoOpt; with no ordering the row
        /// taken is whichever comes first, and the result is null if the table is empty.
        /// </summary>
        public CoOptEntity GetCoOptEntity()
        {
            try
            {
                return _dBContext.Repository<tblCoOpt>().Table().Select(CoOptEntity => new CoOptEntity
                {
                    WithholdingTaxAR = CoOptEntity.bitWithholdingTaxAR,
                    PL_IsCustAttchEmailPassword = CoOptEntity.bitIsCustAttchEmailPassword,
                    ARReceiptsOnSalesOrder = CoOptEntity.bitARReceiptsOnSalesOrder,
                    BlockOrigReceiptReprint = CoOptEntity.bitBlockOrigReceiptReprint
                }).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists tax codes whose allowed-journals value is one of the two enum members tested,
        /// sorted by code and materialized before returning.
        /// </summary>
        public IEnumerable<string> GetTaxCodes()
        {
            try
            {
                return _dBContext.Repository<tblTaxCode>().Table().Where(x => x.intAllowedJournals == (int)tblTaxCodeEnums.intAllowedJournals.OnlyInFromPurchases ||
                                                                                x.intAllowedJournals == (int)tblTaxCodeEnums.intAllowedJournals.OnlyInFromJournals).OrderBy(x => x.strTaxCode).Select(x => x.strTaxCode).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// CreateParameters is still called, with nothing added, so an empty parameter array is
        /// passed rather than one left over from a previous call.
        /// </summary>
        public IEnumerable<ReceiptsCustomerEntity> GetTaxCodes_WPF()
        {
            try
            {
                _dBContext.ProcedureName = "GetTaxCodes_WPF";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ReceiptsCustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Looks up an account's currency by GL number, which is a string here; the result is null
        /// when no account matches.
        /// </summary>
        public string GetCurrency(string GLNumber)
        {
            try
            {
                return _dBContext.Repository<tblAccount>().Table().Where(a => a.intGLNumber == GLNumber).Select(a => a.strCurrency).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Passes nine filters to GetReceiptsDetails; the parameter names must match the
        /// procedure's, and values are sent exactly as they sit on the entity.
        /// </summary>
        public IEnumerable<ReceiptsCustomerEntity> GetReceiptsetails(ReceiptsDetailsEntity receiptsDetailsEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetReceiptsDetails";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("CustName", receiptsDetailsEntity.CustName);
                _dBContext.AddParameters("Individual", receiptsDetailsEntity.Individual);
                _dBContext.AddParameters("Consolidated", receiptsDetailsEntity.Consolidated);
                _dBContext.AddParameters("NAConsolidated", receiptsDetailsEntity.NAConsolidated);
                _dBContext.AddParameters("IsHP", receiptsDetailsEntity.IsHP);
                _dBContext.AddParameters("IsAllowReceiptOnSalesOrder", receiptsDetailsEntity.IsAllowReceiptOnSalesOrder);
                _dBContext.AddParameters("DocDate", receiptsDetailsEntity.DocDate);
                _dBContext.AddParameters("DocSearch", receiptsDetailsEntity.DocSearch);
                _dBContext.AddParameters("PL_NameCust", receiptsDetailsEntity.PL_NameCust);

                return _dBContext.ExecWithStoreProcedure<ReceiptsCustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Builds the account list for the receipts picker: non-linked, non-inventory, active
        /// accounts within two group codes, three account types and a fixed set of classes.
        /// </summary>
        public IEnumerable<AccountEntity> GetAccountListForReceiptsPicker()
        {
            try
            {
                // The projection is returned without ToList, so the query runs only when the
                // caller enumerates it; errors at that point are not caught here, and _dBContext
                // must still be alive then.
                return _dBContext.Repository<tblAccount>().Table().Where(x => x.bitLinkAP == false && x.bitLinkAR == false && x.bitLinkDeposit == false && x.bitLinkPrePay == false && x.bitInventory == false && x.bitInactive == false
                                                                                && (x.intGroupCode == (int)tblAccountEnums.intGroupCode.EquitiesAndCurrentLiabilities
                                                                                || x.intGroupCode == (int)tblAccountEnums.intGroupCode.FixAssetsAndRevenue)
                                                                                && (x.intAccType == (int)tblAccountEnums.intAccType.Bank || x.intAccType == (int)tblAccountEnums.intAccType.General
                                                                                || x.intAccType == (int)tblAccountEnums.intAccType.SalePurchase)
                                                                                && (x.intAccClass == (int)tblAccountEnums.intAccClass.Balancesheet || x.intAccClass == (int)tblAccountEnums.intAccClass.Income
                                                                                || x.intAccClass == (int)tblAccountEnums.intAccClass.Expense || x.intAccClass == (int)tblAccountEnums.intAccClass.Interim
                                                                                || x.intAccClass == (int)tblAccountEnums.intAccClass.Detail || x.intAccClass == (int)tblAccountEnums.intAccClass.TaxCalculationDetail
                                                                                || x.intAccClass == (int)tblAccountEnums.intAccClass.CGSTaxPaymentDetail || x.intAccClass == (int)tblAccountEnums.intAccClass.CGSTaxReceiptDetail
                                                                                || x.intAccClass == 39))
                                                                            .Select(x => new AccountEntity { GLNumber = x.intGLNumber, Description = x.strDesc });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Fetches open receipts for the picker; customer and GL number are optional filters, while
        /// the two dates are always sent.
        /// </summary>
        public IEnumerable<ReceiptsPickerEntity> GetOpenReceipts(ReceiptPickerCustomEntity receiptPickerCustomEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetOpenReceipts";
                _dBContext.CreateParameters();
                // Null, empty or whitespace values are sent as DBNull, so the procedure gets NULL
                // rather than a blank string, for the customer and likewise for the GL number
                // below.
                if (!string.IsNullOrWhiteSpace(receiptPickerCustomEntity.PickedCustomer))
                {
                    _dBContext.AddParameters("PickedCustomer", receiptPickerCustomEntity.PickedCustomer);
                }
                else
                {
                    _dBContext.AddParameters("PickedCustomer", DBNull.Value);
                }
                if (!string.IsNullOrWhiteSpace(receiptPickerCustomEntity.GLNumber))
                {
                    _dBContext.AddParameters("GLNumber", receiptPickerCustomEntity.GLNumber);
                }
                else
                {
                    _dBContext.AddParameters("GLNumber", DBNull.Value);
                }
                _dBContext.AddParameters("PickerStartDate", receiptPickerCustomEntity.PickerStartDate);
                _dBContext.AddParameters("PickerEndDate", receiptPickerCustomEntity.PickerEndDate);

                IEnumerable<ReceiptsPickerEntity> ReceiptsPickerReturnData = _dBContext.ExecWithStoreProcedure<ReceiptsPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                 // Save is called on the context after the procedure has run and before the result
                 // is handed back.
                 _dBContext.Save();
                return ReceiptsPickerReturnData;
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the first value from GetTrJNumber for the payment ID, or 0 when the procedure
        /// returns nothing.
        /// </summary>
        public long GetTrJNumber(long PayID)
        {
            try
            {
                _dBContext.ProcedureName = "GetTrJNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PayID", PayID);
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads bitFromInvPaymt for the payment; a missing payment gives false, the same as a
        /// stored false.
        /// </summary>
        public bool GetFromInvPaymt(long PayID)
        {
            try
            {
                return _dBContext.Repository<tblCustPay>().Table().Where(a => a.lngCustPayID == PayID).Select(a => a.bitFromInvPaymt).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads decAmount for the payment; a missing payment gives 0, which cannot be told apart
        /// from a stored zero amount.
        /// </summary>
        public decimal GetDecAmountValue(long PayID)
        {
            try
            {
                return _dBContext.Repository<tblCustPay>().Table().Where(a => a.lngCustPayID == PayID).Select(a => a.decAmount).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
         #endregion
    }
}
