/*
 * Adds sales-document persistence to SalesService: parcel and parcel-dimension rows for orders and
 * invoices, payment-plan deposits, SqlDataRecord streams for table-valued parameters, and
 * delivery-method lookups. Most methods drive the shared _dBContext the same way: set a procedure
 * name, start a parameter list, add values, then execute from that state, so these steps must stay
 * together and in order. The deposit path chains several writes: tender rows, a customer data row,
 * a GL receipt journal, and receipts built from the stored plan. Those steps share the totalPmt
 * field, which the payment-plan record builder adds to as its rows are enumerated and the deposit
 * writer then reads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Transactions;

using Microsoft.SqlServer.Server;

using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Model;

using NorreLio.Obberen.Common.Settings;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region Methods
       
        /// <summary>
        /// Writes one parcel row for the document passed in docNumber, sending the waybill, service
        /// type, parcel count, mass, dimensions and five receiver address lines. Returns the
        /// constant "Done" on success and rethrows any exception.
        /// </summary>
        public string OrderDocParcelInsert(string docNumber, InvoiceDocParcelsEntity invoiceDocParcelsEntity)
        {
            try
            {

                // The procedure name and parameter list live on the shared _dBContext, so they are
                // reset here immediately before this call builds its command from them.
                this._dBContext.ProcedureName = "OrderDocParcelInsert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", docNumber);
                this._dBContext.AddParameters("WaybillNo", invoiceDocParcelsEntity.WaybillNo);
                this._dBContext.AddParameters("ServiceType", invoiceDocParcelsEntity.ServiceType);
                this._dBContext.AddParameters("NoOfParcel", invoiceDocParcelsEntity.NoOfParcel);
                this._dBContext.AddParameters("Mass", invoiceDocParcelsEntity.Mass);
                this._dBContext.AddParameters("Height", invoiceDocParcelsEntity.Height);
                this._dBContext.AddParameters("Length", invoiceDocParcelsEntity.Length);
                this._dBContext.AddParameters("Width", invoiceDocParcelsEntity.Width);
                this._dBContext.AddParameters("ReceiverAddr1", invoiceDocParcelsEntity.ReceiverAddr1);
                this._dBContext.AddParameters("ReceiverAddr2", invoiceDocParcelsEntity.ReceiverAddr2);
                this._dBContext.AddParameters("ReceiverAddr3", invoiceDocParcelsEntity.ReceiverAddr3);
                this._dBContext.AddParameters("ReceiverAddr4", invoiceDocParcelsEntity.ReceiverAddr4);
                this._dBContext.AddParameters("ReceiverAddr5", invoiceDocParcelsEntity.ReceiverAddr5);

                _dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());


                return "Done";


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same parcel insert as OrderDocParcelInsert but against InvDocParcelInsert, taking the
        /// document key from the entity's InvDocID rather than from a separate argument.
        /// </summary>
        public string InvDocParcelInsert( InvoiceDocParcelsEntity invoiceDocParcelsEntity)
        {
            try
            {

                this._dBContext.ProcedureName = "InvDocParcelInsert";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("DocNumber", invoiceDocParcelsEntity.InvDocID);
                this._dBContext.AddParameters("WaybillNo", invoiceDocParcelsEntity.WaybillNo);
                this._dBContext.AddParameters("ServiceType", invoiceDocParcelsEntity.ServiceType);
                this._dBContext.AddParameters("NoOfParcel", invoiceDocParcelsEntity.NoOfParcel);
                this._dBContext.AddParameters("Mass", invoiceDocParcelsEntity.Mass);
                this._dBContext.AddParameters("Height", invoiceDocParcelsEntity.Height);
                this._dBContext.AddParameters("Length", invoiceDocParcelsEntity.Length);
                this._dBContext.AddParameters("Width", invoiceDocParcelsEntity.Width);
                this._dBContext.AddParameters("ReceiverAddr1", invoiceDocParcelsEntity.ReceiverAddr1);
                this._dBContext.AddParameters("ReceiverAddr2", invoiceDocParcelsEntity.ReceiverAddr2);
                this._dBContext.AddParameters("ReceiverAddr3", invoiceDocParcelsEntity.ReceiverAddr3);
                this._dBContext.AddParameters("ReceiverAddr4", invoiceDocParcelsEntity.ReceiverAddr4);
                this._dBContext.AddParameters("ReceiverAddr5", invoiceDocParcelsEntity.ReceiverAddr5);

                _dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());


                return "Done";


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Stores the dimension rows for every parcel in parcelDataList under docNumber. On SQL
        /// Server it does this in one call with a table-valued parameter; on other providers it
        /// makes one procedure call per item. Returns "Done", or rethrows.
        /// </summary>
        public string OrderDocParcelDimensionInsert(string docNumber, List<InvoiceDocParcelsEntity> parcelDataList)
        {
            try
            {
                // If an exception escapes before Complete, disposing the scope rolls the work
                // back, so either every dimension row is stored or none is.
                using (TransactionScope scope = new TransactionScope())
                {
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter innerDataTable = new SqlParameter();
                        innerDataTable.ParameterName = "OrderDocParcelsDimensionsData";
                        innerDataTable.SqlDbType = SqlDbType.Structured;
                        // The record stream comes from CreateSqlDataRecords and is tied to the
                        // OrderDocParcelsDimensionsTableType table type. Its columns must match
                        // that type.
                        innerDataTable.Value = CreateSqlDataRecords(docNumber, parcelDataList);
                        innerDataTable.TypeName = "OrderDocParcelsDimensionsTableType";
                        _dBContext.ExecuteWithStoreProcedure("OrderDocParcelsDimensionsInsert @OrderDocParcelsDimensionsData, @DocNumber,", innerDataTable, new SqlParameter("DocNumber", SqlDbType.NVarChar) { Value = docNumber });
                        _dBContext.Save();
                    }
                    else
                    {
                        // Each item is a separate call with its own fresh parameter list, and Save
                        // runs after every item. They all still fall under the surrounding
                        // transaction scope. An empty list makes no calls but still completes the
                        // scope.
                        foreach (var item in parcelDataList)
                        {
                            this._dBContext.ProcedureName = "OrderDocParcelsDimensionsInsert";
                            this._dBContext.CreateParameters();
                            // The document goes in as OrdDocID here, whereas the SQL Server path
                            // passes it as DocNumber.
                            this._dBContext.AddParameters("OrdDocID", docNumber);
                            this._dBContext.AddParameters("LineNo", item.LineNo);
                            this._dBContext.AddParameters("ParcelType", item.ParcelType);
                            this._dBContext.AddParameters("Mass", item.Mass);
                            this._dBContext.AddParameters("Height", item.Height);
                            this._dBContext.AddParameters("Length", item.Length);
                            this._dBContext.AddParameters("Width", item.Width);
                            _dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    scope.Complete();
                }

                return "Done";


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The invoice counterpart of OrderDocParcelDimensionInsert. It has the same two provider
        /// paths and the same all-or-nothing transaction scope, but calls the
        /// InvoiceDocParcelsDimensionsInsert procedure.
        /// </summary>
        public string InvoiceDocParcelDimensionInsert(string docNumber, List<InvoiceDocParcelsEntity> parcelDataList)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (_dBContext.ProviderType == Model.DBContext.DataProvider.SqlServer)
                    {
                        SqlParameter innerDataTable = new SqlParameter();
                        innerDataTable.ParameterName = "InvoiceDocParcelsDimensionsData";
                        innerDataTable.SqlDbType = SqlDbType.Structured;
                        innerDataTable.Value = CreateSqlDataRecords(docNumber, parcelDataList);
                        // The invoice path reuses the order table type name, so both procedures
                        // must accept rows of that same shape.
                        innerDataTable.TypeName = "OrderDocParcelsDimensionsTableType";
                        _dBContext.ExecuteWithStoreProcedure("InvoiceDocParcelsDimensionsInsert @InvoiceDocParcelsDimensionsData, @DocNumber,", innerDataTable, new SqlParameter("DocNumber", SqlDbType.NVarChar) { Value = docNumber });
                        _dBContext.Save();
                    }
                    else
                    {
                        foreach (var item in parcelDataList)
                        {
                            this._dBContext.ProcedureName = "InvoiceDocParcelsDimensionsInsert";
                            this._dBContext.CreateParameters();
                            this._dBContext.AddParameters("OrdDocID", docNumber);
                            this._dBContext.AddParameters("LineNo", item.LineNo);
                            this._dBContext.AddParameters("ParcelType", item.ParcelType);
                            this._dBContext.AddParameters("Mass", item.Mass);
                            this._dBContext.AddParameters("Height", item.Height);
                            this._dBContext.AddParameters("Length", item.Length);
                            this._dBContext.AddParameters("Width", item.Width);
                            _dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    scope.Complete();
                }

                return "Done";


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the deposit and payment plan for a sales document and returns true unless receipt
        /// processing reports failure. With isNew false it only copies the plan from an earlier
        /// document. With isNew true it writes the tender rows, a customer data row, a GL receipt
        /// journal and receipts, in that order, because each later step uses results of the earlier
        /// ones.
        /// </summary>
        private Boolean WriteTblPaymentPlanDeposit(SalesHelperEntity salesHelper,bool isNew = false, bool isForeign=false)
        {
            try
            {
                if (!isNew)
                {
                    // Copy path: the old document number is ExistingDANumber when IsConvertingDA
                    // is set, otherwise ExistingSOSQNumber. Nothing further runs, and the method
                    // returns true.
                    this._dBContext.ProcedureName = "PaymentPlanInsertFromExisting";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    this._dBContext.AddParameters("ReqDate", salesHelper.Required);
                    this._dBContext.AddParameters("DocNumberOld", salesHelper.IsConvertingDA ? salesHelper.ExistingDANumber : salesHelper.ExistingSOSQNumber);
                    this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                    this._dBContext.Save();
                }
                else
                {
                    // Tender rows are sent only when the list has entries. With a null or empty
                    // list no rows are enumerated, so nothing is added to totalPmt here.
                    if (salesHelper.PaymentPlanTenderTypeEntities != null && salesHelper.PaymentPlanTenderTypeEntities.Count > 0)
                    {
                        SqlParameter innerDataTable = new SqlParameter();
                        innerDataTable.ParameterName = "PaymentPlanData";
                        innerDataTable.SqlDbType = SqlDbType.Structured;
                        // CreateSqlDataRecordsForPaymentPlan yields rows lazily and adds each
                        // row's amount to totalPmt as it goes. totalPmt therefore only holds this
                        // plan's sum after the command has consumed every row.
                        innerDataTable.Value = CreateSqlDataRecordsForPaymentPlan(salesHelper.PaymentPlanTenderTypeEntities, salesHelper, isForeign);
                        innerDataTable.TypeName = "PaymentPlanDepositTableType";
                        // Starts a new parameter list on the shared context even though this call
                        // passes its two parameters directly.
                        this._dBContext.CreateParameters();
                        this._dBContext.ExecuteWithStoreProcedure("PaymentPlanInsertNew @PaymentPlanData, @DocNumber", innerDataTable, new SqlParameter("DocNumber", SqlDbType.VarChar, 50) { Value = salesHelper.DocumentNumber });
                        this._dBContext.Save();
                    }

                    // Read only after the tender insert above, since totalPmt is filled while that
                    // insert enumerates the records.
                    decimal payAmount = totalPmt;

                    //create customer data
                    this._dBContext.ProcedureName = "CustomerDataInsert";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    this._dBContext.AddParameters("CustID", salesHelper.CustName);
                    this._dBContext.AddParameters("SystemDate", DateTime.Today);
                    
                    this._dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                    this._dBContext.AddParameters("UserName", salesHelper.UserName);
                    this._dBContext.AddParameters("InvDocID", DBNull.Value);
                    this._dBContext.AddParameters("InvDepNumber", salesHelper.Reference);
                    // Per the existing note, TransType 1 marks the row as a sales invoice.
                    this._dBContext.AddParameters("TransType", 1);//1-Sales Invoice
                    // Home-currency documents store Total as the home amount, a foreign amount of
                    // 0, the home currency code and an exchange rate of 1.
                    if (!salesHelper.IsForeign)
                    {
                        this._dBContext.AddParameters("InvAmount", salesHelper.Total);
                        this._dBContext.AddParameters("InvAmountF", 0);
                        this._dBContext.AddParameters("Currency", salesHelper.PL_HomeCurrencyCode);
                        this._dBContext.AddParameters("IsForeign", false);
                        this._dBContext.AddParameters("Exchange", 1);
                    }
                    else
                    {
                        // For foreign documents the home amount is the sum of the three products,
                        // each rounded to 2 places on its own. For example, SubTotal 100,
                        // DiscountAmount 0, VAT 15 and ExchangeValue 1.5 give 150 + 0 + 22.5 =
                        // 172.5. InvAmountF then carries the unconverted Total.
                        decimal tmpSubTotal = Math.Round((salesHelper.SubTotal * salesHelper.ExchangeValue), 2);
                        decimal tmpDiscountAmt = Math.Round((salesHelper.DiscountAmount * salesHelper.ExchangeValue), 2);
                        decimal tmpVatAmt = Math.Round((salesHelper.VAT * salesHelper.ExchangeValue), 2);
                        decimal tmpTotal = tmpSubTotal + tmpDiscountAmt + tmpVatAmt;

                        this._dBContext.AddParameters("InvAmount", tmpTotal);
                        this._dBContext.AddParameters("InvAmountF", salesHelper.Total);
                        this._dBContext.AddParameters("Currency", salesHelper.CustomerCurrencyCode);
                        this._dBContext.AddParameters("IsForeign", true);
                        this._dBContext.AddParameters("Exchange", salesHelper.ExchangeValue);

                    }
                    this._dBContext.AddParameters("IsDocReRated", false);
                    this._dBContext.AddParameters("ReRated", DBNull.Value);
                    this._dBContext.AddParameters("ReRateCumltveValue", 0);
                    this._dBContext.AddParameters("IsSettled", false);
                    this._dBContext.AddParameters("DiscAvail", 0);
                    this._dBContext.AddParameters("DiscAvailF", 0);
                    this._dBContext.AddParameters("DiscExpires", salesHelper.JournalDate);
                    this._dBContext.AddParameters("DueDate", salesHelper.DueDate);
                    this._dBContext.AddParameters("JEDocID", DBNull.Value);
                    this._dBContext.AddParameters("CustPayID", DBNull.Value);
                    // The same home/foreign split is repeated for Amount and AmtOwingAtTime, so
                    // both the amount and the owing-at-time values start equal to the invoice
                    // amount.
                    if (!salesHelper.IsForeign)
                    {
                        this._dBContext.AddParameters("Amount", salesHelper.Total);
                        this._dBContext.AddParameters("AmtOwingAtTime", salesHelper.Total);
                        this._dBContext.AddParameters("AmountF", 0);
                        this._dBContext.AddParameters("AmtOwingAtTimeF", 0);
                    }
                    else
                    {
                        decimal tmpSubTotal = Math.Round((salesHelper.SubTotal * salesHelper.ExchangeValue), 2);
                        decimal tmpDiscountAmt = Math.Round((salesHelper.DiscountAmount * salesHelper.ExchangeValue), 2);
                        decimal tmpVatAmt = Math.Round((salesHelper.VAT * salesHelper.ExchangeValue), 2);
                        decimal tmpTotal = tmpSubTotal + tmpDiscountAmt + tmpVatAmt;
                        this._dBContext.AddParameters("Amount", tmpTotal);
                        this._dBContext.AddParameters("AmtOwingAtTime", tmpTotal);
                        this._dBContext.AddParameters("AmountF", salesHelper.Total);
                        this._dBContext.AddParameters("AmtOwingAtTimeF", salesHelper.Total);
                    }

                    this._dBContext.AddParameters("IsReversed", false);
                    this._dBContext.AddParameters("PayAmount", payAmount);
                    // The procedure's first returned value is kept as the customer data id and
                    // passed to ProcessReceipt later. If no rows come back, FirstOrDefault gives
                    // 0.
                    long CustomerDataInsertResult = _dBContext.ExecWithStoreProcedure<long>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).FirstOrDefault();

                    _dBContext.Save();

                    // Looks up the customer description for the journal comment. If no customer
                    // has this name, FirstOrDefault returns null and reading strCustDesc throws.
                    string custName = _dBContext.Repository<tblCustomer>().Table().Where(c => c.strCustName == salesHelper.CustName).FirstOrDefault().strCustDesc;





                    //create receipt
                    decimal payAmountRC = 0;
                    // The receipt amount is the sum of absolute tender amounts, so the signs do
                    // not offset each other. For example, 50 and -20 give 70. It stays 0 when the
                    // tender list is null.
                    if (salesHelper.PaymentPlanTenderTypeEntities != null)
                        payAmountRC = Math.Abs(salesHelper.PaymentPlanTenderTypeEntities.Sum(p=> Math.Abs(p.MethodAmount)));

                    decimal exchangeRate = 1;
                    if (salesHelper.IsForeign)
                    {
                        exchangeRate = salesHelper.ExchangeValue;
                    }
                    string _debitAccount;

                    // Uses the customer's own deposit account when GetDepositAccount returns a
                    // non-blank value, and falls back to the document's linked deposits account
                    // otherwise.
                    _debitAccount = new GLEntryService().GetDepositAccount(salesHelper.CustName);
                    _debitAccount = !String.IsNullOrWhiteSpace(_debitAccount) ?
                        _debitAccount : salesHelper.LinkedAcctDoc_Deposits;

                    // The journal is opened in the customer currency. For home-currency documents
                    // the rate is 1, and for foreign ones it is ExchangeValue.
                    GLEntry t_GLJournal = new GLEntry(salesHelper.JournalDate, salesHelper.CustomerCurrencyCode, exchangeRate, false,
                        salesHelper.UserName);

                    t_GLJournal.CallingModule = GLEntry.JournalModule.aecjm_CustomersAndSales;
                    t_GLJournal.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Receipts;
                    t_GLJournal.BankReconType = GLEntry.BankReconTransModuleTypes.Customer;
                    t_GLJournal.CustVendGenInvID = salesHelper.CustName;
                    t_GLJournal.EntryType = GLEntry.JournalEntryType.aecjet_Receipts;
                    t_GLJournal.PayType = GLEntry.JournalEntryPayType.InvoicePayment;
                    t_GLJournal.Comment = salesHelper.CustName + " - " + custName;
                    t_GLJournal.Source = salesHelper.DocumentNumber;
                    // Home currency: the first entry goes to the document's account with
                    // payAmountRC and carries the home currency and rate 1 in its own arguments.
                    // The deposit account gets the matching entry with the opposite flag, but only
                    // when payAmountRC is not 0.
                    if (!salesHelper.IsForeign)
                    {
                        t_GLJournal.AddEntry(mSysFunctions.GetAccountNumber(salesHelper.AccountNumber), payAmountRC, false, salesHelper.DocumentNumber, mSysFunctions.GetDepartmentNumber(salesHelper.LinkedAccountSession_AcctNo), 0, string.Empty, false, salesHelper.PL_HomeCurrencyCode, 1, false, false, false, string.Empty);
                        t_GLJournal.CurrencyCode = salesHelper.CustomerCurrencyCode;
                        t_GLJournal.ExchangeRate = exchangeRate;
                        if (payAmountRC != 0) t_GLJournal.AddEntry(_debitAccount, payAmountRC, true, salesHelper.DocumentNumber, mSysFunctions.GetDepartmentNumber(salesHelper.LinkedAccountSession_AcctNo), 0, string.Empty, false, string.Empty, 0, false, false, false, string.Empty);
                    }
                    else
                    {
                        // Foreign currency: both entries use totalPmt converted and rounded to 2
                        // places. For example, 200 at rate 1.25 gives 250. The deposit entry also
                        // passes totalPmt in the argument where the home branch passes 0, and it
                        // is skipped when totalPmt is 0.
                        decimal RetainedEarningAmount;
                        RetainedEarningAmount = 0;
                        RetainedEarningAmount = Math.Round(totalPmt * exchangeRate, 2);
                        t_GLJournal.AddEntry(mSysFunctions.GetAccountNumber(salesHelper.AccountNumber), RetainedEarningAmount, false, salesHelper.DocumentNumber, mSysFunctions.GetDepartmentNumber(salesHelper.LinkedAccountSession_AcctNo), 0, string.Empty, false, salesHelper.PL_HomeCurrencyCode, 1, false, false, false, string.Empty);
                        t_GLJournal.CurrencyCode = salesHelper.CustomerCurrencyCode;
                        t_GLJournal.ExchangeRate = exchangeRate;
                        if (totalPmt != 0) t_GLJournal.AddEntry(_debitAccount, RetainedEarningAmount, true, salesHelper.DocumentNumber, mSysFunctions.GetDepartmentNumber(salesHelper.LinkedAccountSession_AcctNo), totalPmt, string.Empty, false, string.Empty, 0, false, false, false, string.Empty);
                    }

                    GLEntryHelperEntity model2 = new GLEntryHelperEntity()
                    {
                        LinkedAcctTrans_CurrencyExchange = salesHelper.LinkedAcctDoc_CurrencyExchange,
                        LinkedAcctTrans_CurrentEarnings = salesHelper.LinkedAcctDoc_CurrentEarnings,
                        LinkedAcctTrans_DeliveryAdvice = salesHelper.LinkedAcctDoc_DeliveryAdvice,
                        CurrentUser = salesHelper.UserName,
                        LinkedAcctCY_CurrentEarnings = salesHelper.GLHelper.LinkedAcctCY_CurrentEarnings,
                        LinkedAcctCY_RetainedEarnings = salesHelper.GLHelper.LinkedAcctCY_RetainedEarnings
                    };

                    // Commits the journal with the linked accounts gathered in model2.
                    // RETURNTransJournalNumber is read only afterwards, and that number is passed
                    // to ProcessReceipt.
                    t_GLJournal.uCommit(model2, true, false, 0, false, 0);
                    long t_FCTransJournal = t_GLJournal.RETURNTransJournalNumber;


                    // Reads back the stored plan lines for this document, because the receipts are
                    // built from what the database now holds rather than from the entities in
                    // memory.
                    this._dBContext.ProcedureName = "GetPaymentDepositInformation";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    var paymentPlanEntities = new List<PaymentPlanDepositEntity>(this._dBContext.ExecWithStoreProcedure<PaymentPlanDepositEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()));

                    List<ProcessReceiptInputEntity> receiptInputEntities = new List<ProcessReceiptInputEntity>();

                    if (paymentPlanEntities != null && paymentPlanEntities.Count > 0)
                    {
                        foreach (var dr in paymentPlanEntities)
                        {
                            // Only lines with a non-zero Total that are not marked IsAccount
                            // become receipt inputs. The others are skipped.
                            if (dr.Total != 0 && !dr.IsAccount)
                            {
                                _salesHelperService.IsDuplicateReceiptNumber = false;

                                string _receiptNumber = string.Empty;
                                // Every line taken in this loop gets the same receipt number,
                                // NextDocNumberReceipts1 from salesHelper. The helper service is
                                // also primed with the next RC number, the receipt number, and a
                                // cleared duplicate flag.
                                _salesHelperService.nextRCNumber = salesHelper.NextRCNumber;
                                _receiptNumber = salesHelper.NextDocNumberReceipts1;
                                _salesHelperService.RecNum = _receiptNumber;

                                receiptInputEntities.Add(new ProcessReceiptInputEntity
                                {
                                    AccountNumber = Convert.ToString(dr.GLNumber),
                                    PaidTotal = dr.Total,
                                    Total = dr.Total,
                                    TenderTypeIndex = dr.DisplayOrder,
                                    TenderTypeName = dr.PaymentTypeName,
                                    Comments = string.Empty,
                                    ReceiptNumber = _receiptNumber
                                });


                            }
                        }

                        // ProcessReceipt runs once for all collected lines, even if none
                        // qualified. If it returns false, the duplicate flag is cleared and the
                        // method returns false without throwing.
                        if (!_salesHelperService.ProcessReceipt(salesHelper, receiptInputEntities, t_FCTransJournal, CustomerDataInsertResult, false))
                        {
                            _salesHelperService.IsDuplicateReceiptNumber = false;
                            return false;
                        }

                    }

                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Produces one table-valued-parameter row per tender type for PaymentPlanDepositTableType.
        /// As a side effect, it adds each row's signed amount to the shared totalPmt field when
        /// that row is yielded.
        /// </summary>
        internal static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForPaymentPlan(IEnumerable<TenderTypesEntity> tenderTypes, SalesHelperEntity salesHelper, bool isForeign)
        {
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("DocumentID", SqlDbType.NVarChar,50),
                new SqlMetaData("PaymentTypeName", SqlDbType.NVarChar,20),
                new SqlMetaData("GLNumber", SqlDbType.NVarChar,50),
                new SqlMetaData("Total", SqlDbType.Money),
                new SqlMetaData("Reference", SqlDbType.VarChar,100),
                new SqlMetaData("Currency", SqlDbType.NVarChar,3),
                new SqlMetaData("IsForeign", SqlDbType.Bit),
                new SqlMetaData("Exchange", SqlDbType.Decimal,18,6),
                new SqlMetaData("TotalF", SqlDbType.Money)
            };
            // One SqlDataRecord is reused for every row and overwritten on each pass, so the
            // consumer must read each yielded row before asking for the next one.
            SqlDataRecord lineRow = new SqlDataRecord(metaData);
            foreach (TenderTypesEntity line in tenderTypes)
            {
                lineRow.SetSqlString(0, salesHelper.DocumentNumber);
                lineRow.SetSqlString(1, line.Name);
                // A blank or whitespace MethodAccount is sent as NULL in the GLNumber column.
                if (!String.IsNullOrWhiteSpace(line.MethodAccount))
                    lineRow.SetSqlString(2, line.MethodAccount);
                else lineRow.SetDBNull(2);
                decimal amount;
                // When the document Total is negative, each tender amount is negated before it is
                // stored and added to totalPmt. For example, Total -80 with a tender of 30 stores
                // -30.
                if (salesHelper.Total < 0)
                {
                    amount = line.MethodAmount * -1;
                    lineRow.SetSqlMoney(3, amount);
                    totalPmt += amount;
                }
                else
                {
                    amount = line.MethodAmount;
                    lineRow.SetSqlMoney(3, amount);
                    totalPmt += amount;
                }
               
                lineRow.SetSqlString(4, line.MethodReference);
                // Home-currency rows carry the home currency code, IsForeign false, an exchange
                // rate of 1 and a TotalF of 0.
                if (!isForeign)
                {
                    lineRow.SetSqlString(5, salesHelper.PL_HomeCurrencyCode);
                    lineRow.SetSqlBoolean(6, false);
                    lineRow.SetSqlDecimal(7, 1);
                     lineRow.SetSqlMoney(8, 0);
                }
                else
                {
                    // Foreign rows carry the customer currency and exchange rate. Total is
                    // overwritten with the amount converted and rounded to 2 places, while TotalF
                    // keeps the unconverted amount. For example, 40 at rate 1.5 gives Total 60 and
                    // TotalF 40. totalPmt still receives the unconverted amount.
                    lineRow.SetSqlString(5, salesHelper.CustomerCurrencyCode);
                    lineRow.SetSqlBoolean(6, true);
                    lineRow.SetSqlDecimal(7, salesHelper.ExchangeValue);
                    decimal tmpTotalF = Math.Round(amount * salesHelper.ExchangeValue, 2);
                    lineRow.SetSqlMoney(8, amount);
                     lineRow.SetSqlDecimal(3, tmpTotalF);
                }
               
                yield return lineRow;
            }
        }
        /// <summary>
        /// Builds LineNo, QtyRemaining and StockQtyRemain rows for each sales-order line.
        /// QtyRemaining is taken from the ReturnQtyRemainingNew method, and a single record is
        /// reused across yields.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocDTUpdate(List<SOLinesEntity> soLineEntities)
        {
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("QtyRemaining", SqlDbType.Money),
                new SqlMetaData("StockQtyRemain", SqlDbType.Money),
            };
            SqlDataRecord lineRow = new SqlDataRecord(metaData);
            foreach (SOLinesEntity line in soLineEntities)
            {
                lineRow.SetSqlInt32(0, line.LineNo);
                lineRow.SetSqlMoney(1, line.ReturnQtyRemainingNew());
                lineRow.SetSqlMoney(2, line.ReturnQtyRemainingStock);

                yield return lineRow;
            }
        }
        /// <summary>
        /// Same row shape as CreateSqlDataRecordsForOrderDocDTUpdate. The only difference is that
        /// QtyRemaining comes from the ReturnQtyRemaining property instead of
        /// ReturnQtyRemainingNew.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForOrderDocDADTUpdate(List<SOLinesEntity> soLineEntities)
        {
            SqlMetaData[] metaData = new SqlMetaData[]
            {
                new SqlMetaData("LineNo", SqlDbType.Int),
                new SqlMetaData("QtyRemaining", SqlDbType.Money),
                new SqlMetaData("StockQtyRemain", SqlDbType.Money),
            };
            SqlDataRecord lineRow = new SqlDataRecord(metaData);
            foreach (SOLinesEntity line in soLineEntities)
            {
                lineRow.SetSqlInt32(0, line.LineNo);
                lineRow.SetSqlMoney(1, line.ReturnQtyRemaining);
                lineRow.SetSqlMoney(2, line.ReturnQtyRemainingStock);

                yield return lineRow;
            }
        }
        #endregion
        private string DecryptVoucherPin(string encryptedVoucherPin)
        {
            try
            {
                string voucherPin = string.Empty;

                try
                {
                    System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();

                    var rijndaelManaged = new System.Security.Cryptography.RijndaelManaged { Mode = System.Security.Cryptography.CipherMode.ECB, Padding = System.Security.Cryptography.PaddingMode.Zeros, BlockSize = 128, KeySize = 128 };
                    rijndaelManaged.GenerateKey();
                    rijndaelManaged.GenerateIV();

                }
                catch (Exception ex)
                {
                    voucherPin = encryptedVoucherPin;
                    throw ex;
                }
                return voucherPin;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #region Enterprise integration

        /// <summary>
        /// Check if enable environment integration is checked
        /// </summary>
        /// <param name="selectedDeliveryMethod"></param>
        /// <returns></returns>
        public bool ChkEnbleEnvironIntegration(string selectedDeliveryMethod)
        {
            try
            {
                // Returns false when no delivery method has this code. Otherwise it returns true
                // only when both the environment flag and the sales-invoice flag are set.
                var tblDeliveryMethod = _dBContext.Repository<tblDeliveryMethod>().Table().Where(a => a.strDelMethodCode == selectedDeliveryMethod).FirstOrDefault();
                if (tblDeliveryMethod == null)
                {
                    return false;
                }
                return tblDeliveryMethod.bitEnableEnviron && tblDeliveryMethod.bitSalesInvoice;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Delivery Methods
        /// </summary>
        /// <param name="selectedItem"></param>
        /// <returns></returns>
        public DeliveryMethodsEntity GetDeliveryMethods(string selectedItem)
        {
            try
            {
                // The projection runs inside the query, so only these four columns are read. A
                // code that matches nothing returns null rather than an empty entity.
                var tblDeliveryMeth = _dBContext.Repository<tblDeliveryMethod>().Table().Where(a => a.strDelMethodCode == selectedItem).Select(x => new DeliveryMethodsEntity
                {
                    IsEnableEnvironment = x.bitEnableEnviron,
                    IsSalesInvoice = x.bitSalesInvoice,
                    IsSalesOrder = x.bitSalesOrder,
                    CourierOption = x.strCourierOpt

                }).FirstOrDefault();

                return tblDeliveryMeth;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
