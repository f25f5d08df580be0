/*
 * Records a point-of-sale sales order or quote inside one database transaction, writing the order
 * document, BOM lines, detail lines, a revision row and authorization tracking, mostly through
 * stored procedures on the shared _dBContext. Both methods follow the same sequence. When a
 * document is being adjusted, they first read its existing part/location pairs, delete the old
 * detail lines and, for Sale or ScanAndGo transactions, rewrite the customer transaction records.
 * RecordOrder also resynchronises inventory allocations and runs UpdateOpenOrdersAndPickTickets,
 * which RecordQuote does not. Calls that are neither sync nor adjusting advance the stored next
 * order or quote number, and sync calls record the POS sync status.
 */
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Transactions;
using NorreLio.Obberen.Common.Settings;
using Palladium.Common;
using Palladium.Common.Enums;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Saves salesHelper as a sales order and returns the same instance. A failure does not
        /// propagate: the exception is stored in ExceptionData and the scope is disposed without
        /// Complete, so the transaction rolls back. Callers must check ExceptionData to detect the
        /// failure.
        /// </summary>
        public SalesHelperEntity RecordOrder(SalesHelperEntity salesHelper, bool isSync)
        {
            // Required joins an ambient transaction if one exists and otherwise starts one.
            // ReadUncommitted lets the reads here see rows other transactions have not committed,
            // and the 900-second timeout aborts any longer run.
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
            {
                try
                {
                    // Stays empty for a new document; when adjusting, it receives the document's
                    // existing part/location pairs, which both OrderDocDTDataInsert and the
                    // allocation sync below consume.
                    List<SalesHelperEntity> listLocations = new List<SalesHelperEntity>();
                    var customerDes = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(c => c.strCustName == salesHelper.CustName).strCustDesc;

                    // Order Doc
                    InsertUpdateOrderDoc(salesHelper, OrderDocTypeEnum.SalesOrder);

                    // Insert Sales BOM
                    SaveSalesBOM(salesHelper.ListBOM, salesHelper.TransactionType, salesHelper.DocumentNumber, salesHelper.IsAdjusting, false);

                    // The existing lines must be read before OrderDocDTDataDelete runs, because
                    // after the delete the old part/location pairs can no longer be queried.
                    if (salesHelper.IsAdjusting)
                    {
                        listLocations = _dBContext.Repository<tblOrderDocDT>().Table().Where(s => s.strOrdDocID == salesHelper.DocumentNumber)
                                .Select(item => new SalesHelperEntity()
                                {
                                    PartNumber = item.strPartNumber,
                                    Location = item.strLocation
                                }).Distinct().ToList();

                        // _dBContext holds a single ProcedureName and Parameters list, so every
                        // procedure call here sets its name and rebuilds its parameters
                        // immediately before executing.
                        _dBContext.ProcedureName = "OrderDocDTDataDelete";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // Writes the detail lines for the current document; when not adjusting,
                    // listLocations is passed empty.
                    OrderDocDTDataInsert(salesHelper, listLocations);

                    // Invoice DOC Rev Row
                    _dBContext.ProcedureName = "InvoiceDocREVInsert";
                    _dBContext.CreateParameters();
                    // Module 2 is the only value that differs from the matching call in
                    // RecordQuote, which passes 3.
                    _dBContext.AddParameters("Module", 2);
                    _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    HelperService.AuthorizeTracking authorizeTracking;
                    // Uses the service's connection string when one is set, otherwise
                    // AuthorizeTracking's parameterless constructor.
                    if (!string.IsNullOrEmpty(_connectionString))
                    {
                        authorizeTracking = new HelperService.AuthorizeTracking(_connectionString);
                    }
                    else
                    {
                        authorizeTracking = new HelperService.AuthorizeTracking();
                    }
                    // The tracking list is saved under the same document number as the rows
                    // written above.
                    authorizeTracking.Save(salesHelper.DocumentNumber, salesHelper.AuthorizeTrackingList);

                    // update customer
                    if (salesHelper.IsAdjusting)
                    {
                        // Customer transaction records are rewritten only for adjusting Sale or
                        // ScanAndGo documents that already have a tblCustTran row; with no row,
                        // the four procedures below are skipped.
                        if (salesHelper.TransactionType == TransactionTypeEnum.Sale || salesHelper.TransactionType == TransactionTypeEnum.ScanAndGo)
                        {
                            tblCustTran custTran = _dBContext.Repository<tblCustTran>().Table().Where(c => c.strOrdDocID == salesHelper.DocumentNumber).FirstOrDefault();

                            if (custTran != null)
                            {
                                // Converted amount, rounded to two places with Math.Round's
                                // default banker's rounding: a Total of 100.00 at ExchangeValue
                                // 1.2345 gives 123.45, and a product of 10.125 becomes 10.12.
                                decimal fcTotal = Math.Round(salesHelper.Total * salesHelper.ExchangeValue, 2);

                                _dBContext.ProcedureName = "CustTransUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", custTran.lngCustTrID);
                                _dBContext.AddParameters("UserName", salesHelper.UserName);
                                // For a foreign customer, InvAmount gets the converted fcTotal,
                                // InvAmountF the original Total and Exchange the rate. With Total
                                // 100 and rate 1.2345 these are 123.45, 100 and 1.2345. Otherwise
                                // InvAmount is Total, InvAmountF is 0 and Exchange is 1.
                                _dBContext.AddParameters("InvAmount", salesHelper.IsForeign ? (decimal)fcTotal : (decimal)salesHelper.Total);
                                _dBContext.AddParameters("InvAmountF", salesHelper.IsForeign ? (decimal)salesHelper.Total : 0);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                _dBContext.AddParameters("Exchange", salesHelper.IsForeign ? (decimal)salesHelper.ExchangeValue : 1m);
                                _dBContext.AddParameters("CustName", salesHelper.CustName);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // Same foreign/domestic split for the detail row: Amount and
                                // AmtOwingAtTime take fcTotal or Total, and the two F parameters
                                // take Total or 0.
                                _dBContext.ProcedureName = "CustTransDTUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", custTran.lngCustTrID);
                                _dBContext.AddParameters("TransType", mEnums.PL_CustTransDTType.Invoice);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                _dBContext.AddParameters("Amount", salesHelper.IsForeign ? (decimal)fcTotal : (decimal)salesHelper.Total);
                                _dBContext.AddParameters("AmtOwingAtTime", salesHelper.IsForeign ? (decimal)fcTotal : (decimal)salesHelper.Total);
                                _dBContext.AddParameters("AmountF", salesHelper.IsForeign ? (decimal)salesHelper.Total : 0);
                                _dBContext.AddParameters("AmtOwingAtTimeF", salesHelper.IsForeign ? (decimal)salesHelper.Total : 0);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // Runs after both transaction rows for CustTrID are rewritten,
                                // passing the same customer name and the current-year start from
                                // mSysVariables.
                                _dBContext.ProcedureName = "UpdateCustomersAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustName", salesHelper.CustName);
                                _dBContext.AddParameters("CurrentYrStarts", mSysVariables.dteCurrentYearBegan);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                // Last of the four customer procedures, again keyed only by the
                                // transaction's CustTrID.
                                _dBContext.ProcedureName = "UpdateCustTransSettledAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", custTran.lngCustTrID);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            }
                        }
                    }

                    // Allocation Inventory
                    if (salesHelper.IsAdjusting)
                    {
                        HelperService.InvAllocated invAllocated = new HelperService.InvAllocated();

                        // The two unnamed columns are filled by position: column 0 holds the part
                        // number and column 1 the location of each pair captured before the old
                        // lines were deleted.
                        DataTable dataTable = new DataTable();
                        dataTable.Columns.Add();
                        dataTable.Columns.Add();

                        DataRow dataRow;
                        foreach (SalesHelperEntity row in listLocations)
                        {
                            dataRow = dataTable.NewRow();
                            dataRow[0] = row.PartNumber;
                            dataRow[1] = row.Location;
                            dataTable.Rows.Add(dataRow);
                        }

                        // When adjusting, the sync is driven by the pre-adjustment part/location
                        // table with an empty document number.
                        invAllocated.SyncAllocated(true, AllocationSourceEnum.OpenOrder, "", dataTable, _connectionString);
                    }
                    else
                    {
                        HelperService.InvAllocated invAllocated = new HelperService.InvAllocated();
                        // A new order is synced by its document number, with no table.
                        invAllocated.SyncAllocated(false, AllocationSourceEnum.OpenOrder, salesHelper.DocumentNumber, null, _connectionString);

                        _dBContext.ProcedureName = "UpdateOpenOrdersAndPickTickets";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CustomerNumber", salesHelper.CustName);
                        // A null DocumentNumber is sent as an empty string.
                        _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber ?? string.Empty);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    // update next SO number
                    if (!isSync && !salesHelper.IsAdjusting)
                    {
                        // Stores NextSONumber with IsSONumber true; adjusted and synced documents
                        // leave the stored number unchanged.
                        _dBContext.ProcedureName = "UpdateLastIdsForOrderAndQuote";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQNum", salesHelper.NextSONumber);
                        _dBContext.AddParameters("IsSONumber", true);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    if (isSync)
                    {
                        // for POS - store info whether POS document synced or not
                        InsertPOSDocumentSyncedStatus(salesHelper);
                    }

                    // Reached only when every step above succeeded; without it, disposing the
                    // scope rolls every write back.
                    scope.Complete();
                }
                catch (Exception ex)
                {
                    // The exception is kept on salesHelper instead of being rethrown, so control
                    // falls through to the return with the transaction uncommitted.
                    salesHelper.ExceptionData = ex;
                }

                // Returns the instance passed in, with ExceptionData set if any step failed.
                return salesHelper;
            }
        }


        /// <summary>
        /// Saves salesHelper as a quote, following RecordOrder's steps with OrderDocTypeEnum.Quote
        /// and revision module 3 but without the inventory allocation or
        /// UpdateOpenOrdersAndPickTickets steps. Unlike RecordOrder, a failure is recorded in
        /// ExceptionData and then rethrown, so the caller receives the exception and the scope
        /// rolls back.
        /// </summary>
        public SalesHelperEntity RecordQuote(SalesHelperEntity salesHelper, bool isSync)
        {
            using (TransactionScope scope = new TransactionScope(TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted, Timeout = TimeSpan.FromSeconds(900) }))
            {
                try
                {
                    List<SalesHelperEntity> listLocations = new List<SalesHelperEntity>();
                    var customerDes = _dBContext.Repository<tblCustomer>().Table().FirstOrDefault(c => c.strCustName == salesHelper.CustName).strCustDesc;

                    // Order Doc
                    InsertUpdateOrderDoc(salesHelper, OrderDocTypeEnum.Quote);

                    // Insert Sales BOM
                    SaveSalesBOM(salesHelper.ListBOM, salesHelper.TransactionType, salesHelper.DocumentNumber, salesHelper.IsAdjusting, false);

                    // As in RecordOrder, the old pairs are read before the delete; here they feed
                    // only OrderDocDTDataInsert, since quotes run no allocation sync.
                    if (salesHelper.IsAdjusting)
                    {
                        listLocations = _dBContext.Repository<tblOrderDocDT>().Table().Where(s => s.strOrdDocID == salesHelper.DocumentNumber)
                                .Select(item => new SalesHelperEntity()
                                {
                                    PartNumber = item.strPartNumber,
                                    Location = item.strLocation
                                }).Distinct().ToList();

                        _dBContext.ProcedureName = "OrderDocDTDataDelete";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }

                    OrderDocDTDataInsert(salesHelper, listLocations);

                    // Invoice DOC Rev Row
                    _dBContext.ProcedureName = "InvoiceDocREVInsert";
                    _dBContext.CreateParameters();
                    // Module 3 is the only value that differs from RecordOrder's matching call.
                    _dBContext.AddParameters("Module", 3);
                    _dBContext.AddParameters("DocNumber", salesHelper.DocumentNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();

                    HelperService.AuthorizeTracking authorizeTracking;
                    if (!string.IsNullOrEmpty(_connectionString))
                    {
                        authorizeTracking = new HelperService.AuthorizeTracking(_connectionString);
                    }
                    else
                    {
                        authorizeTracking = new HelperService.AuthorizeTracking();
                    }

                    authorizeTracking.Save(salesHelper.DocumentNumber, salesHelper.AuthorizeTrackingList);

                    // update customer
                    if (salesHelper.IsAdjusting)
                    {
                        if (salesHelper.TransactionType == TransactionTypeEnum.Sale || salesHelper.TransactionType == TransactionTypeEnum.ScanAndGo)
                        {
                            // Takes the first customer transaction for this document; with none,
                            // the customer updates below are skipped.
                            tblCustTran custTran = _dBContext.Repository<tblCustTran>().Table().Where(c => c.strOrdDocID == salesHelper.DocumentNumber).FirstOrDefault();

                            if (custTran != null)
                            {
                                // Same rounding as in RecordOrder: a Total of 50 at rate 0.8 gives
                                // 40.00.
                                decimal fcTotal = Math.Round(salesHelper.Total * salesHelper.ExchangeValue, 2);

                                _dBContext.ProcedureName = "CustTransUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", custTran.lngCustTrID);
                                _dBContext.AddParameters("UserName", salesHelper.UserName);
                                _dBContext.AddParameters("InvAmount", salesHelper.IsForeign ? (decimal)fcTotal : (decimal)salesHelper.Total);
                                _dBContext.AddParameters("InvAmountF", salesHelper.IsForeign ? (decimal)salesHelper.Total : 0);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                _dBContext.AddParameters("Exchange", salesHelper.IsForeign ? (decimal)salesHelper.ExchangeValue : 1m);
                                _dBContext.AddParameters("CustName", salesHelper.CustName);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                _dBContext.ProcedureName = "CustTransDTUpdateAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", custTran.lngCustTrID);
                                _dBContext.AddParameters("TransType", mEnums.PL_CustTransDTType.Invoice);
                                _dBContext.AddParameters("JournalDate", salesHelper.JournalDate);
                                _dBContext.AddParameters("Amount", salesHelper.IsForeign ? (decimal)fcTotal : (decimal)salesHelper.Total);
                                _dBContext.AddParameters("AmtOwingAtTime", salesHelper.IsForeign ? (decimal)fcTotal : (decimal)salesHelper.Total);
                                _dBContext.AddParameters("AmountF", salesHelper.IsForeign ? (decimal)salesHelper.Total : 0);
                                _dBContext.AddParameters("AmtOwingAtTimeF", salesHelper.IsForeign ? (decimal)salesHelper.Total : 0);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                _dBContext.ProcedureName = "UpdateCustomersAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustName", salesHelper.CustName);
                                _dBContext.AddParameters("CurrentYrStarts", mSysVariables.dteCurrentYearBegan);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                                _dBContext.ProcedureName = "UpdateCustTransSettledAdjustingSales";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("CustTrID", custTran.lngCustTrID);
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                            }

                        }
                    }

                    // update next quote number
                    if (!isSync && !salesHelper.IsAdjusting)
                    {
                        // Calls the same procedure RecordOrder uses, passing NextQuoteNumber with
                        // IsSONumber false; adjusted and synced quotes leave the stored number
                        // unchanged.
                        _dBContext.ProcedureName = "UpdateLastIdsForOrderAndQuote";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SQNum", salesHelper.NextQuoteNumber);
                        _dBContext.AddParameters("IsSONumber", false);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                    if (isSync)
                    {
                        // for POS - store info whether POS document synced or not
                        InsertPOSDocumentSyncedStatus(salesHelper);
                    }

                    // Commits only when every step above succeeded.
                    scope.Complete();
                }
                catch (Exception ex)
                {
                    salesHelper.ExceptionData = ex;
                    // Rethrows after recording the exception, so the return below is skipped and
                    // disposing the scope without Complete rolls the writes back.
                    throw ex;
                }

                // Reached only on success, returning the same instance passed in.
                return salesHelper;
            }
        }
    }
}
