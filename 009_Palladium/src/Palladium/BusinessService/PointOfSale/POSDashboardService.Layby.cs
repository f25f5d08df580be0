/*
 * Records a lay-by sale at the point of sale inside one database transaction. It writes the order
 * document header, its bill of materials and its detail lines, posts a reversing invoice entry and
 * saves authorization tracking. It then records one receipt per tender that has a non-zero amount
 * and is not "On Account". RecordLyby drives the whole sequence and calls InsertUpdateOrderDoc
 * first, which may retry itself with a new document number after a duplicate-key error. Adjusting
 * an existing document takes a separate path: it deletes and re-inserts the detail lines, rewrites
 * the customer transaction totals and resyncs allocations only for the parts and locations that
 * were on the old lines. Every stored procedure call shares _dBContext's procedure name and
 * parameter list, so each call must set the name, create parameters, add them and execute before
 * the next call starts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using DbContext = Palladium.Model.DBContext.DbContext;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Writes a lay-by document and its receipts and returns the same salesHelper it was given.
        /// Its DocumentNumber may have been replaced by the retry in InsertUpdateOrderDoc. For a
        /// new non-sync lay-by, ReceiptsHelpers holds one entry per recorded receipt. isPOSSync
        /// switches to replaying receipts built elsewhere, skips the last-used lay-by number update
        /// and adds a sync status row.
        /// </summary>
        public SalesHelperEntity RecordLyby(SalesHelperEntity salesHelper, bool isPOSSync)
        {
            // Required joins an ambient transaction if one exists and otherwise starts one, so
            // nothing written below is kept unless scope.Complete is reached. Reads are
            // ReadUncommitted, and the scope may run up to 900 seconds (15 minutes) before it
            // times out.
            var scope = new TransactionScope(TransactionScopeOption.Required
                                            , new TransactionOptions
                                                  {
                                                      IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted,
                                                      Timeout = TimeSpan.FromSeconds(900)
                                                  });
            // Disposing the scope without reaching Complete rolls back the writes enlisted in it.
            using (scope)
            {
                try
                {
                    // Holds the distinct part and location pairs from the document's existing
                    // detail lines. It stays empty for a new lay-by and is read at the end to
                    // resync allocations after an adjustment.
                    List<SalesHelperEntity> _resyncAllocationsList = new List<SalesHelperEntity>();

                    // Looks the customer up by exact name. The result is dereferenced on the next
                    // line, so a matching tblCustomer row is expected to exist.
                    var customer =
                        _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(c => c.strCustName == salesHelper.CustName);
                    var cusDesc = customer.strCustDesc;

                    //Insert to tblOrderDoc
                    InsertUpdateOrderDoc(salesHelper, OrderDocTypeEnum.Invoice);
                    //Insert to tblSalesBOM
                    SaveSalesBOM(salesHelper.ListBOM , salesHelper.TransactionType , salesHelper.DocumentNumber, salesHelper.IsAdjusting);

                    // The header and BOM are already written at this point. An adjustment first
                    // captures the parts and locations on the current detail lines, because the
                    // delete below removes them and allocations for dropped or changed lines must
                    // still be resynced later.
                    if (salesHelper.IsAdjusting)
                    {
                        _resyncAllocationsList = _dBContext.Repository<tblOrderDocDT>().Table()
                            .Where(s => s.strOrdDocID == salesHelper.DocumentNumber)
                            .Select(item => new SalesHelperEntity
                            {
                                PartNumber = item.strPartNumber,
                                Location = item.strLocation
                            }).Distinct().ToList();
                        // Clears every detail line for this document, so the insert that follows
                        // writes the full adjusted set instead of adding to the old lines.
                        _dBContext.ProcedureName = "OrderDocDTDataDelete";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    //OrderDocDT
                    OrderDocDTDataInsert(salesHelper , _resyncAllocationsList);

                    // Invoice Doc Reversing
                    _dBContext.ProcedureName = "InvoiceDocREVInsert";
                    // The reversing entry runs for both new and adjusted documents after the
                    // detail lines exist. It passes a fixed module value of 13 and the document
                    // number, which may have been renumbered.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Module", 13);
                    _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    //Record AuthorizeTracking
                    HelperService.AuthorizeTracking authorizeTracking;
                    // Uses the service's connection string when one is set. Otherwise the tracking
                    // helper is built with its parameterless constructor.
                    if (!string.IsNullOrEmpty(_connectionString))
                    {
                        authorizeTracking = new HelperService.AuthorizeTracking(_connectionString);
                    }
                    else
                    {
                        authorizeTracking = new HelperService.AuthorizeTracking();
                    }
                    // Saves the authorization entries collected during the sale against the
                    // current DocumentNumber, which is the renumbered one if the header insert was
                    // retried.
                    authorizeTracking.Save(salesHelper.DocumentNumber, salesHelper.AuthorizeTrackingList);

                    // Record a receipt for each payment method.
                    var receiptService = new Palladium.BusinessService.AccountsReceivable.ReceiptsService(_connectionString);

                    // Only a new lay-by records receipts here; an adjustment records none in this
                    // method.
                    if (!salesHelper.IsAdjusting)
                    {
                        // Receipt numbers are assigned locally, starting one past the current
                        // receipt number and counting up for each recorded receipt. For example,
                        // if GetRCNumber returns 41, the first recorded tender gets 42 and the
                        // next gets 43. Skipped tenders consume no number.
                        var curNextCrNumber = receiptService.GetRCNumber();
                        long nextRCNumber = (curNextCrNumber) + 1;

                        if (!isPOSSync)
                        {
                            // Replaces any incoming list, so it ends with exactly one entry per
                            // receipt recorded in this loop.
                            salesHelper.ReceiptsHelpers = new List<ReceiptsHelper>();

                            for (int i = 0; i < salesHelper.SplitPaymentTenderTypeEntities.Count; i++)
                            {
                                var receiptsHelper = new ReceiptsHelper();
                                // Tenders named "On Account" and tenders with a zero amount
                                // produce no receipt. The name comparison is exact and
                                // case-sensitive.
                                if (salesHelper.SplitPaymentTenderTypeEntities[i].Name == "On Account" || salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount == decimal.Zero)
                                {
                                    continue;
                                }
                                // On a terminal, the terminal id becomes part of the receipt's
                                // source document text; otherwise an empty string is passed.
                                string terminalStr = "";
                                if (SystemVariables.IsTerminal)
                                {
                                    int terminalId = GetTerminalId();
                                    if (!string.IsNullOrEmpty(terminalId.ToString()))
                                        terminalStr = GetTerminalId().ToString();
                                }
                                // Builds the receipt's source document text from the running
                                // receipt number and the terminal text.
                                string nextRCSourceDoc = CommonFunctions.GetNextDocNumberReceipt(0, nextRCNumber, terminalStr);
                                // salesHelper.ReceiptsHelper is the template for every tender.
                                // Each field set below is written afresh for each tender, so only
                                // fields not listed here keep earlier values.
                                var receiptsHelperClone = salesHelper.ReceiptsHelper;
                                receiptsHelperClone.NextRCNumber = nextRCNumber;
                                receiptsHelperClone.SourceDoc = nextRCSourceDoc;
                                // Expects ReceiptGridData to have at least one row; its first row
                                // is pointed at this lay-by's document number.
                                receiptsHelperClone.ReceiptGridData[0].DocumentNumber = salesHelper.DocumentNumber;
                                // The tender assigned here is stamped with the receipt number as
                                // its LaybyCustPayID on the next line.
                                receiptsHelperClone._tenderTypesEntity = salesHelper.SplitPaymentTenderTypeEntities[i];
                                receiptsHelperClone._tenderTypesEntity.LaybyCustPayID = nextRCNumber;
                                receiptsHelperClone.Account = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAccount;
                                receiptsHelperClone.DeptAccount = Convert.ToString(salesHelper.SplitPaymentTenderTypeEntities[i].MethodAccount);
                                // Every amount field takes the tender's MethodAmount unchanged.
                                // The customer's currency code, exchange rate and IsForeign flag
                                // are passed with the receipt.
                                receiptsHelperClone.Total = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelperClone.BankExchange = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelperClone.BankAmount = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelperClone.TotalARAmount = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelperClone.TotalBankAmount = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                receiptsHelperClone.CustomerCurrencyCode = salesHelper.CustomerCurrencyCode;
                                receiptsHelperClone.CustExchangeRate = salesHelper.ExchangeValue;
                                receiptsHelperClone.IsForeign = salesHelper.IsForeign;
                                // The receipt is recorded before the snapshot below, so the clone
                                // reflects the state after ReceiptRecordLayBy has run.
                                receiptService.ReceiptRecordLayBy(receiptsHelperClone, salesHelper);

                                // Cloning gives each list entry this tender's values instead of
                                // the shared template, which the next iteration overwrites.
                                receiptsHelper = (ReceiptsHelper)receiptsHelperClone.Clone();
                                salesHelper.ReceiptsHelpers.Add(receiptsHelper);

                                // Advances only after a receipt is recorded, which keeps the
                                // numbers consecutive across recorded tenders.
                                nextRCNumber += 1;
                            }
                        }
                        else
                        {
                            // In a sync, prebuilt ReceiptsHelpers are replayed with their own
                            // numbers, and nextRCNumber is not used in this branch.
                            if (salesHelper.ReceiptsHelpers != null)
                            {
                                for (int i = 0; i < salesHelper.ReceiptsHelpers.Count; i++)
                                {
                                    // Every replayed receipt is given the first entry's grid data,
                                    // and isPOSSync is passed through to ReceiptRecordLayBy.
                                    salesHelper.ReceiptsHelpers[i].ReceiptGridData = salesHelper.ReceiptsHelpers[0].ReceiptGridData;
                                    receiptService.ReceiptRecordLayBy(salesHelper.ReceiptsHelpers[i], salesHelper, isPOSSync);
                                }
                            }
                            else
                            {
                                // Without prebuilt receipts, a sync builds receipts the same way
                                // as the non-sync loop, with two differences: the source document
                                // has no terminal text, and ReceiptsHelpers is not filled.
                                for (int i = 0; i < salesHelper.SplitPaymentTenderTypeEntities.Count; i++)
                                {
                                    if (salesHelper.SplitPaymentTenderTypeEntities[i].Name == "On Account" || salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount == decimal.Zero)
                                    {
                                        continue;
                                    }
                                    string nextRCSourceDoc = CommonFunctions.GetNextDocNumberReceipt(0, nextRCNumber, "");
                                    var receiptsHelperClone = salesHelper.ReceiptsHelper;
                                    receiptsHelperClone.NextRCNumber = nextRCNumber;
                                    receiptsHelperClone.SourceDoc = nextRCSourceDoc;
                                    receiptsHelperClone.ReceiptGridData[0].DocumentNumber = salesHelper.DocumentNumber;
                                    receiptsHelperClone._tenderTypesEntity = salesHelper.SplitPaymentTenderTypeEntities[i];
                                    receiptsHelperClone._tenderTypesEntity.LaybyCustPayID = nextRCNumber;
                                    receiptsHelperClone.Account = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAccount;
                                    receiptsHelperClone.DeptAccount = Convert.ToString(salesHelper.SplitPaymentTenderTypeEntities[i].MethodAccount);
                                    receiptsHelperClone.Total = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                    receiptsHelperClone.BankExchange = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                    receiptsHelperClone.BankAmount = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                    receiptsHelperClone.TotalARAmount = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                    receiptsHelperClone.TotalBankAmount = salesHelper.SplitPaymentTenderTypeEntities[i].MethodAmount;
                                    receiptsHelperClone.CustomerCurrencyCode = salesHelper.CustomerCurrencyCode;
                                    receiptsHelperClone.CustExchangeRate = salesHelper.ExchangeValue;
                                    receiptsHelperClone.IsForeign = salesHelper.IsForeign;
                                    receiptService.ReceiptRecordLayBy(receiptsHelperClone, salesHelper);
                                    nextRCNumber += 1;
                                }
                            }
                        }
                    }

                    // Adjusting a Sales or QuoteConversion document rewrites its existing customer
                    // transaction to the new total. Other transaction types, and documents with no
                    // tblCustTran row, skip this block.
                    if (salesHelper.IsAdjusting)
                    {
                        if (salesHelper.TransactionType == (int)PointOfSaleTransactionTypeEnum.Sales || salesHelper.TransactionType == (int)PointOfSaleTransactionTypeEnum.QuoteConversion)
                        {
                            // Takes the first customer transaction linked to this document number.
                            var transaction = _dBContext.Repository<tblCustTran>().Table().Where(c => c.strOrdDocID == salesHelper.DocumentNumber).FirstOrDefault();
                            if (transaction != null)
                            {
                                // Home-currency amount for a foreign customer, rounded to two
                                // places: Total 200.00 at ExchangeValue 0.7525 gives 150.50. A
                                // home-currency customer sends Total as is, zero in the F columns
                                // and an exchange rate of 1.
                                var updatedAmount = Math.Round(salesHelper.Total * salesHelper.ExchangeValue, 2);
                                _dBContext.ProcedureName = "CustTransUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", transaction.lngCustTrID);
                                _dBContext.AddParameters("UserName", salesHelper.UserName);
                                _dBContext.AddParameters("InvAmount", salesHelper.IsForeign ? updatedAmount : salesHelper.Total);
                                _dBContext.AddParameters("InvAmountF", salesHelper.IsForeign ? salesHelper.Total : decimal.Zero);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                _dBContext.AddParameters("Exchange", salesHelper.IsForeign ? salesHelper.ExchangeValue : decimal.One);
                                _dBContext.AddParameters("CustName", salesHelper.CustName);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // The detail row receives the same figure as both Amount and
                                // AmtOwingAtTime, and its type is InvoicePayment.
                                _dBContext.ProcedureName = "CustTransDTUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", transaction.lngCustTrID);
                                _dBContext.AddParameters("TransType", mEnums.PL_CustTransDTType.InvoicePayment);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                _dBContext.AddParameters("Amount", salesHelper.IsForeign ? updatedAmount : salesHelper.Total);
                                _dBContext.AddParameters("AmtOwingAtTime", salesHelper.IsForeign ? updatedAmount : salesHelper.Total);
                                _dBContext.AddParameters("AmountF", salesHelper.IsForeign ? salesHelper.Total : decimal.Zero);
                                _dBContext.AddParameters("AmtOwingAtTimeF", salesHelper.IsForeign ? salesHelper.Total : decimal.Zero);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // Runs after both transaction rows are updated, passing the
                                // customer name and the current year's start date.
                                _dBContext.ProcedureName = "UpdateCustomersAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustName", salesHelper.CustName);
                                _dBContext.AddParameters("CurrentYrStarts", mSysVariables.dteCurrentYearBegan);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // The settled state of the adjusted transaction is updated last,
                                // after its amounts have changed.
                                _dBContext.ProcedureName = "UpdateCustTransSettledAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", transaction.lngCustTrID);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            }
                        }
                    }

                    // An adjustment resyncs allocations from the captured part and location pairs
                    // and passes no document number. A new lay-by syncs by document number instead
                    // and then updates open orders and pick tickets for the customer.
                    if (salesHelper.IsAdjusting)
                    {
                        HelperService.InvAllocated _invAllocated = new HelperService.InvAllocated();
                        // The columns are unnamed and read by position, so column 0 must hold the
                        // part number and column 1 the location.
                        DataTable _dtRecord = new DataTable();
                        _dtRecord.Columns.Add();
                        _dtRecord.Columns.Add();
                        foreach (var partNumber in _resyncAllocationsList)
                        {
                            DataRow _dr;
                            _dr = _dtRecord.NewRow();
                            _dr[0] = partNumber.PartNumber;
                            _dr[1] = partNumber.Location;
                            _dtRecord.Rows.Add(_dr);
                        }
                        // If no lines were captured, an empty table is passed.
                        _invAllocated.SyncAllocated(true, AllocationSourceEnum.OpenOrder, "", _dtRecord, _connectionString);
                    }
                    else
                    {
                        HelperService.InvAllocated _invAllocated = new HelperService.InvAllocated();
                        _invAllocated.SyncAllocated(false, AllocationSourceEnum.OpenOrder, salesHelper.DocumentNumber, null, _connectionString);

                        _dBContext.ProcedureName = "UpdateOpenOrdersAndPickTickets";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CustomerNumber", salesHelper.CustName);
                        // A null document number is sent as an empty string.
                        _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber ?? string.Empty);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    //Update the last used lay-by number.
                    if (!isPOSSync)
                    {
                        // Only a new, non-sync lay-by stores NextLBNumber as the last-used lay-by
                        // number. InsertUpdateOrderDoc may have incremented that value during a
                        // duplicate-key retry.
                        if (!salesHelper.IsAdjusting)
                        {
                            _dBContext.ProcedureName = "UpdateLastIdsForLayby";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("SQNum", salesHelper.NextLBNumber);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    //INSERT POSDocumentSyncedStatus if POS sync
                    if (isPOSSync)
                    {
                        // Called inside the scope and before Complete, so the sync status row
                        // commits or rolls back with the rest of the lay-by.
                        InsertPOSDocumentSyncedStatus(salesHelper);
                    }

                    // Save changes
                    scope.Complete();
                }
                catch (Exception ex)
                {
                    // Stores the exception on the caller's salesHelper so it stays reachable
                    // through that object after the rethrow. Because Complete was not reached,
                    // disposing the scope rolls the transaction back.
                    salesHelper.ExceptionData = ex;
                    throw ex;
                }

                // Returns from inside the using block; the scope is disposed after Complete, which
                // commits when this scope created the transaction.
                return salesHelper;
            }
        }

        /// <summary>
        /// Inserts or updates the tblOrderDoc header through AddUpdateOrderDocument and converts
        /// amounts for foreign customers. On a duplicate-key error for a new document, it advances
        /// the next-number counters, takes a fresh document number and calls itself again.
        /// </summary>
        private void InsertUpdateOrderDoc(SalesHelperEntity salesHelperEntity, OrderDocTypeEnum docType)
        {
            try
            {
                //Insert to tblOrderDoc
                _dBContext.ProcedureName = "AddUpdateOrderDocument";
                _dBContext.CreateParameters();
                // Null strings are sent as empty strings for these text parameters, so the
                // procedure gets no null for them.
                _dBContext.AddParameters("OrderDocID", salesHelperEntity.DocumentNumber ?? string.Empty);
                _dBContext.AddParameters("DocType", (int)docType);
                // An unset SystemDate, which equals DateTime.MinValue, is replaced by the current
                // local time.
                _dBContext.AddParameters("SystemDate", salesHelperEntity.SystemDate != DateTime.MinValue ? salesHelperEntity.SystemDate : DateTime.Now);
                _dBContext.AddParameters("JournalDate", salesHelperEntity.JournalDate);
                _dBContext.AddParameters("Required", salesHelperEntity.Required);
                _dBContext.AddParameters("UserName", salesHelperEntity.UserName ?? string.Empty);
                _dBContext.AddParameters("CustName", salesHelperEntity.CustName ?? string.Empty);
                _dBContext.AddParameters("SoldTo", salesHelperEntity.SoldTo ?? string.Empty);
                _dBContext.AddParameters("ShipTo", salesHelperEntity.ShipTo ?? string.Empty);
                _dBContext.AddParameters("Reference", salesHelperEntity.Reference ?? string.Empty);
                _dBContext.AddParameters("DiscountPercentage", salesHelperEntity.DiscountPercentage);

                // Home-currency documents send the amounts as is in the main columns, zero in the
                // F columns and an exchange rate of 1. For foreign documents, the main columns get
                // the amounts multiplied by ExchangeValue and rounded to two places, and the F
                // columns keep the entered amounts.
                if (!salesHelperEntity.IsForeign)
                {
                    _dBContext.AddParameters("SubTotal", salesHelperEntity.SubTotal);
                    _dBContext.AddParameters("DiscountAmount", salesHelperEntity.DiscountAmount);
                    _dBContext.AddParameters("VAT", salesHelperEntity.VAT);
                    _dBContext.AddParameters("Total", salesHelperEntity.Total);
                    _dBContext.AddParameters("DeliveryCost", salesHelperEntity.DeliveryCost);
                }
                else
                {
                    // Example: SubTotal 100.00, DiscountAmount 10.00 and VAT 15.00 at
                    // ExchangeValue 1.25 give 125.00, 12.50 and 18.75. Total is the sum of those
                    // three rounded figures, 156.25. DeliveryCost is converted on its own and is
                    // not part of that sum.
                    var foreignCurrencySubTotal = Math.Round(salesHelperEntity.SubTotal * salesHelperEntity.ExchangeValue, 2);
                    var foreignCurrencyDiscountAmount = Math.Round(salesHelperEntity.DiscountAmount * salesHelperEntity.ExchangeValue, 2);
                    var foreionCurrencyVAT = Math.Round(salesHelperEntity.VAT * salesHelperEntity.ExchangeValue, 2);
                    var foreignCurrencyDeliveryCost = Math.Round(salesHelperEntity.DeliveryCost * salesHelperEntity.ExchangeValue, 2);
                    var foreignCurrencyTotal = foreignCurrencySubTotal + foreignCurrencyDiscountAmount + foreionCurrencyVAT;

                    _dBContext.AddParameters("SubTotal", foreignCurrencySubTotal);
                    _dBContext.AddParameters("DiscountAmount", foreignCurrencyDiscountAmount);
                    _dBContext.AddParameters("VAT", foreionCurrencyVAT);
                    _dBContext.AddParameters("Total", foreignCurrencyTotal);
                    _dBContext.AddParameters("DeliveryCost", foreignCurrencyDeliveryCost);
                }

                _dBContext.AddParameters("Notes", salesHelperEntity.Notes ?? string.Empty);
                _dBContext.AddParameters("IsPrinted", false);
                _dBContext.AddParameters("IsEmailed", false);
                _dBContext.AddParameters("IsCleared", false);
                // A missing salesperson is sent as DBNull rather than an empty string.
                _dBContext.AddParameters("SalesName", salesHelperEntity.SelectedSalesPerson != null ? salesHelperEntity.SelectedSalesPerson : (object)DBNull.Value);
                _dBContext.AddParameters("AdditionalInfo", salesHelperEntity.AdditionalInfo ?? string.Empty);
                // Currency is the home code for home-currency customers and the customer's own
                // code otherwise.
                _dBContext.AddParameters("Currency", !salesHelperEntity.IsForeign ? salesHelperEntity.PL_HomeCurrencyCode : salesHelperEntity.CustomerCurrencyCode);
                _dBContext.AddParameters("IsForeign", salesHelperEntity.IsForeign ? true : false);
                _dBContext.AddParameters("SubTotalF", !salesHelperEntity.IsForeign ? decimal.Zero : salesHelperEntity.SubTotal);
                _dBContext.AddParameters("DiscAmtF", !salesHelperEntity.IsForeign ? decimal.Zero : salesHelperEntity.DiscountAmount);
                _dBContext.AddParameters("VATF", !salesHelperEntity.IsForeign ? decimal.Zero : salesHelperEntity.VAT);
                _dBContext.AddParameters("TotalF", !salesHelperEntity.IsForeign ? decimal.Zero : salesHelperEntity.Total);
                _dBContext.AddParameters("DeliveryCostF", !salesHelperEntity.IsForeign ? decimal.Zero : salesHelperEntity.DeliveryCost);
                _dBContext.AddParameters("ExchangeRate", !salesHelperEntity.IsForeign ? decimal.One : salesHelperEntity.ExchangeValue);
                _dBContext.AddParameters("Term", salesHelperEntity.Term ?? string.Empty);

                // A department is sent only when one is selected and departments are enabled;
                // otherwise DBNull is sent.
                if (salesHelperEntity.SelectedDepartment == null || !salesHelperEntity.PL_DepartmentsEnabled)
                    _dBContext.AddParameters("Dept", DBNull.Value);
                else
                    _dBContext.AddParameters("Dept", salesHelperEntity.Dept);

                _dBContext.AddParameters("Field1", salesHelperEntity.Field1 ?? string.Empty);
                _dBContext.AddParameters("Field2", salesHelperEntity.Field2 ?? string.Empty);
                _dBContext.AddParameters("Field3", salesHelperEntity.Field3 ?? string.Empty);
                _dBContext.AddParameters("Field4", salesHelperEntity.Field4 ?? string.Empty);
                _dBContext.AddParameters("Field5", salesHelperEntity.Field5 ?? string.Empty);
                _dBContext.AddParameters("Field6", salesHelperEntity.Field6 ?? string.Empty);
                _dBContext.AddParameters("Field7", salesHelperEntity.Field7 ?? string.Empty);
                _dBContext.AddParameters("Field8", salesHelperEntity.Field8 ?? string.Empty);
                _dBContext.AddParameters("Field9", salesHelperEntity.Field9 ?? string.Empty);
                _dBContext.AddParameters("Field10", salesHelperEntity.Field10 ?? string.Empty);
                _dBContext.AddParameters("Field11", salesHelperEntity.Field11 ?? string.Empty);
                _dBContext.AddParameters("Field12", salesHelperEntity.Field12 ?? string.Empty);
                _dBContext.AddParameters("SubFormatted", salesHelperEntity.SubFormatted ?? string.Empty);
                _dBContext.AddParameters("DiscountFormatted", salesHelperEntity.DiscountFormatted ?? string.Empty);
                _dBContext.AddParameters("VATFormatted", salesHelperEntity.VATFormatted ?? string.Empty);
                _dBContext.AddParameters("TotalFormatted", salesHelperEntity.TotalFormatted ?? string.Empty);
                _dBContext.AddParameters("DeliveryCostFormatted", salesHelperEntity.DeliveryCostFormatted ?? string.Empty);
                _dBContext.AddParameters("Field13", salesHelperEntity.Field13);
                _dBContext.AddParameters("Field14", salesHelperEntity.Field14);
                // Fields with no source on a POS lay-by are sent as fixed defaults of DBNull,
                // false or 0.
                _dBContext.AddParameters("OrdFQDocID", DBNull.Value);
                _dBContext.AddParameters("StatusTypeCode", DBNull.Value);
                _dBContext.AddParameters("IsBookmark", false);

                // An empty or null CNReason is sent as DBNull instead of an empty string.
                if (string.IsNullOrEmpty(salesHelperEntity.CNReason))
                    _dBContext.AddParameters("CNReasonCode", DBNull.Value);
                else
                    _dBContext.AddParameters("CNReasonCode", salesHelperEntity.CNReason);

                _dBContext.AddParameters("IsRepair", false);
                _dBContext.AddParameters("DelMethodCode", DBNull.Value);
                _dBContext.AddParameters("TotalWeight", 0);
                _dBContext.AddParameters("TotalVolWeight", 0);
                _dBContext.AddParameters("SOReasonCode", DBNull.Value);
                _dBContext.AddParameters("IsShipmentsAuditTrail", false);
                _dBContext.AddParameters("RevisionNumber", DBNull.Value);
                // IsLayby is taken from IsAllowReceiptOnSalesOrder.
                _dBContext.AddParameters("IsLayby", salesHelperEntity.IsAllowReceiptOnSalesOrder ? true : false);
                _dBContext.AddParameters("IsAdjusting", salesHelperEntity.IsAdjusting);
                _dBContext.AddParameters("StoreNumber", DBNull.Value);
                _dBContext.AddParameters("EDI", DBNull.Value);

                // With no signature, the CustomerSignature parameter is left out of the call
                // entirely rather than sent as null.
                if (salesHelperEntity.CustomerSignature != null)
                {
                    _dBContext.AddParameters("CustomerSignature", salesHelperEntity.CustomerSignature);
                }

                // OrderDocGUID is sent as the SessionID parameter.
                _dBContext.AddParameters("SessionID", salesHelperEntity.OrderDocGUID);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (System.Data.SqlClient.SqlException sqlEx)
            {
                // Error 2627 is SQL Server's unique key violation. It is retried only for a new
                // document; an adjusting save rethrows it. Each further 2627 on the retried insert
                // repeats the increment and the recursion.
                if ((sqlEx.Number == 2627) && (!salesHelperEntity.IsAdjusting))
                {
                    // we've had a primary key violation, this is due to the fact that another workstation has already
                    // used this DocNumber - therefore we will correct this by incrementing all next doc numbers.

                    // increment by 1
                    salesHelperEntity.NextInvoiceNumber = salesHelperEntity.NextInvoiceNumber + 1;
                    // All six next-number counters advance together, not only the one for this
                    // document type.
                    salesHelperEntity.NextSONumber = salesHelperEntity.NextSONumber + 1;
                    salesHelperEntity.NextLBNumber = salesHelperEntity.NextLBNumber + 1;
                    salesHelperEntity.NextQuoteNumber = salesHelperEntity.NextQuoteNumber + 1;
                    salesHelperEntity.NextCNNumber = salesHelperEntity.NextCNNumber + 1;
                    salesHelperEntity.NextCRNumber = salesHelperEntity.NextCRNumber + 1;

                    // A terminal id above zero marks this workstation as a terminal for numbering.
                    int _terminalId = GetTerminalId();
                    bool _isTerminal = _terminalId > 0;

                    // override already assigned document number
                    ArrayList _gotNumber = CommonFunctions.GetNextDocNumber(salesHelperEntity, 0, 1, null, _isTerminal,
                                                                            _terminalId, false);

                    // If no number comes back, the old DocumentNumber is kept. Either way, the
                    // insert is then repeated with the same docType.
                    if (_gotNumber != null)
                    {
                        salesHelperEntity.DocumentNumber = Convert.ToString(_gotNumber[0]);
                    }

                    // re-insert with new document number
                    InsertUpdateOrderDoc(salesHelperEntity, docType);
                }
                else
                {
                    // Any other SQL error, or a 2627 while adjusting, goes back to RecordLyby,
                    // whose scope then rolls back.
                    throw sqlEx;
                }
            }
            catch (Exception ex)
            {
                // Errors that are not SqlException are rethrown as the same exception object.
                throw ex;
            }
        }

    }
}
