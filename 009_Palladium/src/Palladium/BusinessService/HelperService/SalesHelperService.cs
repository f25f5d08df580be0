/*
 * Records customer receipts and credit notes by reserving receipt numbers and row IDs in memory,
 * turning the inputs into up to three sets of rows, and handing them to a stored procedure as
 * table-valued parameters. ProcessReceipt and ProcessCreditNotes each read the current highest
 * IDs, stamp every input item with a formatted RC number and a customer-pay ID, then build
 * customer-pay, customer-transaction and transaction-detail rows from those stamped items. The
 * CreateSqlDataRecords methods stream each row set as SqlDataRecord objects for a structured
 * SqlParameter, and the procedure call and Save run only when the provider is SQL Server.
 * ProcessReceipt clears and refills an instance field holding the customer-transaction rows on
 * every call. Company settings loaded through CommonService supply the current-year start date,
 * and both public methods report failure as a false return rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using System.Data.SqlTypes;
using Microsoft.SqlServer.Server;

namespace Palladium.BusinessService.HelperService
{
    /// <summary>
    /// Each instance keeps its own settings, transaction-row buffer and duplicate-receipt flag, so
    /// state from one call is visible to the next call on the same instance.
    /// </summary>
    public class SalesHelperService:BaseService
    {
        #region Local Variables

        /// <summary>
        /// Filled by BindCustomerTransactionData rather than returned from it; ProcessReceipt
        /// clears it before binding so rows from an earlier call on this instance are not sent
        /// again.
        /// </summary>
        ObservableCollection<CustTransEntity> _customerTransactionTableCollection = new ObservableCollection<CustTransEntity>();

        private int _processNotes = 0;

        /// <summary>
        /// Set to true, together with a false return, when assigning the customer-pay table
        /// parameter throws in either public method; neither method sets it back to false.
        /// </summary>
        public bool IsDuplicateReceiptNumber = false;
        public string RecNum;
        public long nextRCNumber = 0;

        /// <summary>
        /// Refreshed at the start of ProcessReceipt; ProcessCreditNotes uses whatever was last
        /// loaded, and both pass its dteCurrentYearBegan as the CurrentYrStarts argument.
        /// </summary>
        MSysVariablesEntity _mSysVariablesEntity;
        CommonService _commonService;

        #endregion 

        /// <summary>
        /// Company settings are loaded once at construction through a CommonService.
        /// </summary>
        public SalesHelperService():base(false)
        {
            // This one service instance is kept in a field so ProcessReceipt can reload the
            // settings later without creating another.
            _commonService = new CommonService(string.Empty);
            // The returned entity replaces the field, so the settings are available before any
            // public method runs.
            _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);
        }

        #region Public Methods

        /// <summary>
        /// Reserves IDs, binds the three row sets, and sends them with the document details to the
        /// ProcessReceiptPOS procedure. Any exception inside the outer try, including the guard
        /// below, makes it return false. When the provider is not SQL Server, the input items are
        /// still stamped with IDs but nothing is sent, and the method returns true.
        /// </summary>
        public bool ProcessReceipt(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, long custTrans, bool isHPDeposit = false)
        {
            try
            {
                // Reloading here means CurrentYrStarts reflects the settings as they are at the
                // time of this receipt, not at construction.
                _mSysVariablesEntity = _commonService.GetCompanySetttings(_mSysVariablesEntity);

                long rcNumber;
                // DefaultIfEmpty turns an empty tblLastID into a single 0, so the first number
                // handed out is 1 instead of Max throwing.
                long nextRCNumerics = _dBContext.Repository<tblLastID>().Table().Select(a => a.lngRCNumber).DefaultIfEmpty().Max();
                nextRCNumerics = nextRCNumerics + 1;
                // Same pattern for customer-pay IDs: highest existing ID plus one, or 1 on an
                // empty table.
                long nextCustPayID = _dBContext.Repository<tblCustPay>().Table().Select(a => a.lngCustPayID).DefaultIfEmpty().Max();
                nextCustPayID = nextCustPayID + 1;


                // The whole transaction table is read into memory once; both the table-wide next
                // ID and the per-document next ID are computed from this list.
                List<tblCustTran> lstMaxCustTrans = _dBContext.Repository<tblCustTran>().Table().ToList();
                // Table-wide next transaction ID, used only for hire-purchase deposits where each
                // payment gets its own new transaction row.
                long nextInvDocCustTran = lstMaxCustTrans == null ? 1 : lstMaxCustTrans.Max(a => a.lngCustTrID) + 1;
                // A row belongs to the document when its invoice ID matches and its order ID is
                // null, or its order ID matches and its invoice ID is null; a row with both set
                // does not count.
                IEnumerable<tblCustTran> lstDocCustTrans = lstMaxCustTrans.Where(
                    x => (x.strInvDocID == salesHelperEntity.DocumentNumber && x.strOrdDocID == null)  ||
                    (x.strInvDocID == null && x.strOrdDocID == salesHelperEntity.DocumentNumber));
                // For ordinary receipts every item shares this ID, which is one above the highest
                // transaction ID already linked to the document.
                long nextCustTrans = lstDocCustTrans == null ? 1 : lstDocCustTrans.Max(a => a.lngCustTrID) + 1;

                // A non-positive next ID raises the POS credit exception, which the outer catch
                // converts into a false return.
                if (nextInvDocCustTran <= 0)
                {
                    throw new Exception(ExceptionMessage.CanNotCreditDocumentGeneratedFromPOS);
                }
                string rCNumber =string.Empty;
                string zeros="";
                // Every item is stamped before any rows are bound, because the Bind methods read
                // RCNumber, CustPayID and CustTransactionID from the items.
                foreach (ProcessReceiptInputEntity item in processReceiptInputData)
                {
                    rCNumber =string.Empty;
                    zeros = string.Empty;

                    // Pads the number to nine digits, e.g. 42 has two digits so seven zeros are
                    // added, giving RC-000000042; a number with nine or more digits gets no
                    // padding.
                    for (int i = 0; i < (9 - nextRCNumerics.ToString().Length); i++)
                    {
                        zeros = zeros + "0";
                    }
                    // A user prefix goes between the RC- tag and the padding, e.g. prefix A1 and
                    // number 42 give RC-A1-000000042.
                    zeros = !string.IsNullOrEmpty(salesHelperEntity.CurrentUserRCNumber) ? salesHelperEntity.CurrentUserRCNumber + "-" + zeros : zeros;
                    rCNumber = "RC-" + zeros + nextRCNumerics.ToString();
                    item.RCNumber = rCNumber;
                    // Numbers run consecutively across the batch, so three items after a stored
                    // maximum of 41 receive 42, 43 and 44.
                    nextRCNumerics = nextRCNumerics + 1;
                    item.CustPayID = nextCustPayID;
                    nextCustPayID = nextCustPayID + 1;
                    // Deposits consume a fresh table-wide ID per item and advance it; ordinary
                    // receipts leave nextCustTrans unchanged so all items point at the same
                    // document-level ID.
                    if (isHPDeposit == true)
                    {
                        item.CustTransactionID = nextInvDocCustTran;
                        nextInvDocCustTran = nextInvDocCustTran + 1;
                    }
                    else
                    {
                        item.CustTransactionID = nextCustTrans;
                    }

                }
                // The last number actually assigned, e.g. 44 in the three-item case; with an empty
                // input it equals the stored maximum, and it is sent as NextRCNumber.
                rcNumber = nextRCNumerics -  1;


                //Bind tblCustomerPay
                ObservableCollection<CustomerPayEntity> customerPayTableCollection = this.BindCustomerPayTableData(salesHelperEntity, processReceiptInputData, jourID, isHPDeposit);
                
                //Bind tblCustomerTransaction
                _customerTransactionTableCollection.Clear();
                // These binders run after the stamping loop because they copy the IDs it assigned;
                // this one fills _customerTransactionTableCollection, which the parameter below
                // reads.
                this.BindCustomerTransactionData(salesHelperEntity, processReceiptInputData, jourID, isHPDeposit);

                //Bind tblCustomerTransactionDT
                ObservableCollection<CustTransDTEntity> customerTransactionDTTableCollection = this.BindCustomerTransactionDTData(salesHelperEntity, processReceiptInputData, jourID, isHPDeposit);

                // Only SQL Server supports the structured parameters and the stored procedure used
                // here.
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    // A structured parameter carries a whole row set; TypeName must name the table
                    // type the procedure expects for this argument.
                    SqlParameter parameter = new SqlParameter();
                    parameter.ParameterName = "@tblCustomerPayTableType";
                    parameter.SqlDbType = System.Data.SqlDbType.Structured;
                    try
                    {
                        if (customerPayTableCollection != null)
                        {
                            // An empty row set is passed as null because SqlClient rejects an
                            // IEnumerable of SqlDataRecord that yields no rows for a table-valued
                            // parameter.
                            parameter.Value = customerPayTableCollection.Count() > 0
                                ? CreateSqlDataRecordsForCustomerPay(customerPayTableCollection)
                                : null;
                            parameter.TypeName = "CustomerPayTableType";
                        }
                    }
                    catch (Exception )
                    {
                        // The flag marks this failure separately from other errors; the method
                        // returns before any procedure call, so nothing is written.
                        IsDuplicateReceiptNumber = true;
                        return false;
                    }
                    
                    SqlParameter parameter1 = new SqlParameter();
                    // Marked nullable so a null value for an empty transaction row set is
                    // accepted.
                    parameter1.IsNullable = true;
                    parameter1.ParameterName = "@tblCustomerTransactionTableType";
                    parameter1.SqlDbType = System.Data.SqlDbType.Structured;
                    if (_customerTransactionTableCollection != null)
                    {
                        parameter1.Value = _customerTransactionTableCollection.Count() > 0
                        ? CreateSqlDataRecordsForCustomerTransaction(_customerTransactionTableCollection)
                        : null;
                        parameter1.TypeName = "CustomerTransactionTableType";
                    }

                    SqlParameter parameter2 = new SqlParameter();
                    parameter2.ParameterName = "@tblCustomerTransactionDTTableType";
                    parameter2.SqlDbType = System.Data.SqlDbType.Structured;
                    if (customerTransactionDTTableCollection != null)
                    {
                        // Detail rows reference the customer-pay and transaction IDs stamped
                        // earlier, so their values depend on the loop above.
                        parameter2.Value = customerTransactionDTTableCollection.Count() > 0
                        ? CreateSqlDataRecordsForCustomerTransactionDT(customerTransactionDTTableCollection)
                        : null;
                        parameter2.TypeName = "CustomerTransactionDTTableType";
                    }

                    _dBContext.CreateParameters();                        
                    // The parameters are bound by position in this text: the three table
                    // parameters first, then the scalar values. NextRCNumber is the last assigned
                    // receipt number, and CustomerYTDFlag is true only when ERP integration is
                    // active, ERP AR is on and TransactionType is 0. IsProcessCreditNotes is false
                    // here and true in ProcessCreditNotes, which calls ProcessReceipt instead of
                    // ProcessReceiptPOS.
                    _dBContext.ExecuteWithStoreProcedure("ProcessReceiptPOS @tblCustomerPayTableType, @tblCustomerTransactionTableType, @tblCustomerTransactionDTTableType, @NextRCNumber, @IsHPDeposit, @DocumentNumber, @CustomerYTDFlag,@CustName, @CurrentYrStarts ,@IsProcessCreditNotes",
                        parameter,
                        parameter1,
                        parameter2, 
                          new SqlParameter("NextRCNumber", SqlDbType.BigInt) { Value = rcNumber },
                          new SqlParameter("IsHPDeposit", SqlDbType.Bit) { Value = isHPDeposit },
                          new SqlParameter("DocumentNumber", SqlDbType.NVarChar) { Value = salesHelperEntity.DocumentNumber },
                          new SqlParameter("CustomerYTDFlag", SqlDbType.Bit) { Value = (salesHelperEntity.IsActivateERPIntegration && salesHelperEntity.IsERPAR && salesHelperEntity.TransactionType == 0) },
                          new SqlParameter("CustName", SqlDbType.NVarChar) { Value = salesHelperEntity.CustName },
                          new SqlParameter("CurrentYrStarts", SqlDbType.DateTime) { Value = _mSysVariablesEntity.dteCurrentYearBegan },
                          new SqlParameter("IsProcessCreditNotes", SqlDbType.Bit) { Value = false }
                          );


                    // Save runs after the procedure call.
                    _dBContext.Save();
                }

                return true;

            }
            catch (Exception)
            {
                // The exception is discarded; callers see only false, with
                // IsDuplicateReceiptNumber telling the parameter-building failure apart.
                return false;
            }
        }

        /// <summary>
        /// Stamps credit-note items with RC numbers and customer-pay IDs like ProcessReceipt, sends
        /// no customer-transaction rows, and writes two detail rows per credit note: one against
        /// the current document and one against the original invoice with the opposite sign.
        /// Exceptions inside the outer try become a false return.
        /// </summary>
        public bool ProcessCreditNotes(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> creditNotesInputData, long jourID, long custTrans)
        {
            try
            {
                // Marks this instance as having processed credit notes; ProcessReceipt does not
                // change it.
                _processNotes = 1;

                long rcNumber = 0;
                // Numbering works as in ProcessReceipt: stored maximum plus one, or 1 on an empty
                // table, and consecutive across the batch.
                long nextRCNumerics = this._dBContext.Repository<tblLastID>().Table().Select(a => a.lngRCNumber).DefaultIfEmpty().Max();
                nextRCNumerics = nextRCNumerics + 1;
                long nextCustPayID = this._dBContext.Repository<tblCustPay>().Table().Select(a => a.lngCustPayID).DefaultIfEmpty().Max();
                nextCustPayID = nextCustPayID + 1;
                string rCNumber = string.Empty;
                string zeros = "";
                // Unlike ProcessReceipt, no CustTransactionID is assigned; each detail row takes
                // its transaction ID from the document lookup below.
                foreach (ProcessReceiptInputEntity item in creditNotesInputData)
                {
                    rCNumber = string.Empty;
                    zeros = string.Empty;

                    for (int i = 0; i < (9 - nextRCNumerics.ToString().Length); i++)
                    {
                        zeros = zeros + "0";
                    }
                    zeros = !string.IsNullOrEmpty(salesHelperEntity.CurrentUserRCNumber) ? salesHelperEntity.CurrentUserRCNumber + "-" + zeros : zeros;
                    rCNumber = "RC-" + zeros + nextRCNumerics.ToString();
                    item.RCNumber = rCNumber;
                    nextRCNumerics = nextRCNumerics + 1;
                    item.CustPayID = nextCustPayID;
                    nextCustPayID = nextCustPayID + 1;
                }
                // Last assigned receipt number, passed as NextRCNumber; equals the stored maximum
                // when there are no credit notes.
                rcNumber = nextRCNumerics - 1;

                //Bind tblCustomerPay
                ObservableCollection<CustomerPayEntity> customerPayTableCollection = this.BindCustomerPayTableDataCreditNotes(salesHelperEntity, creditNotesInputData, jourID);

                // The original invoice is the second document the credit notes are set against.
                var originalInvoiceNumber = salesHelperEntity.OrigDocNumber;
                // Only the ID and invoice document of each transaction are projected, which is all
                // the lookup below needs.
                var custTransBinding = _dBContext.Repository<tblCustTran>().Table().Select(item => new CustTransEntity
                {
                    CustTrID = item.lngCustTrID,
                    InvDocID = item.strInvDocID,
                }).ToList();

                //Bind tblCustomerTransactionDT
                ObservableCollection<CustTransDTEntity> customerTransactionDTTableCollection =
                    new ObservableCollection<CustTransDTEntity>();

                // Two passes: pass 0 links every credit note to the current document, pass 1 links
                // every credit note to the original invoice, so the collection holds all pass-0
                // rows followed by all pass-1 rows.
                for (int i = 0; i <= 1; i++)
                {
                    var invDocID = i == 0 ? salesHelperEntity.DocumentNumber : originalInvoiceNumber; 
                    // FirstOrDefault takes the first matching transaction and gives 0 when the
                    // document has none, which the guard below turns into an exception and a false
                    // return.
                    var lastCustTransID = custTransBinding.Where(x => x.InvDocID == invDocID).Select(y => y.CustTrID).FirstOrDefault();
                    if (lastCustTransID <= 0)
                    {
                        throw new Exception(ExceptionMessage.CanNotCreditDocumentGeneratedFromPOS);
                    }
                    foreach (var creditNote in creditNotesInputData)
                    {
                        // Rounded to two decimals, e.g. a total of 100 at an exchange value of 1.5
                        // gives 150.
                        var exchangeAmountTotal = Math.Round(creditNote.Total * salesHelperEntity.ExchangeValue, 2);
                        // With that example, a foreign customer gets Amount -150, AmtOwingAtTime
                        // 150, AmountF -100 and AmtOwingAtTimeF 100 on pass 0, with every sign
                        // flipped on pass 1. A home-currency customer gets -100 and 100 on pass 0,
                        // flipped on pass 1, with both F amounts 0.
                        var custTrTransDT =  new CustTransDTEntity
                        {
                            JournalDate = salesHelperEntity.JournalDate,
                            CustTrID = lastCustTransID,
                            CustPayID = creditNote.CustPayID,
                            Amount = !salesHelperEntity.IsForeign ? i == 0 ? creditNote.Total * -1 : creditNote.Total : i == 0 ? exchangeAmountTotal * -1 : exchangeAmountTotal,
                            AmtOwingAtTime = !salesHelperEntity.IsForeign ? i == 0 ? creditNote.Total : creditNote.Total * -1 : i == 0 ? exchangeAmountTotal : exchangeAmountTotal * -1,
                            AmountF = !salesHelperEntity.IsForeign ? 0 : (i == 0 ? creditNote.Total * -1 : creditNote.Total),
                            AmtOwingAtTimeF = !salesHelperEntity.IsForeign ? 0 :(i == 0 ? creditNote.Total : creditNote.Total * -1),
                            IsForeign = salesHelperEntity.IsForeign,
                            TransType = 2,
                            Reversed = false
                        };
                        // The detail rows are sent as one set together with the customer-pay rows.
                        customerTransactionDTTableCollection.Add(custTrTransDT);
                    }
                }


                // As in ProcessReceipt, nothing is sent for other providers, but the method still
                // returns true.
                if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                {
                    SqlParameter parameter = new SqlParameter();
                    parameter.ParameterName = "@tblCustomerPayTableType";
                    parameter.SqlDbType = System.Data.SqlDbType.Structured;
                    try
                    {
                        if (customerPayTableCollection != null)
                        {
                            parameter.Value = customerPayTableCollection.Count() > 0
                                ? CreateSqlDataRecordsForCustomerPay(customerPayTableCollection)
                                : null;
                            parameter.TypeName = "CustomerPayTableType";
                        }
                    }
                    catch (Exception)
                    {
                        // Same handling as in ProcessReceipt: flag, return false, nothing written.
                        IsDuplicateReceiptNumber = true;
                        return false;
                    }

                    SqlParameter parameter1 = new SqlParameter();
                    parameter1.IsNullable = true;
                    parameter1.ParameterName = "@tblCustomerTransactionTableType";
                    parameter1.SqlDbType = System.Data.SqlDbType.Structured;
                    // Credit notes create no new transaction rows, so the parameter is explicitly
                    // null but keeps its TypeName for the structured argument.
                    parameter1.Value = null;
                    parameter1.TypeName = "CustomerTransactionTableType";

                    SqlParameter parameter2 = new SqlParameter();
                    parameter2.ParameterName = "@tblCustomerTransactionDTTableType";
                    parameter2.SqlDbType = System.Data.SqlDbType.Structured;
                    if (customerTransactionDTTableCollection != null)
                    {
                        parameter2.Value = customerTransactionDTTableCollection.Count() > 0
                        ? CreateSqlDataRecordsForCustomerTransactionDT(customerTransactionDTTableCollection)
                        : null;
                        parameter2.TypeName = "CustomerTransactionDTTableType";
                    }

                    _dBContext.CreateParameters();
                    // Same parameter layout as the POS call, but IsHPDeposit is fixed to false and
                    // IsProcessCreditNotes to true.
                    _dBContext.ExecuteWithStoreProcedure("ProcessReceipt @tblCustomerPayTableType, @tblCustomerTransactionTableType, @tblCustomerTransactionDTTableType, @NextRCNumber, @IsHPDeposit, @DocumentNumber, @CustomerYTDFlag, @CustName, @CurrentYrStarts, @IsProcessCreditNotes",
                        parameter,
                        parameter1,
                        parameter2,
                        new SqlParameter("NextRCNumber", SqlDbType.BigInt) { Value = rcNumber },
                          new SqlParameter("IsHPDeposit", SqlDbType.Bit) { Value = false },
                          new SqlParameter("DocumentNumber", SqlDbType.NVarChar) { Value = salesHelperEntity.DocumentNumber },
                          new SqlParameter("CustomerYTDFlag", SqlDbType.Bit) { Value = (salesHelperEntity.IsActivateERPIntegration && salesHelperEntity.IsERPAR && salesHelperEntity.TransactionType == 0) },
                            new SqlParameter("CustName", SqlDbType.NVarChar) { Value = salesHelperEntity.CustName },
                          new SqlParameter("CurrentYrStarts", SqlDbType.DateTime) { Value = _mSysVariablesEntity.dteCurrentYearBegan },
                          new SqlParameter("IsProcessCreditNotes", SqlDbType.Bit) { Value = true }
                          );


                    // Save runs after the procedure call.
                    _dBContext.Save();
                }

                return true;

            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Builds one customer-pay row per stamped input item, converting amounts for foreign
        /// customers and foreign tender types.
        /// </summary>
        private ObservableCollection<CustomerPayEntity> BindCustomerPayTableData(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, bool isHPDeposit)
        {
            try
            {
                ObservableCollection<CustomerPayEntity> customerPayTableCollection = new ObservableCollection<CustomerPayEntity>();
                foreach (ProcessReceiptInputEntity item in processReceiptInputData)
                {
                    // Customer-currency amount in home terms, rounded to two decimals, e.g. 100
                    // paid at 1.5 gives 150.
                    var exchangeAmountTotal = Math.Round(item.PaidTotal * salesHelperEntity.ExchangeValue, 2);
                    // Home amount divided by the tender's rate, unrounded; a tender rate of 0 is
                    // treated as 1. With 100 paid, customer rate 1.5 and tender rate 1.2 this is
                    // 150 / 1.2 = 125.
                    var bankamount = ((item.PaidTotal * salesHelperEntity.ExchangeValue) / (item.ExchangeValue == 0.0M ? 1.0M : item.ExchangeValue));

                    // The Deposit value is filled only for hire-purchase deposits. For a foreign
                    // tender in the example above, BankAmount is 125 × 1.2 = 150 and BankAmountF
                    // is 125; otherwise BankAmount is the unmultiplied 125-style figure and
                    // BankAmountF is 0. The comment uses the document number for deposits and
                    // foreign customers, and the reference otherwise. Dept is 0 unless a
                    // department is chosen past index 0 and departments are enabled, in which case
                    // its first four characters are parsed, e.g. 0012 gives 12.
                    CustomerPayEntity customerPayTableEntity = new CustomerPayEntity
                    {
                        CustPayID = item.CustPayID,
                        SystemDate = DateTime.Now,
                        JournalDate = salesHelperEntity.JournalDate,
                        UserName = salesHelperEntity.UserName,
                        JourID = jourID,
                        CustName = salesHelperEntity.CustName,
                        Source = item.RCNumber,
                        BankAcct = item.AccountNumber,
                        Amount = !salesHelperEntity.IsForeign ? item.PaidTotal : exchangeAmountTotal,
                        Deposit = isHPDeposit ? (!salesHelperEntity.IsForeign ? item.PaidTotal : exchangeAmountTotal) : 0.0M,
                        IsReversed = false,
                        IsReversal = false,
                        Comment = isHPDeposit ? salesHelperEntity.DocumentNumber + item.Comments : (salesHelperEntity.IsForeign ? salesHelperEntity.DocumentNumber + item.Comments : salesHelperEntity.Reference + item.Comments),
                        PayBy = 0,
                        Dept = string.IsNullOrEmpty(salesHelperEntity.SelectedDepartment) || salesHelperEntity.SelectedDepartmentIndex == 0 || !SystemVariables.PL_DepartmentsEnabled ? 0 : Convert.ToInt32(salesHelperEntity.SelectedDepartment.Substring(0, 4)),
                        Currency = !salesHelperEntity.IsForeign ? SystemVariables.PL_HomeCurrencyCode : salesHelperEntity.CustomerCurrencyCode,
                        IsForeign = salesHelperEntity.IsForeign,
                        Exchange = !salesHelperEntity.IsForeign ? 1.0M : salesHelperEntity.ExchangeValue,
                        AmountF = !salesHelperEntity.IsForeign ? 0.0M : item.PaidTotal,
                        DepositF = !salesHelperEntity.IsForeign ? 0.0M : isHPDeposit ? item.PaidTotal : 0.0M,
                        IsFromInvPaymt = true,
                        BankCurrency = item.IsForeignTenderType && item.CurrencyCode != null ? item.CurrencyCode : SystemVariables.PL_HomeCurrencyCode,
                        PaidBy = item.TenderTypeName,
                        IsForeignBank = item.IsForeignTenderType,
                        BankExchange = !item.IsForeignTenderType ? 1.0M : item.ExchangeValue,
                        BankAmount = !item.IsForeignTenderType ? bankamount : bankamount * item.ExchangeValue,
                        BankAmountF = !item.IsForeignTenderType ? 0.0M : bankamount
                    };
                    // Rows keep the order of the input items.
                    customerPayTableCollection.Add(customerPayTableEntity);
                }
                return customerPayTableCollection;
            }
            catch (Exception )
            {

                // Rethrows with the original stack trace, so the error reaches the outer catch of
                // ProcessReceipt and becomes a false return.
                throw;
            }
        }

        /// <summary>
        /// Appends one customer-transaction row per item to the shared field instead of returning a
        /// collection, so ProcessReceipt must clear the field before calling it.
        /// </summary>
        private void BindCustomerTransactionData(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, bool isHPDeposit)
        {
            try
            {
                foreach (ProcessReceiptInputEntity item in processReceiptInputData)
                {
                    var exchangeAmountTotal = Math.Round(item.PaidTotal * salesHelperEntity.ExchangeValue, 2);
                    // Each row takes its ID from the stamping loop, carries no invoice or order
                    // document and is labelled Deposit. InvAmount is the negated paid total in
                    // home currency with Exchange 1 and InvAmountF 0 whatever IsForeign is, and
                    // the discount expiry and due dates are both the journal date.
                    CustTransEntity customerTransactionTableEntity = new CustTransEntity
                    {
                        CustTrID = item.CustTransactionID,
                        CustName = salesHelperEntity.CustName,
                        SystemDate = DateTime.Now,
                        JournalDate = salesHelperEntity.JournalDate,
                        UserName = salesHelperEntity.UserName,
                        InvDocID = null,
                        InvDepNumber = "Deposit",
                        SoNumber = string.Empty,
                        TransType = 2,
                        InvAmount = item.PaidTotal * -1,
                        InvAmountF = 0,
                        Currency = SystemVariables.PL_HomeCurrencyCode,
                        IsForeign = salesHelperEntity.IsForeign,
                        Exchange = 1,
                        DocReRated = false,
                        ReRated = null,
                        ReRateCumltveValue = 0,
                        Settled = false,
                        DiscAvail = 0,
                        DiscAvailF = 0,
                        DiscExpires = salesHelperEntity.JournalDate,
                        DueDate = salesHelperEntity.JournalDate,
                        JEDocID = null,
                        OrdDocID = null,
                    };
                    _customerTransactionTableCollection.Add(customerTransactionTableEntity);
                }
            }
            catch (Exception )
            {
                // Rethrows unchanged so the caller's outer catch handles it.
                throw;
            }
        }


        /// <summary>
        /// Builds one detail row per item, linking the stamped transaction ID to the stamped
        /// customer-pay ID.
        /// </summary>
        private ObservableCollection<CustTransDTEntity> BindCustomerTransactionDTData(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, bool isHPDeposit)
        {
            try
            {
                ObservableCollection<CustTransDTEntity> customerTransactionDTTableCollection = new ObservableCollection<CustTransDTEntity>();
                foreach (ProcessReceiptInputEntity item in processReceiptInputData)
                {
                    var exchangeAmountTotal = Math.Round(item.PaidTotal * salesHelperEntity.ExchangeValue, 2);
                    // Amount is the negated paid total, converted and rounded for foreign
                    // customers, e.g. -150 for 100 at 1.5. AmtOwingAtTime takes the item's Total
                    // unconverted, and the F fields carry the negated and positive paid total only
                    // for foreign customers, otherwise 0.
                    CustTransDTEntity customerTransactionDTTableEntity = new CustTransDTEntity
                    {
                        JournalDate = salesHelperEntity.JournalDate,
                        CustTrID = item.CustTransactionID,
                        CustPayID = item.CustPayID,
                        Amount = !salesHelperEntity.IsForeign ? item.PaidTotal * -1 : exchangeAmountTotal * -1,
                        AmtOwingAtTime = item.Total,
                        AmountF = !salesHelperEntity.IsForeign ? 0 : item.PaidTotal * -1,
                        AmtOwingAtTimeF = !salesHelperEntity.IsForeign ? 0 : item.PaidTotal,
                        IsForeign = salesHelperEntity.IsForeign,
                        TransType = 2,
                        Reversed = false
                    };
                    customerTransactionDTTableCollection.Add(customerTransactionDTTableEntity);
                }

                return customerTransactionDTTableCollection;
            }
            catch (Exception )
            {
                // Rethrows unchanged so the caller's outer catch handles it.
                throw;
            }
        }

        /// <summary>
        /// Builds customer-pay rows for credit notes. These carry zero amounts and the tender index
        /// as PayBy, so the money movement is recorded only in the detail rows built by
        /// ProcessCreditNotes.
        /// </summary>
        private ObservableCollection<CustomerPayEntity> BindCustomerPayTableDataCreditNotes(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> inputData,long jourID)
        {
            try
            {
                ObservableCollection<CustomerPayEntity> customerPayTableCollection = new ObservableCollection<CustomerPayEntity>();
                foreach (ProcessReceiptInputEntity item in inputData)
                {
                    // Computed per item but not read when building this row.
                    var exchangeAmountTotal = Math.Round(item.PaidTotal * salesHelperEntity.ExchangeValue, 2);

                    // UserName falls back to an empty string when missing. IsFromInvPaymt is false
                    // and BankCurrency is always the home currency. Deposit and the foreign-bank
                    // fields are not set here, so they keep whatever the entity defaults to.
                    CustomerPayEntity customerPayTableEntity = new CustomerPayEntity
                    {
                        CustPayID = item.CustPayID,
                        SystemDate = DateTime.Now,
                        JournalDate = salesHelperEntity.JournalDate,
                        UserName = string.IsNullOrEmpty(salesHelperEntity.UserName) ? string.Empty : salesHelperEntity.UserName,
                        JourID = jourID,
                        CustName = salesHelperEntity.CustName,
                        Source = item.RCNumber,
                        BankAcct = item.AccountNumber,
                        Amount = 0.0M,
                        IsReversed = false,
                        IsReversal = false,
                        Comment = salesHelperEntity.Reference,
                        PayBy = item.TenderTypeIndex,
                        Dept = string.IsNullOrEmpty(salesHelperEntity.SelectedDepartment) || salesHelperEntity.SelectedDepartmentIndex == 0 || !SystemVariables.PL_DepartmentsEnabled ? 0 : Convert.ToInt32(salesHelperEntity.SelectedDepartment.Substring(0, 4)),
                        Currency = !salesHelperEntity.IsForeign ? SystemVariables.PL_HomeCurrencyCode : salesHelperEntity.CustomerCurrencyCode,
                        IsForeign = salesHelperEntity.IsForeign,
                        Exchange = !salesHelperEntity.IsForeign ? 1.0M : salesHelperEntity.ExchangeValue,
                        AmountF = 0.0M ,
                        DepositF = 0.0M,
                        IsFromInvPaymt = false ,
                        BankCurrency = SystemVariables.PL_HomeCurrencyCode,
                        PaidBy = item.TenderTypeName
                    };
                    customerPayTableCollection.Add(customerPayTableEntity);
                }
                return customerPayTableCollection;
            }
            catch (Exception)
            {
                // Rethrows unchanged so ProcessCreditNotes' outer catch handles it.
                throw;
            }
        }

        /// <summary>
        /// Being an iterator, this builds rows only when the parameter is enumerated during command
        /// execution, not when it is assigned. The metadata list and the ordinal in each setter
        /// must stay in step: adding a column needs both a SqlMetaData entry and a setter at the
        /// same index.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerPay(ObservableCollection<CustomerPayEntity> customerPayTableEntities)
        {
            // One record instance carries the column layout and is reused for every row; the
            // consumer reads each yielded row before the loop overwrites it.
            var fileRow = new SqlDataRecord(new SqlMetaData("CustPayID", SqlDbType.BigInt),
                                            new SqlMetaData("SystemDate", SqlDbType.DateTime),
                                            new SqlMetaData("JournalDate", SqlDbType.DateTime),
                                            new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("JourID", SqlDbType.BigInt),
                                            new SqlMetaData("CustName", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("Source", SqlDbType.NVarChar, 100),
                                            new SqlMetaData("BankAcct", SqlDbType.NVarChar, 30),
                                            new SqlMetaData("Amount", SqlDbType.Money),
                                            new SqlMetaData("IsReversed", SqlDbType.Bit),
                                            new SqlMetaData("IsReversal", SqlDbType.Bit),
                                            new SqlMetaData("Comment", SqlDbType.NVarChar, 200),
                                            new SqlMetaData("PayBy", SqlDbType.Int),
                                            new SqlMetaData("Deposit", SqlDbType.Money),
                                            new SqlMetaData("Dept", SqlDbType.Int),
                                            new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                                            new SqlMetaData("IsForeign", SqlDbType.Bit),
                                            new SqlMetaData("Exchange", SqlDbType.Money),
                                            new SqlMetaData("AmountF", SqlDbType.Money),
                                            new SqlMetaData("DepositF", SqlDbType.Money),
                                            new SqlMetaData("IsFromInvPaymt", SqlDbType.Bit),
                                            new SqlMetaData("IsForeignBank", SqlDbType.Bit),
                                            new SqlMetaData("BankExchange", SqlDbType.Money),
                                            new SqlMetaData("BankCurrency", SqlDbType.NVarChar, 3),
                                            new SqlMetaData("BankAmount", SqlDbType.Money),
                                            new SqlMetaData("BankAmountF", SqlDbType.Money),
                                            new SqlMetaData("WHTaxCode", SqlDbType.NVarChar, 2),
                                            new SqlMetaData("WHPerc", SqlDbType.Money),
                                            new SqlMetaData("WHAmt", SqlDbType.Money),
                                            new SqlMetaData("WHAmtF", SqlDbType.Money),
                                            new SqlMetaData("PaidBy", SqlDbType.NVarChar, 20)

                                            );

            // Loop over the list of CustomerPayEntity to be sent
            List<CustomerPayEntity> lstCustomerPayTable = customerPayTableEntities.ToList();

            // Enumerates a copied list so the rows come from the collection as it was when
            // enumeration began.
            foreach (var e in lstCustomerPayTable)
            {
                // Set values for each column
                fileRow.SetSqlInt64(0, e.CustPayID);
                fileRow.SetSqlDateTime(1, e.SystemDate);
                fileRow.SetSqlDateTime(2, e.JournalDate);
                // A null string becomes SQL NULL through the SqlString conversion.
                fileRow.SetSqlString(3, e.UserName);
                fileRow.SetSqlInt64(4, e.JourID);
                fileRow.SetSqlString(5, e.CustName);
                fileRow.SetSqlString(6, e.Source);
                fileRow.SetSqlString(7, e.BankAcct);
                fileRow.SetSqlMoney(8, e.Amount);
                fileRow.SetSqlBoolean(9, e.IsReversed);
                fileRow.SetSqlBoolean(10, e.IsReversal);
                fileRow.SetSqlString(11, e.Comment);
                fileRow.SetSqlInt32(12, e.PayBy);
                fileRow.SetSqlMoney(13, e.Deposit);
                fileRow.SetSqlInt32(14, (int)e.Dept);
                fileRow.SetSqlString(15, e.Currency);
                fileRow.SetSqlBoolean(16, e.IsForeign);
                fileRow.SetSqlMoney(17, e.Exchange);
                fileRow.SetSqlMoney(18, e.AmountF);
                fileRow.SetSqlMoney(19, e.DepositF);
                fileRow.SetSqlBoolean(20, e.IsFromInvPaymt);
                fileRow.SetSqlBoolean(21, e.IsForeignBank);
                fileRow.SetSqlMoney(22, e.BankExchange);
                fileRow.SetSqlString(23, e.BankCurrency);
                fileRow.SetSqlMoney(24, e.BankAmount);
                fileRow.SetSqlMoney(25, e.BankAmountF);
                // The withholding tax fields are not set by the binders in this class, so they
                // carry the entity's default values.
                fileRow.SetSqlString(26, e.WHTaxCode);
                fileRow.SetSqlMoney(27, e.WHPerc);
                fileRow.SetSqlMoney(28, e.WHAmt);
                fileRow.SetSqlMoney(29, e.WHAmtF);
                fileRow.SetSqlString(30, e.PaidBy);



                // Send it to the SQL pipeline
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams the customer-transaction rows in the same way: one reused record, built lazily,
        /// with metadata positions matching the setter ordinals.
        /// </summary>
        internal static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransaction(ObservableCollection<CustTransEntity> customerTransactionTableEntities)
        {
            // The settled flag column is named bitSettled, unlike the other columns; the name is
            // part of the layout the setters fill by position.
            var fileRow = new SqlDataRecord(new SqlMetaData("CustTrID", SqlDbType.BigInt),
                                            new SqlMetaData("CustName", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("SystemDate", SqlDbType.DateTime),
                                            new SqlMetaData("JournalDate", SqlDbType.DateTime),
                                            new SqlMetaData("UserName", SqlDbType.NVarChar, 20),
                                            new SqlMetaData("InvDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("InvDepNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("SoNumber", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("TransType", SqlDbType.TinyInt),
                                            new SqlMetaData("InvAmount", SqlDbType.Money),
                                            new SqlMetaData("InvAmountF", SqlDbType.Money),
                                            new SqlMetaData("Currency", SqlDbType.NVarChar, 3),
                                            new SqlMetaData("IsForeign", SqlDbType.Bit),
                                            new SqlMetaData("Exchange", SqlDbType.Money),
                                            new SqlMetaData("IsDocReRated", SqlDbType.Bit),
                                            new SqlMetaData("ReRated", SqlDbType.DateTime),
                                            new SqlMetaData("ReRateCumltveValue", SqlDbType.Money),
                                            new SqlMetaData("bitSettled", SqlDbType.Bit),
                                            new SqlMetaData("DiscAvail", SqlDbType.Money),
                                            new SqlMetaData("DiscAvailF", SqlDbType.Money),
                                            new SqlMetaData("DiscExpires", SqlDbType.DateTime),
                                            new SqlMetaData("DueDate", SqlDbType.DateTime),
                                            new SqlMetaData("JEDocID", SqlDbType.NVarChar, 50),
                                            new SqlMetaData("OrdDocID", SqlDbType.NVarChar, 50)
                                            );

            // Loop over the list of customerTransactionTableEntities to be sent
            List<CustTransEntity> lstCustomerTransactionTable = customerTransactionTableEntities.ToList();

            // Each yielded row overwrites the previous values in the shared record.
            foreach (var e in lstCustomerTransactionTable)
            {
                // Set values for each column
                fileRow.SetSqlInt64(0, e.CustTrID);
                fileRow.SetSqlString(1, e.CustName);
                fileRow.SetSqlDateTime(2, e.SystemDate);
                fileRow.SetSqlDateTime(3, e.JournalDate);
                fileRow.SetSqlString(4, e.UserName);
                // InvDocID and OrdDocID are null for the rows built here; a null string becomes
                // SQL NULL through the SqlString conversion.
                fileRow.SetSqlString(5, e.InvDocID);
                fileRow.SetSqlString(6, e.InvDepNumber);
                fileRow.SetSqlString(7, e.SoNumber);
                // TransType goes into a TinyInt column, so it must fit 0 to 255.
                fileRow.SetSqlByte(8, e.TransType);
                fileRow.SetSqlMoney(9, e.InvAmount);
                fileRow.SetSqlMoney(10, e.InvAmountF);
                fileRow.SetSqlString(11, e.Currency);
                fileRow.SetSqlBoolean(12, e.IsForeign);
                fileRow.SetSqlMoney(13, e.Exchange);
                fileRow.SetSqlBoolean(14, e.DocReRated);
                // A null ReRated, as set by BindCustomerTransactionData, is sent as SQL NULL
                // instead of a date.
                fileRow.SetSqlDateTime(15, e.ReRated == null ? SqlDateTime.Null : (DateTime)e.ReRated);
                fileRow.SetSqlMoney(16, e.ReRateCumltveValue);
                fileRow.SetSqlBoolean(17, e.Settled);
                fileRow.SetSqlMoney(18, e.DiscAvail);
                fileRow.SetSqlMoney(19, e.DiscAvailF);
                fileRow.SetSqlDateTime(20, e.DiscExpires);
                fileRow.SetSqlDateTime(21, e.DueDate);
                fileRow.SetSqlString(22, e.JEDocID);
                fileRow.SetSqlString(23, e.OrdDocID);

                // Send it to the SQL pipeline
                yield return fileRow;
            }
        }

        /// <summary>
        /// Streams detail rows with an ID column numbered 1, 2, 3 and so on within this call rather
        /// than taken from the database. Nullable IDs and dates are sent as NULL when missing.
        /// </summary>
        internal static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerTransactionDT(IEnumerable<CustTransDTEntity> customerTransactionDTTableEntities)
        {
            int count = 1;
            // JournalDate and IntDate use SmallDateTime columns, which hold a narrower range and
            // coarser precision than DateTime.
            var fileRow = new SqlDataRecord(new SqlMetaData("ID", SqlDbType.BigInt),
                                            new SqlMetaData("JournalDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("CustTrID", SqlDbType.BigInt),
                                            new SqlMetaData("CustPayID", SqlDbType.BigInt),
                                            new SqlMetaData("Amount", SqlDbType.Money),
                                            new SqlMetaData("TransType", SqlDbType.TinyInt),
                                            new SqlMetaData("AmtOwingAtTime", SqlDbType.Money),
                                            new SqlMetaData("IsReversed", SqlDbType.Bit),
                                            new SqlMetaData("IntDate", SqlDbType.SmallDateTime),
                                            new SqlMetaData("AmountF", SqlDbType.Money),
                                            new SqlMetaData("AmtOwingAtTimeF", SqlDbType.Money),
                                            new SqlMetaData("IsForeign", SqlDbType.Bit)
                                            );

            // Loop over the list of customerTransactionDTTableEntities to be sent
            var lstcustomerTransactionDTTable = customerTransactionDTTableEntities.ToList();
            foreach (var e in lstcustomerTransactionDTTable)
            {
                // Set values for each column
                fileRow.SetSqlInt64(0, count);
                fileRow.SetSqlDateTime(1, e.JournalDate);

                // A missing transaction ID is sent as DBNull rather than cast, because casting a
                // null nullable long would throw.
                if (e.CustTrID == null)
                {
                    fileRow.SetDBNull(2);
                }
                else
                {
                    fileRow.SetSqlInt64(2, (long)e.CustTrID);
                }

                // Same null handling for the customer-pay ID.
                if (e.CustPayID == null)
                {
                    fileRow.SetDBNull(3);
                }
                else
                {
                    fileRow.SetSqlInt64(3, (long)e.CustPayID);
                }

                fileRow.SetSqlMoney(4, e.Amount);
                fileRow.SetSqlByte(5, e.TransType);
                fileRow.SetSqlMoney(6, e.AmtOwingAtTime);
                fileRow.SetSqlBoolean(7, e.Reversed);

                // The binders in this class do not set IntDate, so this column gets whatever the
                // entity defaults to, and SQL NULL when that is null.
                if (e.IntDate == null)
                {
                    fileRow.SetDBNull(8);
                }
                else
                {
                    fileRow.SetSqlDateTime(8, Convert.ToDateTime(e.IntDate));
                }
                fileRow.SetSqlMoney(9, e.AmountF);
                fileRow.SetSqlMoney(10, e.AmtOwingAtTimeF);
                fileRow.SetSqlBoolean(11, e.IsForeign);
                // Send it to the SQL pipeline
                count++;
                // The counter is advanced before yielding, so the next row gets the following ID.
                yield return fileRow;
            }
        }

        #endregion Private Methods

    }
}
