/*
 * Records point-of-sale receipts. ProcessReceipt gives each payment line a receipt document
 * number, a customer-payment ID and a customer-transaction ID. The three Bind methods then turn
 * the lines into payment rows, deposit-transaction rows and transaction-detail rows, and on SQL
 * Server ProcessReceipt sends them as table-valued parameters to the ProcessReceiptPOS stored
 * procedure. IDs come from the current maxima in tblLastID, tblCustPay and tblCustTran plus one. A
 * key or constraint violation makes ProcessReceipt call itself again with receipt numbering moved
 * past the block it just tried, counted in the shared receiptSyncAttampt field. The Bind methods
 * must run after the numbering loop because they copy the IDs and receipt numbers that loop writes
 * into the input items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using Microsoft.SqlServer.Server;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using Ent = Palladium.Model;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Numbers and writes one receipt per item in processReceiptInputData and returns true once
        /// written. isDuplicate with rcNumber restarts numbering after a given receipt number,
        /// which is how the retry below calls it. custTrans is only passed on to that retry call.
        /// It returns false when building the payment parameter fails, and a SqlException escapes
        /// once retries run out.
        /// </summary>
        public bool ProcessReceipt(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, long custTrans, bool isHPDeposit = false, bool isDuplicate = false, long rcNumber = 0, bool isSync = false, bool isTerminal = false)
        {
            // Declared outside the try so the SqlException handler can read it. It stays 0 if the
            // failure happens before the numbering loop finishes, and in that case the handler
            // does not retry.
            long lastRCNumber = 0;
            try
            {
                #region Next/Last RC-Number
                long nCcNo = 0;

                // RCNumber is Retrieved from the POS terminal to make offline receipts, so in this case in the last receipt that has been synced is retrieved
                if (isSync && isTerminal && (salesHelperEntity.IsSoToInvoice || salesHelperEntity.IsQuoteToInvoice))
                {
                    // On a retry rcNumber is the last number already tried. For example, rcNumber
                    // 103 restarts at 104 instead of the terminal's own counter.
                    nCcNo = (isDuplicate ? rcNumber : salesHelperEntity.NextRCNumber) + 1;
                }
                else
                {
                    // Max() over tblLastID has no DefaultIfEmpty, so this path needs at least one
                    // row in that table.
                    nCcNo = (isDuplicate ? rcNumber : _dBContext.Repository<Ent.tblLastID>().Table().Select(a => a.lngRCNumber).Max()) + 1;
                }

                #endregion

                #region RC-Number

                if (isSync)
                {
                    // When the sales helper carries no input list of its own, a sync always
                    // renumbers from the database, even on a retry where isDuplicate is set.
                    if (salesHelperEntity.processReceiptInputData == null)
                    {
                        nCcNo = _dBContext.Repository<Ent.tblLastID>().Table().Select(a => a.lngRCNumber).Max() + 1;
                    }
                }

                #endregion

                #region Deposi/Payments
                long nCpNo;
                // The count check gives an empty tblCustPay a first payment ID of 1. Otherwise the
                // ID is one past the highest existing one.
                if (_dBContext.Repository<Ent.tblCustPay>().Table().Select(a => a.lngCustPayID).Count() > 0)
                {
                    nCpNo = _dBContext.Repository<Ent.tblCustPay>().Table().Select(a => a.lngCustPayID).Max() + 1;
                }
                else
                {
                    nCpNo = 1;
                }

                #endregion

                #region CustTran
                // DefaultIfEmpty(0) makes an empty table yield 1.
                var nTrNo = _dBContext.Repository<Ent.tblCustTran>().Table().Select(a => a.lngCustTrID).DefaultIfEmpty(0).Max() + 1;
                // This ID is one past the highest transaction ID recorded against this document
                // number, or 1 if the document has none. Non-HP-deposit items all share it.
                var nTrNoForDepositCheck = _dBContext.Repository<Ent.tblCustTran>().Table().Where(x => x.strInvDocID == salesHelperEntity.DocumentNumber).Select(a => a.lngCustTrID).DefaultIfEmpty(0).Max() + 1;

                // The throw happens only if the stored maximum is negative or the increment
                // overflows, because an empty table already gives 1.
                if (nTrNo <= 0)
                {
                    throw new Exception(ExceptionMessage.UnableToSecureTransIDMessage);
                }

                #endregion

                #region Receipt and Customer Pays,Customer Transactions data
                
                foreach (var item in processReceiptInputData)
                {
                    // Outside a sync, and for terminal sales-order or quote conversions during a
                    // sync, the receipt number comes from the shared formatter.
                    if (!isSync || (isTerminal && (salesHelperEntity.IsSoToInvoice || salesHelperEntity.IsQuoteToInvoice)))
                    {
                        string strRCDocNum = string.Empty;
                        string CurrentUserRCNumber = !string.IsNullOrEmpty(salesHelperEntity.CurrentUserRCNumber) ? salesHelperEntity.CurrentUserRCNumber : string.Empty;
                        // A positive terminal ID replaces the user's receipt prefix, so terminal
                        // receipts are numbered under the terminal.
                        if (GetTerminalId() > 0)
                        {
                            if (!string.IsNullOrEmpty(GetTerminalId().ToString()))
                            {
                                CurrentUserRCNumber = GetTerminalId().ToString();
                            }
                        }

                        strRCDocNum = CommonFunctions.GetNextDocNumberReceipt(0, nCcNo, CurrentUserRCNumber);
                        item.RCNumber = strRCDocNum;
                    }

                    // This can run after the block above and then overwrites its result. The
                    // single | evaluates both operands, but with booleans the result is the same
                    // as ||.
                    if (isSync && (salesHelperEntity.processReceiptInputData == null | isDuplicate))
                    {
                        string strRCDocNum = string.Empty;
                        string sDocNumber = string.Empty;
                        // The loop pads the number to 9 digits. With nCcNo 42 and prefix "T1" this
                        // gives "RC-T1-000000042", or "RC-000000042" with no prefix. A number of 9
                        // or more digits gets no padding.
                        for (int i = 1; i <= 9 - nCcNo.ToString().Length; i++)
                        {
                            sDocNumber = sDocNumber + "0";
                        }

                        string tempUserRCNumber = !string.IsNullOrEmpty(salesHelperEntity.CurrentUserRCNumber) ? salesHelperEntity.CurrentUserRCNumber + '-' : string.Empty;
                        sDocNumber = tempUserRCNumber + sDocNumber;
                        strRCDocNum = "RC-" + sDocNumber + nCcNo.ToString();
                        item.RCNumber = strRCDocNum;
                    }

                    // Receipt and payment numbers advance once per item, so three items starting
                    // at 101 get 101, 102 and 103.
                    nCcNo = nCcNo + 1;

                    item.CustPayID = nCpNo;
                    nCpNo = nCpNo + 1;

                    // HP deposits give each item its own new transaction ID. Other receipts attach
                    // every item to the single ID found for the document.
                    if (isHPDeposit)
                    {
                        item.CustTransactionID = nTrNo;
                        nTrNo = nTrNo + 1;
                    }
                    else
                    {
                        item.CustTransactionID = nTrNoForDepositCheck;
                    }
                }

                // This is the last receipt number actually assigned. It is 103 in the three-item
                // example, because the loop leaves nCcNo one higher.
                lastRCNumber = nCcNo - 1;
                // These calls read the RCNumber, CustPayID and CustTransactionID values the loop
                // just stored on each item, so they must not move above it.
                ObservableCollection<CustomerPayEntity> customerPayTableCollection = BindCustomerPayTableData(salesHelperEntity, processReceiptInputData, jourID, isHPDeposit);

                #region CustomerTransaction

                // This appends to the _customerTransactionTableCollection field and returns
                // nothing. The field is cleared first, so only these rows are sent.
                _customerTransactionTableCollection.Clear();
                BindCustomerTransactionData(salesHelperEntity, processReceiptInputData, jourID, isHPDeposit);
                #endregion
                #region CustomerTransactionDT

                // It returns one detail row per item, linking that item's payment ID to its
                // transaction ID.
                var customerTransactionDTTableEntities = BindCustomerTransactionDTData(salesHelperEntity, processReceiptInputData, jourID, isHPDeposit);

                #endregion
                #endregion

                #region Execute query
                // For any other provider nothing is written, yet the method still resets the retry
                // counter and returns true.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter customerPayParam = new SqlParameter();
                    customerPayParam.ParameterName = "@tblCustomerPayTableType";
                    customerPayParam.SqlDbType = System.Data.SqlDbType.Structured;
                    try
                    {
                        if (customerPayTableCollection != null)
                        {
                            // An empty collection is sent as null rather than as an empty record
                            // sequence.
                            customerPayParam.Value = customerPayTableCollection.Count() > 0 ? CreateSqlDataRecordsForCustomerPay(customerPayTableCollection) : null;
                            customerPayParam.TypeName = "CustomerPayTableType";
                        }
                    }
                    catch (Exception ex)
                    {
                        // It flags the failure on the shared IsDuplicateReceiptNumber property and
                        // returns false instead of throwing, so callers must check both.
                        IsDuplicateReceiptNumber = true;
                        return false;
                    }


                    SqlParameter customerTransactionParam = new SqlParameter();
                    customerTransactionParam.IsNullable = true;
                    customerTransactionParam.ParameterName = "@tblCustomerTransactionTableType";
                    customerTransactionParam.SqlDbType = System.Data.SqlDbType.Structured;
                    if (_customerTransactionTableCollection != null)
                    {
                        // It reads the field filled by BindCustomerTransactionData above.
                        customerTransactionParam.Value = _customerTransactionTableCollection.Count() > 0 ? CreateSqlDataRecordsForCustomerTransaction(_customerTransactionTableCollection) : null;
                        customerTransactionParam.TypeName = "CustomerTransactionTableType";
                    }

                    SqlParameter customerTransactionDTParam = new SqlParameter();
                    customerTransactionDTParam.ParameterName = "@tblCustomerTransactionDTTableType";
                    customerTransactionDTParam.SqlDbType = System.Data.SqlDbType.Structured;
                    if (customerTransactionDTTableEntities != null)
                    {
                        customerTransactionDTParam.Value = customerTransactionDTTableEntities.Count() > 0 ? CreateSqlDataRecordsForCustomerTransactionDT(customerTransactionDTTableEntities) : null;
                        customerTransactionDTParam.TypeName = "CustomerTransactionDTTableType";
                    }

                    _dBContext.CreateParameters();
                    // The procedure receives the last number used, not the next free one, despite
                    // the parameter name.
                    SqlParameter lastRCNrP = new SqlParameter("NextRCNumber", System.Data.SqlDbType.BigInt) { Value = lastRCNumber };
                    SqlParameter isHPDepositP = new SqlParameter("IsHPDeposit", System.Data.SqlDbType.Bit) { Value = isHPDeposit };
                    SqlParameter documentNumberP = new SqlParameter("DocumentNumber", System.Data.SqlDbType.NVarChar) { Value = salesHelperEntity.DocumentNumber };
                    // The year-to-date flag is true only for invoices when ERP integration and ERP
                    // receivables are both on.
                    SqlParameter customerYTDFlagP = new SqlParameter("CustomerYTDFlag", System.Data.SqlDbType.Bit) { Value = (salesHelperEntity.IsActivateERPIntegration && salesHelperEntity.IsERPAR && salesHelperEntity.TransactionType == (byte)ARSalesType.Invoice) };
                    SqlParameter custNameP = new SqlParameter("CustName", System.Data.SqlDbType.NVarChar) { Value = salesHelperEntity.CustName };
                    SqlParameter currentYrStartsP = new SqlParameter("CurrentYrStarts", System.Data.SqlDbType.DateTime) { Value = _mSysVariablesEntity.dteCurrentYearBegan };
                    SqlParameter IsProcessCreditNotesP = new SqlParameter("IsProcessCreditNotes", System.Data.SqlDbType.Bit) { Value = false };
                    // The & binds tighter than ?:, so IsSync is sent as true only when isSync is
                    // true and the sales helper has its own input list.
                    SqlParameter IsSync = new SqlParameter("IsSync", System.Data.SqlDbType.Bit) { Value = salesHelperEntity.processReceiptInputData == null & isSync ? false : isSync };

                    // The eleven parameters are bound positionally in this order, and the three
                    // table types must match the TypeName set on each parameter.
                    _dBContext.ExecuteWithStoreProcedure("ProcessReceiptPOS @tblCustomerPayTableType, @tblCustomerTransactionTableType, @tblCustomerTransactionDTTableType, @NextRCNumber, @IsHPDeposit, @DocumentNumber, @CustomerYTDFlag,@CustName, @CurrentYrStarts ,@IsProcessCreditNotes, @IsSync"
                      , customerPayParam, customerTransactionParam, customerTransactionDTParam, lastRCNrP, isHPDepositP, documentNumberP, customerYTDFlagP, custNameP, currentYrStartsP, IsProcessCreditNotesP, IsSync);
                    _dBContext.Save();
                }
                // The counter is shared across calls, so a success clears retries left over from
                // earlier failures.
                receiptSyncAttampt = 0;

                return true;
                #endregion
            }
            catch (SqlException ex)
            {
                if (ex != null)
                {
                    // These are SQL Server's duplicate-key (2627) and constraint-conflict (547)
                    // errors. Any other SQL error is rethrown at once.
                    if (ex.Number == 2627 || ex.Number == 547)
                    {
                        // Retrying needs a known last number, so failures before the loop finished
                        // are rethrown.
                        if (lastRCNumber > 0)
                        {
                            // Retries go on while the shared counter is at most 100, which allows
                            // up to 101 attempts.
                            if (receiptSyncAttampt <= 100)
                            {
                                receiptSyncAttampt++;
                                // The retry re-reads every maximum and starts receipts after
                                // lastRCNumber. After a failed 101–103 block it tries 104 onward.
                                // It overwrites the RCNumber and ID values already stored on the
                                // same input items.
                                return ProcessReceipt(salesHelperEntity, processReceiptInputData, jourID, custTrans, isHPDeposit, true, lastRCNumber, isSync, isTerminal);
                            }
                            else
                            {
                                // The counter is cleared before rethrowing, so the next receipt
                                // starts with a full set of attempts.
                                receiptSyncAttampt = 0;
                                throw ex;
                            }
                        }
                        else
                        {
                            throw ex;
                        }
                    }
                    else
                    {
                        throw ex;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return false;
        }

        #region SQL Data Records
        /// <summary>
        /// It yields one payment row per entity for the CustomerPayTableType parameter. Each
        /// ordinal in the loop matches the position of its column in the metadata list, 0 to 30.
        /// </summary>
        static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForCustomerPay(ObservableCollection<CustomerPayEntity> customerPayTableEntities)
        {
            var FileRow = new SqlDataRecord(
         new SqlMetaData("CustPayID", SqlDbType.BigInt),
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
         new SqlMetaData("Exchange", SqlDbType.Decimal, 18, 6),
         new SqlMetaData("AmountF", SqlDbType.Money),
         new SqlMetaData("DepositF", SqlDbType.Money),
         new SqlMetaData("IsFromInvPaymt", SqlDbType.Bit),
         new SqlMetaData("IsForeignBank", SqlDbType.Bit),
         new SqlMetaData("BankExchange", SqlDbType.Decimal, 18, 6),
         new SqlMetaData("BankCurrency", SqlDbType.NVarChar, 3),
         new SqlMetaData("BankAmount", SqlDbType.Money),
         new SqlMetaData("BankAmountF", SqlDbType.Money),
         new SqlMetaData("WHTaxCode", SqlDbType.NVarChar, 2),
         new SqlMetaData("WHPerc", SqlDbType.Money),
         new SqlMetaData("WHAmt", SqlDbType.Money),
         new SqlMetaData("WHAmtF", SqlDbType.Money),
         new SqlMetaData("PaidBy", SqlDbType.NVarChar, 20)
        );


            // As an iterator, this runs only while the sequence is being read. A single
            // SqlDataRecord is reused and overwritten for each row, so a reader must consume each
            // row before asking for the next.
            foreach (var customerPayEntity in customerPayTableEntities.ToList())
            {
                FileRow.SetSqlInt64(0, customerPayEntity.CustPayID);
                FileRow.SetSqlDateTime(1, customerPayEntity.SystemDate);
                FileRow.SetSqlDateTime(2, customerPayEntity.JournalDate);
                FileRow.SetSqlString(3, customerPayEntity.UserName);
                FileRow.SetSqlInt64(4, customerPayEntity.JourID);
                FileRow.SetSqlString(5, customerPayEntity.CustName);
                FileRow.SetSqlString(6, customerPayEntity.Source);
                FileRow.SetSqlString(7, customerPayEntity.BankAcct);
                FileRow.SetSqlMoney(8, customerPayEntity.Amount);
                FileRow.SetSqlBoolean(9, customerPayEntity.IsReversed);
                FileRow.SetSqlBoolean(10, customerPayEntity.IsReversal);
                FileRow.SetSqlString(11, customerPayEntity.Comment);
                FileRow.SetSqlInt32(12, customerPayEntity.PayBy);
                FileRow.SetSqlMoney(13, customerPayEntity.Deposit);
                // Dept is cast to int to fit the Int column declared at ordinal 14.
                FileRow.SetSqlInt32(14, (int)customerPayEntity.Dept);
                FileRow.SetSqlString(15, customerPayEntity.Currency);
                FileRow.SetSqlBoolean(16, customerPayEntity.IsForeign);
                FileRow.SetSqlDecimal(17, customerPayEntity.Exchange);
                FileRow.SetSqlMoney(18, customerPayEntity.AmountF);
                FileRow.SetSqlMoney(19, customerPayEntity.DepositF);
                FileRow.SetSqlBoolean(20, customerPayEntity.IsFromInvPaymt);
                FileRow.SetSqlBoolean(21, customerPayEntity.IsForeignBank);
                FileRow.SetSqlDecimal(22, customerPayEntity.BankExchange);
                FileRow.SetSqlString(23, customerPayEntity.BankCurrency);
                FileRow.SetSqlMoney(24, customerPayEntity.BankAmount);
                FileRow.SetSqlMoney(25, customerPayEntity.BankAmountF);
                FileRow.SetSqlString(26, customerPayEntity.WHTaxCode);
                FileRow.SetSqlMoney(27, customerPayEntity.WHPerc);
                FileRow.SetSqlMoney(28, customerPayEntity.WHAmt);
                FileRow.SetSqlMoney(29, customerPayEntity.WHAmtF);
                FileRow.SetSqlString(30, customerPayEntity.PaidBy);
                yield return FileRow;
            }
        }

        #endregion
        #region Bind Entities Data
        /// <summary>
        /// It builds one payment row per input item, converting the paid amount into home and bank
        /// currency. It also changes the input items by replacing an ExchangeValue of 0 with 1.
        /// Withholding-tax fields are not set, so they keep the CustomerPayEntity defaults.
        /// </summary>
        private ObservableCollection<CustomerPayEntity> BindCustomerPayTableData(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, bool isHPDeposit)
        {
            try
            {
                ObservableCollection<CustomerPayEntity> customerPayTableCollection = new ObservableCollection<CustomerPayEntity>();
                foreach (var itemObject in processReceiptInputData)
                {
                    // This runs before the bank amounts below divide by the item's rate, so a zero
                    // rate acts as 1.
                    if (itemObject.ExchangeValue == 0)
                    {
                        itemObject.ExchangeValue = 1;
                    }

                    // The home-currency amount is rounded to 2 places. The bank amount below is
                    // not rounded.
                    decimal decPaidReceit = Math.Round(itemObject.PaidTotal * salesHelperEntity.ExchangeValue, 2);
                    decimal bankAmountF = itemObject.PaidTotal * salesHelperEntity.ExchangeValue / (itemObject.ExchangeValue == 0 ? 1 : itemObject.ExchangeValue);

                    // PayBy is the zero-based tender index. Dept needs the selected department
                    // text to start with four digits: "0012…" gives 12. For a foreign tender with
                    // PaidTotal 100, customer rate 1.5 and tender rate 2, bankAmountF is 75,
                    // BankAmount is 150 and BankAmountF is 75. Foreign customers get the amount
                    // rounded by their rate, plus the document number in the comment.
                    customerPayTableCollection.Add(new CustomerPayEntity()
                    {
                        CustPayID = itemObject.CustPayID,
                        SystemDate = salesHelperEntity.SystemDate == DateTime.MinValue ? DateTime.Now : salesHelperEntity.SystemDate,
                        JournalDate = salesHelperEntity.JournalDate,
                        UserName = salesHelperEntity.UserName,
                        JourID = jourID,
                        CustName = salesHelperEntity.CustName,
                        Source = itemObject.RCNumber,
                        BankAcct = itemObject.AccountNumber,
                        Amount = !salesHelperEntity.IsForeign ? itemObject.PaidTotal : decPaidReceit,
                        Deposit = isHPDeposit ? (!salesHelperEntity.IsForeign ? itemObject.PaidTotal : decPaidReceit) : 0,
                        IsReversed = false,
                        IsReversal = false,
                        Comment = isHPDeposit ? salesHelperEntity.DocumentNumber + itemObject.Comments : salesHelperEntity.IsForeign ? salesHelperEntity.DocumentNumber + itemObject.Comments : salesHelperEntity.Reference + itemObject.Comments,
                        PayBy = itemObject.TenderTypeIndex - 1,
                        Dept = string.IsNullOrEmpty(salesHelperEntity.SelectedDepartment) || salesHelperEntity.SelectedDepartmentIndex == 0 || !SystemVariables.PL_DepartmentsEnabled ? 0 : Convert.ToInt32(salesHelperEntity.SelectedDepartment.Substring(0, 4)),
                        Currency = !salesHelperEntity.IsForeign ? SystemVariables.PL_HomeCurrencyCode : salesHelperEntity.CustomerCurrencyCode,
                        IsForeign = salesHelperEntity.IsForeign,
                        Exchange = !salesHelperEntity.IsForeign ? 1 : salesHelperEntity.ExchangeValue,
                        AmountF = !salesHelperEntity.IsForeign ? 0 : itemObject.PaidTotal,
                        DepositF = !salesHelperEntity.IsForeign ? 0 : isHPDeposit ? itemObject.PaidTotal : 0,
                        IsFromInvPaymt = true,
                        BankCurrency = (itemObject.IsForeignTenderType && itemObject.CurrencyCode != null) ? itemObject.CurrencyCode : SystemVariables.PL_HomeCurrencyCode,
                        PaidBy = itemObject.TenderTypeName,
                        IsForeignBank = itemObject.IsForeignTenderType,
                        BankExchange = !itemObject.IsForeignTenderType ? 1 : itemObject.ExchangeValue,
                        BankAmount = (!itemObject.IsForeignTenderType ? bankAmountF : (bankAmountF * itemObject.ExchangeValue)),
                        BankAmountF = (!itemObject.IsForeignTenderType ? 0 : bankAmountF)
                    });
                }
                return customerPayTableCollection;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// It appends one deposit transaction per item to the shared
        /// _customerTransactionTableCollection field and returns nothing, so the caller must clear
        /// the field first. Every row is recorded as a negative amount in home currency at rate 1,
        /// with no foreign amount, even when the customer is foreign.
        /// </summary>
        private void BindCustomerTransactionData(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, bool isHPDeposit)
        {
            try
            {
                foreach (var itemObject in processReceiptInputData)
                {
                    decimal decPaidReceit = Math.Round(itemObject.PaidTotal * salesHelperEntity.ExchangeValue, 2);
                    // CustTrID comes from the numbering loop. For non-HP-deposit receipts every
                    // item carries the same ID.
                    _customerTransactionTableCollection.Add(new CustTransEntity()
                    {
                        CustTrID = itemObject.CustTransactionID,
                        SystemDate = salesHelperEntity.SystemDate == DateTime.MinValue ? DateTime.Now : salesHelperEntity.SystemDate,
                        JournalDate = salesHelperEntity.JournalDate,
                        UserName = salesHelperEntity.UserName,
                        CustName = salesHelperEntity.CustName,
                        InvDocID = null,
                        InvDepNumber = "Deposit",
                        SoNumber = string.Empty,
                        TransType = (byte)CustTransTypeEnum.Deposit,
                        InvAmount = itemObject.PaidTotal * -1,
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
                        OrdDocID = null
                    });
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// It returns one detail row per item, linking the item's payment ID to its transaction ID.
        /// jourID and isHPDeposit are not used here.
        /// </summary>
        private ObservableCollection<CustTransDTEntity> BindCustomerTransactionDTData(SalesHelperEntity salesHelperEntity, List<ProcessReceiptInputEntity> processReceiptInputData, long jourID, bool isHPDeposit)
        {
            try
            {
                ObservableCollection<CustTransDTEntity> customerTransactionDTCollection = new ObservableCollection<CustTransDTEntity>();
                foreach (var itemObject in processReceiptInputData)
                {
                    decimal decPaidReceit = Math.Round(itemObject.PaidTotal * salesHelperEntity.ExchangeValue, 2);

                    // Amounts are negative as deposits. For a foreign customer with PaidTotal 100
                    // and rate 1.5, Amount is -150, AmountF is -100 and AmtOwingAtTimeF is 100.
                    // AmtOwingAtTime takes the item's Total whatever the currency.
                    customerTransactionDTCollection.Add(new CustTransDTEntity()
                    {
                        JournalDate = salesHelperEntity.JournalDate,
                        CustTrID = itemObject.CustTransactionID,
                        CustPayID = itemObject.CustPayID,
                        Amount = !salesHelperEntity.IsForeign ? itemObject.PaidTotal * -1 : decPaidReceit * -1,
                        AmtOwingAtTime = itemObject.Total,
                        AmountF = !salesHelperEntity.IsForeign ? 0 : itemObject.PaidTotal * -1,
                        AmtOwingAtTimeF = !salesHelperEntity.IsForeign ? 0 : itemObject.PaidTotal,
                        IsForeign = salesHelperEntity.IsForeign,
                        TransType = (byte)CustTransTypeEnum.Deposit,
                        Reversed = false
                    });
                }
                return customerTransactionDTCollection;
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
