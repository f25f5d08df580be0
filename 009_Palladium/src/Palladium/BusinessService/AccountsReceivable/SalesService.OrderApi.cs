/*
 * Part of the sales service: it streams sales line rows and invoice document dimension rows as SQL
 * records, reads customer, document, tender, delivery-method and stock data, and saves an order
 * document. The lookups go through the shared _dBContext, either as LINQ queries on a repository
 * table or by setting a stored procedure name and parameters on the context and then executing it.
 * AddUpdateOrderDoc saves the document through SalesDocument inside one transaction. For a layby
 * that is not being adjusted, it also records one receipt for each paying split tender and saves
 * the user's location in that transaction. After the commit it saves any signature documents, and
 * on failure it may append the serialized request to a JSON error log before rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Transactions;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using EntityState = System.Data.Entity.EntityState;

namespace Palladium.BusinessService.AccountsReceivable
{
    public partial class SalesService : BaseService
    {
        #region Private Methods

        /// <summary>
        /// Returns a lazy sequence, so nothing runs until the caller enumerates it. At that point
        /// the input is copied with ToList and each line is written into the record, one line at a
        /// time.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSalesREDT(IEnumerable<SalesREDTCustomEntity> SalesREDTCustomEntities)
        {
            // The column order, names and types here must match the ordinals used by the Set calls
            // below, and the column layout the receiving table type expects. Adding or moving a
            // column means changing both places together.
            var sqlMetaData = new[]
            {
                new SqlMetaData("[REName]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineNo]",SqlDbType.Int),
                new SqlMetaData("[PartNumber]",SqlDbType.NVarChar,50),
                new SqlMetaData("[Location]",SqlDbType.NVarChar,10),
                new SqlMetaData("[PartDesc]",SqlDbType.NVarChar,500),
                new SqlMetaData("[Qty]",SqlDbType.Money),
                new SqlMetaData("[Unit]",SqlDbType.NVarChar,15),
                new SqlMetaData("[PriceEaInc]",SqlDbType.Money),
                new SqlMetaData("[TaxCode]",SqlDbType.NVarChar,2),
                new SqlMetaData("[LineTaxAmt]",SqlDbType.Money),
                new SqlMetaData("[LineTotInc]",SqlDbType.Money),
                new SqlMetaData("[TaxObj]",SqlDbType.Image),
                new SqlMetaData("[Type]",SqlDbType.TinyInt),
                new SqlMetaData("[AllowPrcChg]",SqlDbType.BigInt),
                new SqlMetaData("[InvField1]",SqlDbType.NVarChar,100),
                new SqlMetaData("[InvField2]",SqlDbType.NVarChar,100),
                new SqlMetaData("[InvField3]",SqlDbType.NVarChar,100),
                new SqlMetaData("[InvField4]",SqlDbType.NVarChar,100),
                new SqlMetaData("[InvField5]",SqlDbType.NVarChar,100),
                new SqlMetaData("[InvField6]",SqlDbType.NVarChar,100),
                new SqlMetaData("[LineField1]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField2]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField3]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField4]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField5]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField6]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField7]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField8]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField9]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField10]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField11]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineField12]",SqlDbType.NVarChar,50),
                new SqlMetaData("[LineDiscPerc]",SqlDbType.Money),
                new SqlMetaData("[LineDiscAmt]",SqlDbType.Money),
                new SqlMetaData("[StockQty]",SqlDbType.Money),
                new SqlMetaData("[StockUnit]",SqlDbType.NVarChar,15),
                new SqlMetaData("[SellFromStock]",SqlDbType.Money),
                new SqlMetaData("[SalesName]",SqlDbType.NVarChar,50),
            };

            // A single record instance is reused and overwritten for every line. A consumer must
            // read each yielded row before advancing, because collecting the rows into a list
            // would leave every entry holding the last line's values.
            var lineRow = new SqlDataRecord(sqlMetaData);
            foreach (var line in SalesREDTCustomEntities.ToList())
            {
                lineRow.SetSqlString(0, (SqlString)line.REName);
                lineRow.SetSqlInt32(1, (SqlInt32)line.LineNo);
                lineRow.SetSqlString(2, (SqlString)line.PartNumber);
                lineRow.SetSqlString(3, (SqlString)line.Location);
                lineRow.SetSqlString(4, (SqlString)line.PartDesc);
                // Decimal values are converted to SqlMoney, which keeps four decimal places. A
                // value outside the money range throws an OverflowException during enumeration,
                // not when this method is called.
                lineRow.SetSqlMoney(5, (SqlMoney)line.Qty);
                lineRow.SetSqlString(6, (SqlString)line.Unit);
                lineRow.SetSqlMoney(7, (SqlMoney)line.PriceEaInc);
                lineRow.SetSqlString(8, (SqlString)line.TaxCode);
                lineRow.SetSqlMoney(9, (SqlMoney)line.LineTaxAmt);
                lineRow.SetSqlMoney(10, (SqlMoney)line.LineTotInc);
                // The tax object bytes go into the column declared as Image above.
                lineRow.SetSqlBinary(11, (SqlBinary)line.imgTaxObj);
                lineRow.SetSqlByte(12, (SqlByte)line.Type);
                lineRow.SetSqlInt64(13, (SqlInt64)line.IsAllowPrcChg);
                lineRow.SetSqlString(14, (SqlString)line.InvField1);
                lineRow.SetSqlString(15, (SqlString)line.InvField2);
                lineRow.SetSqlString(16, (SqlString)line.InvField3);
                lineRow.SetSqlString(17, (SqlString)line.InvField4);
                lineRow.SetSqlString(18, (SqlString)line.InvField5);
                // InvField6 and StockUnit (at ordinal 35) are the two string columns coalesced, so
                // an unset value is sent as an empty string instead of being cast from null.
                lineRow.SetSqlString(19, (SqlString)(line.InvField6 ?? string.Empty));
                lineRow.SetSqlString(20, (SqlString)line.LineField1);
                lineRow.SetSqlString(21, (SqlString)line.LineField2);
                lineRow.SetSqlString(22, (SqlString)line.LineField3);
                lineRow.SetSqlString(23, (SqlString)line.LineField4);
                lineRow.SetSqlString(24, (SqlString)line.LineField5);
                lineRow.SetSqlString(25, (SqlString)line.LineField6);
                lineRow.SetSqlString(26, (SqlString)line.LineField7);
                lineRow.SetSqlString(27, (SqlString)line.LineField8);
                lineRow.SetSqlString(28, (SqlString)line.LineField9);
                lineRow.SetSqlString(29, (SqlString)line.LineField10);
                lineRow.SetSqlString(30, (SqlString)line.LineField11);
                lineRow.SetSqlString(31, (SqlString)line.LineField12);
                lineRow.SetSqlMoney(32, (SqlMoney)line.LineDiscPerc);
                lineRow.SetSqlMoney(33, (SqlMoney)line.LineDiscAmt);
                lineRow.SetSqlMoney(34, (SqlMoney)line.StockQty);
                lineRow.SetSqlString(35, (SqlString)(line.StockUnit ?? string.Empty));
                lineRow.SetSqlMoney(36, (SqlMoney)line.SellFromStock);
                lineRow.SetSqlString(37, (SqlString)line.SalesName);

                yield return lineRow;
            }
        }

        /// <summary>
        /// Builds the dimension rows in the same lazy way as the sales line builder: the input is
        /// listed on first enumeration and each row overwrites one shared record.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvoiceDocDimensions(IEnumerable<InvoiceDocDimensionsEntity> InvoiceDocDimensionsEntities)
        {
            var sqlMetaData = new[]
            {
                new SqlMetaData("[InvDocID]",SqlDbType.NVarChar,100),
                new SqlMetaData("[DocLineNo]",SqlDbType.Int),
                new SqlMetaData("[DimLineNo]",SqlDbType.Int),
                new SqlMetaData("[DimColNo]",SqlDbType.Int),
                new SqlMetaData("[Value]",SqlDbType.Money),
                new SqlMetaData("[DimColHeading]",SqlDbType.NVarChar,200),
                new SqlMetaData("[Visible] ",SqlDbType.Bit),
                new SqlMetaData("[AllowEditing]",SqlDbType.Bit),
            };

            // As above, the one record object is yielded repeatedly, so each row must be consumed
            // before the next one is requested.
            var lineRow = new SqlDataRecord(sqlMetaData);
            foreach (var row in InvoiceDocDimensionsEntities.ToList())
            {
                lineRow.SetSqlString(0, (SqlString)row.InvDocID);
                lineRow.SetSqlInt32(1, (SqlInt32)row.DocLineNo);
                lineRow.SetSqlInt32(2, (SqlInt32)row.DimLineNo);
                lineRow.SetSqlInt32(3, (SqlInt32)row.DimColNo);
                lineRow.SetSqlMoney(4, (SqlMoney)row.Value);
                lineRow.SetSqlString(5, (SqlString)row.DimColHeading);
                // The two flags are written to the Bit columns at ordinals 6 and 7.
                lineRow.SetSqlBoolean(6, (SqlBoolean)row.IsVisible);
                lineRow.SetSqlBoolean(7, (SqlBoolean)row.IsAllowEditing);

                yield return lineRow;
            }
        }

        #endregion

        #region API / Sales Order Services   

        /// <summary>
        /// Get Invoice Amount For Document
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns>Invoice Amount For Document</returns>
        public decimal GetInvoiceAmountForDocument(string documentId)
        {
            try
            {
                // Takes the first customer transaction whose invoice document id matches, and runs
                // the query in the database.
                var custmTrans = _dBContext.Repository<tblCustTran>().Table()
                    .FirstOrDefault(c => c.strInvDocID == documentId);
                // A foreign transaction returns the foreign-currency amount, and any other
                // transaction returns the local amount. For example, a match with bitIsForeign
                // true, decInvAmountF 120 and decInvAmount 95 returns 120. With no match the
                // method returns zero, so a missing document is indistinguishable from a zero
                // invoice.
                return custmTrans != null ? (custmTrans.bitIsForeign ? custmTrans.decInvAmountF : custmTrans.decInvAmount) : decimal.Zero;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer For Credit Check
        /// </summary>
        /// <param name="customerName"></param>
        /// <returns>Customer For Credit Check</returns>
        public CustomerEntity GetCustomerForCreditCheck(string customerName)
        {
            try
            {
                // The projection runs inside the query, so only the listed customer columns are
                // read. The first customer with the given name is returned, or null when none
                // matches, so callers must handle null.
                return _dBContext.Repository<tblCustomer>().Table()
                    .Where(c => c.strCustName == customerName)
                    .Select(inv => new CustomerEntity
                    {
                        BalDue = inv.decBalDue,
                        BalDueF = inv.decBalDueF,
                        CreditLimit = inv.decCreditLimit,
                        CreditLimitOverride = inv.decCreditLimitOverride,
                        CreditLimitExpiryDate = inv.dteCreditLimitExpiryDate,
                        Term = inv.strTerm,
                        Currency = inv.strCurrency,
                        TaxCode = inv.strTaxCode,
                        Pricelist = inv.strPricelist,
                        CellPhone = inv.strCellPhone,
                        TradeDiscPerc = inv.decTradeDiscPerc,
                        IsMatrixType = inv.bitMatrixType,
                        MatrixType = inv.strMatrixType,
                        ValueBased = inv.strValueBased
                    })
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Documents Using Reference By Limiting to Top 10
        /// </summary>
        /// <param name="transactionType"></param>
        /// <param name="referenceNumber"></param>
        /// <param name="customerName"></param>
        /// <returns>Top 10 Documents Using Reference</returns>
        public IEnumerable<string> GetDocumentsUsingReference(ARSalesType transactionType, string referenceNumber, string customerName)
        {
            try
            {
                // Invoice and finance-invoice types search invoice documents by reference and
                // customer.
                if (transactionType == ARSalesType.Invoice || transactionType == ARSalesType.FinanceInvoice)
                {
                    // This returns an unexecuted query: the newest journal dates come first and at
                    // most 10 ids are returned. It runs against the database each time the caller
                    // enumerates it, and the context must still be usable then.
                    return _dBContext.Repository<tblInvoiceDoc>().Table()
                                        .Where(i => i.strReference == referenceNumber && i.strCustName == customerName)
                                        .OrderByDescending(i => i.dteJournalDate)
                                        .Select(i => i.strInvDocID)
                                        .Take(10);
                }
                else if (transactionType == ARSalesType.Layby || transactionType == ARSalesType.Quote || transactionType == ARSalesType.SalesOrder)
                {
                    // Layby, quote and sales-order types search order documents, which are also
                    // filtered by intDocType equal to 1 and then ordered and limited to 10 in the
                    // same way.
                    return _dBContext.Repository<tblOrderDoc>().Table()
                                        .Where(i => i.strReference == referenceNumber && i.intDocType == 1 && i.strCustName == customerName)
                                        .OrderByDescending(i => i.dteJournalDate)
                                        .Select(i => i.strOrdDocID)
                                        .Take(10);

                }
                // Any other transaction type returns null instead of an empty sequence, so callers
                // must check for null before enumerating.
                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Location Security Data
        /// </summary>
        /// <returns>Location Security Data</returns>
        public IEnumerable<InvLocSecEntity> GetLocationSecurityData()
        {
            try
            {
                // The procedure name and parameter list are stored on the shared context and read
                // by the execute call. The steps must therefore run in this order: set the name,
                // create the parameters, then execute.
                _dBContext.ProcedureName = "GetInvLocSecData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvLocSecEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Location Bin Security Data
        /// </summary>
        /// <returns>Location Bin Security Data</returns>
        public IEnumerable<InvLocSecEntity> GetLocationBinSecurityData()
        {
            try
            {
                // Uses the same name, parameters and execute sequence as the location security
                // lookup, but calls the bin-level procedure and maps its rows to the same entity
                // type.
                _dBContext.ProcedureName = "GetInvLocBinSecData";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvLocSecEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Customer Return Data
        /// </summary>
        /// <returns>Customer Return Data</returns>
        public IEnumerable<InvLocEntity> GetCustomerReturnData()
        {
            try
            {
                // Customer return data comes from the inventory locations procedure, which takes
                // no parameters.
                _dBContext.ProcedureName = "GetInventoryLocations";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Inventory Stock Balances By Location Name
        /// </summary>
        /// <param name="partNumber"></param>
        /// <param name="locName"></param>
        /// <returns>Invenory Stock Balances By Location Name</returns>
        public IEnumerable<InvExtEntity> GetInvExtStockData(string partNumber = null, string locName = null)
        {
            try
            {
                // Both filters are optional. A null or empty string is sent as DBNull.Value, so
                // the procedure receives SQL NULL for that argument. How NULL is treated is
                // decided inside the procedure.
                _dBContext.ProcedureName = "GetInvExtStockData";
                _dBContext.CreateParameters();
                // Parameters are added after CreateParameters and before the execute call;
                // otherwise they would not be part of the array passed to it.
                _dBContext.AddParameters("PartNumber", !string.IsNullOrEmpty(partNumber) ? partNumber : (object)DBNull.Value);
                _dBContext.AddParameters("LocName", !string.IsNullOrEmpty(locName) ? locName : (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<InvExtEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  Get First Installment Date
        /// </summary>
        /// <param name="documentId"></param>
        /// <returns>First Installment Date</returns>
        public string GetFirstInstallmentDate(string documentId)
        {
            try
            {
                // Takes the first payment plan row for the document and converts its first
                // installment date to a string using the current culture's format. When no plan
                // row exists, the null-conditional chain yields an empty string.
                var firstInstallmentDate = _dBContext.Repository<tblPaymentPlan>().Table().Where(p => p.strInvDocID == documentId).FirstOrDefault()?.FirstInstallmentDate.ToString() ?? string.Empty;
                return firstInstallmentDate;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Tender Type Data
        /// </summary>
        /// <param name="paymentType"></param>
        /// <returns>Tender Type Data</returns>
        public TenderTypesEntity GetTenderTypeData(string paymentType)
        {
            try
            {
                // Reads the cashbook integration flag, IP address and port of the tender type with
                // this name. The result is null when no tender type matches.
                return _dBContext.Repository<tblTenderType>().Table()
                    .Where(p => p.strName == paymentType)
                    .Select(payment => new TenderTypesEntity
                    {
                        IsCashbookIntegration = payment.bitCashbookIntegration,
                        IPAddress = payment.strIPAddress,
                        PortNumber = payment.intPortNum
                    })
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Invoice Doc DT Voucher
        /// </summary>
        /// <param name="origDocNumber"></param>
        /// <returns>Invoice Doc DT Voucher count</returns>
        public int GetInvoiceDocDTVocher(string origDocNumber)
        {
            try
            {
                // The count is evaluated in the database and returns 0 when the document has no
                // voucher rows.
                return _dBContext.Repository<tblInvoiceDocDTVoucher>().Table()
                    .Where(d => d.strInvDocID == origDocNumber)
                    .Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Get Environment Setting
        /// </summary>
        /// <param name="selectedDelMethod"></param>
        /// <returns>Environment Setting</returns>
        public DeliveryMethodsEntity GetEnvironmentSetting(string selectedDelMethod)
        {
            try
            {
                // Looks up the delivery method by its code and returns its environment, order and
                // invoice flags plus the courier settings, or null when the code is unknown.
                return _dBContext.Repository<tblDeliveryMethod>().Table()
                    .Where(p => p.strDelMethodCode == selectedDelMethod)
                    .Select(deliveryMethod => new DeliveryMethodsEntity
                    {
                        IsEnableEnvironment = deliveryMethod.bitEnableEnviron,
                        IsSalesOrder = deliveryMethod.bitSalesOrder,
                        IsSalesInvoice = deliveryMethod.bitSalesInvoice,
                        CourierServiceType = deliveryMethod.strCourierServiceType,
                        CourierPrefix = deliveryMethod.strCourierPrefix
                    })
                    .FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Add Update Sales Order
        /// </summary>
        /// <param name="salesHelperEntity"></param>
        /// <param name="receiptsHelper"></param>
        /// <returns>Sales Helper Entity</returns>
        public SalesHelperEntity AddUpdateOrderDoc(SalesHelperEntity salesHelperEntity, ReceiptsHelper receiptsHelper = null)
        {
            try
            {
                SalesHelperEntity sales;
                // The transaction uses ReadUncommitted isolation and a 900-second (15-minute)
                // timeout. If anything inside throws before Complete, disposing the scope rolls
                // back all work enlisted in it, including the document save and the layby
                // receipts.
                using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required,
                    new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
                {
                    // The document is saved first, so the receipts below refer to a document
                    // number that already exists in the same transaction.
                    sales = SalesDocument(salesHelperEntity);
                    // Receipts are recorded only for new layby documents; adjustments and other
                    // transaction types skip this block.
                    if (!salesHelperEntity.IsAdjusting && salesHelperEntity.TransactionType == (int)ARSalesType.Layby)
                    {
                        var receiptsService = new ReceiptsService();
                        // Receipt numbers continue from the last one issued. For example, if
                        // GetRCNumber returns 120, the first receipt uses 121, and each recorded
                        // receipt advances the number by one, so the second uses 122.
                        var nextRCNumber = receiptsService.GetRCNumber() + 1;
                        // If the order total is above zero, the split-payment change is used;
                        // otherwise the payment-plan change is used.
                        decimal splitPaymentChangeAmount = salesHelperEntity.Total > decimal.Zero ? salesHelperEntity.SplitPaymentChangeAmount : salesHelperEntity.PaymentPlanChangeAmount;
                        for (int i = 0; i < salesHelperEntity.SplitPaymentTenderTypeEntities.Count; i++)
                        {
                            // For a cash tender with an account and positive change, the change is
                            // removed from the tendered amount before the receipt is recorded.
                            // Example: cash 500 with change 30 records 470. Only the first cash
                            // tender that meets these conditions is reduced, and the reduced amount
                            // stays on the caller's entity.
                            if (salesHelperEntity.SplitPaymentTenderTypeEntities[i].IsCash && !string.IsNullOrWhiteSpace(salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAccount) && splitPaymentChangeAmount > 0)
                            {
                                decimal cashAmount = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount - splitPaymentChangeAmount;
                                salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount = cashAmount;
                                splitPaymentChangeAmount = 0;
                            }
                            // Tenders named "On Account" and tenders with a zero amount produce no
                            // receipt. A negative amount still produces one. For example, tenders
                            // of cash 470, "On Account" 200 and card 0 record a single receipt,
                            // for 470.
                            if (salesHelperEntity.SplitPaymentTenderTypeEntities[i].Name != "On Account" && salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount != 0)
                            {
                                // When this branch runs, receiptsHelper must have been passed in
                                // and must hold at least one grid row, because both are
                                // dereferenced here even though the parameter defaults to null.
                                string sourceDoc = CommonFunctions.GetNextDocNumberReceipt(0, nextRCNumber);
                                receiptsHelper.SourceDoc = sourceDoc;
                                receiptsHelper.ReceiptGridData[0].DocumentNumber = salesHelperEntity.DocumentNumber;
                                // The caller's tender object itself is attached, so setting
                                // LaybyCustPayID writes the receipt number into the entry in
                                // SplitPaymentTenderTypeEntities.
                                receiptsHelper._tenderTypesEntity = salesHelperEntity.SplitPaymentTenderTypeEntities[i];
                                receiptsHelper._tenderTypesEntity.LaybyCustPayID = nextRCNumber;
                                receiptsHelper.Account = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAccount;
                                receiptsHelper.DeptAccount = Convert.ToString(salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAccount);
                                // Every amount field on the helper is set to the same tender
                                // amount. The one helper object is reused for each tender, so
                                // every field written here is overwritten on the next iteration.
                                receiptsHelper.Total = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelper.BankExchange = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelper.BankAmount = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelper.TotalARAmount = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelper.TotalBankAmount = salesHelperEntity.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsService.ReceiptRecordLayBy(receiptsHelper, salesHelperEntity);
                                // The counter advances only after a receipt is recorded, and the
                                // helper is told the next free number for any later use.
                                nextRCNumber++;
                                receiptsHelper.NextRCNumber = nextRCNumber;
                            }
                        }
                    }
                    // The user's location is saved inside the same transaction, so it is rolled
                    // back together with the document if a later step fails.
                    if (salesHelperEntity.CurrentLocation != null)
                    {
                        _commonService.SaveUserLocation(salesHelperEntity.CurrentLocation);
                    }
                    // Complete marks the transaction to commit. The commit happens when the using
                    // block disposes the scope.
                    scope.Complete();
                }

                // Signatures are saved after the scope has been disposed, so they are outside the
                // transaction. A failure here does not undo the saved order, but it still reaches
                // the catch block below.
                if (salesHelperEntity.DocumentEntites != null)
                {
                    int count = 0;
                    foreach (DocumentEntity document in salesHelperEntity.DocumentEntites)
                    {
                        count++;
                        // Each document gets a one-based suffix in list order, for example "_1"
                        // for the first and "_2" for the second, and its Type is cleared before
                        // SaveDocumentSignature is called.
                        string number = "_" + (Convert.ToString(count));
                        document.Type = "";
                        SaveDocumentSignature(document, number);
                    }
                }

                return sales;
            }
            catch (Exception ex)
            {
                // The error log is written unless either country flag is true. The file is opened
                // in append mode, so entries build up across failures.
                if (salesHelperEntity.IsUgandaCountryTransaction == false && salesHelperEntity.IsZambiaCountryTransaction == false)
                {
                    using (StreamWriter writer = new StreamWriter(GenerateJSonErrorLogPath(), true))
                    {
                        // The whole request entity is serialized after the exception message and
                        // inner exception text, so the log includes any tender amounts already
                        // changed by the loop above.
                        string json = JsonConvert.SerializeObject(salesHelperEntity);
                        writer.WriteLine("Sales Order:" + Environment.NewLine);
                        writer.WriteLine("Exception: " + ex.Message + Environment.NewLine + ex.InnerException?.ToString());
                        writer.WriteLine("------------------------------------------------------------------");
                        writer.WriteLine(json);
                        writer.WriteLine("------------------------------------------------------------------");
                    }
                }
                throw ex;
            }
        }
        #endregion


    }
}
