/*
 * Records the database side of saving a point-of-sale invoice. The main save call picks invoice or
 * credit-note numbering, stores authorization tracking, and then closes out either the source
 * quote or the source sales order. For a sales order, its lines are reduced by what was invoiced,
 * allocations are resynced and open orders are refreshed. A separate step copies a journal's lines
 * into profit-center entries, and two readers load inventory cost data and item codes. Every
 * stored-procedure call shares _dBContext, so each one sets ProcedureName, then CreateParameters,
 * then AddParameters, then executes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using System.Transactions;
using System.Data.Entity;
using Palladium.Common;
using CenterLines = Palladium.Common.Helpers.CenterLines;

namespace Palladium.BusinessService.PointOfSale
{
    public partial class POSDashboardService : BaseService
    {
        /// <summary>
        /// Runs the invoice update procedure under the next invoice or credit-note number, saves
        /// the authorization tracking list, and then closes out the quote or sales order this
        /// invoice was converted from. isCustTransUpdate tells the sales-order branch whether
        /// customer transactions have already been updated.
        /// </summary>
        private void UpdateProcessInvoice(SalesHelperEntity salesHelperEntity, bool isCustTransUpdate, bool isSync)
        {
            bool IsNextInvoiceNumber;
            // Picks the numbering series from the sign of the total. For example, a total of 120
            // uses the invoice series and a total of -5 uses the credit-note series. A total of 0
            // uses the invoice series unless the first line has a negative quantity, such as -2,
            // which makes it a credit note. A zero total with no lines counts as an invoice.
            if ((salesHelperEntity.Total >= 0))
                if ((salesHelperEntity.Total == 0))
                    IsNextInvoiceNumber = ((salesHelperEntity.SalesEntities.Count > 0) && (salesHelperEntity.SalesEntities.FirstOrDefault().Qty < 0)) == false;
                else
                    IsNextInvoiceNumber = true;
            else
                IsNextInvoiceNumber = false;

            // The two flags are always opposite, so the procedure gets exactly one series,
            // signalled by IsNextCNNumber.
            bool IsNextCNNumber = !IsNextInvoiceNumber;

            // NextNumber comes from NextInvoiceNumber or NextCNNumber, following the flag chosen
            // above.
            long NextNumber = IsNextInvoiceNumber ? salesHelperEntity.NextInvoiceNumber : salesHelperEntity.NextCNNumber;
            _dBContext.ProcedureName = "UpdateProcessInvoiceForPOS";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustomerName", salesHelperEntity.CustName);
            _dBContext.AddParameters("CurrentYearBegan", _mSysVariablesEntity.dteCurrentYearBegan);
            // This parameter is a bool saying whether a salesperson was chosen. The next parameter
            // carries the value itself, or DBNull when there is none.
            _dBContext.AddParameters("SelectedSalesPersonIndex", salesHelperEntity.SelectedSalesPerson != null);
            _dBContext.AddParameters("SelectedSalesPerson", salesHelperEntity.SelectedSalesPerson == null ? (object)DBNull.Value : salesHelperEntity.SelectedSalesPerson);
            _dBContext.AddParameters("NextNumber", NextNumber);
            _dBContext.AddParameters("IsNextCNNumber", IsNextCNNumber); //next invoice number or CN number
            _dBContext.AddParameters("IsSync", isSync);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            AuthorizeTracking salesAuthorizeTracking;
            // When a connection string is set, tracking is built on that same connection.
            // Otherwise it uses its parameterless constructor.
            if (!string.IsNullOrEmpty(_connectionString))
                salesAuthorizeTracking = new AuthorizeTracking(_connectionString);
            else
                salesAuthorizeTracking = new AuthorizeTracking();
            // The tracking entries are stored under the invoice's DocumentNumber.
            salesAuthorizeTracking.Save(salesHelperEntity.DocumentNumber, salesHelperEntity.AuthorizeTrackingList);
            // If both conversion flags are set, the quote branch wins and the sales-order work is
            // skipped.
            if (salesHelperEntity.IsQuoteToInvoice)
            {
                //Update Quote
                try
                {
                    // The quote is updated with the current time and the saving user as well as
                    // its own number.
                    _dBContext.ProcedureName = "UpdateOrderDocForQuoteToInvoice";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("Date", DateTime.Now);
                    _dBContext.AddParameters("User", salesHelperEntity.UserName);
                    _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingQuoteNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown as a plain Exception whose message has the original
                    // exception's text appended.
                    throw new Exception("Error clearing Quotation. Error: " + ex);
                }
            }
            else if (salesHelperEntity.IsSoToInvoice)
            {
                // Customer transactions are updated here only when the caller has not already done
                // so.
                if (!isCustTransUpdate)
                    UpdateCustomerTrans(salesHelperEntity);
                // The sales order is closed out after the customer transactions are updated.
                ClearOutSOBase(salesHelperEntity);
            }
        }

        /// <summary>
        /// Applies invoiced quantities to the source sales order's lines, writes them back, resyncs
        /// open-order allocations, and refreshes open orders and pick tickets for the customer.
        /// </summary>
        private void ClearOutSOBase(SalesHelperEntity salesHelperEntity)
        {
            SOConvert soConvertObject = GetSoConvertObject(salesHelperEntity.ExistingSoNumber);
            foreach (SalesEntity detailGridEntity in salesHelperEntity.SalesEntities)
            {
                // Lines with a LineNumber of 0 or less do not map to a sales-order line and leave
                // the order untouched.
                if ((detailGridEntity.LineNumber > 0))
                {
                    int existinSOLineNum = detailGridEntity.LineNumber;
                    // A line number missing from the loaded order stops the whole save with a
                    // user-facing message before anything is written.
                    if ((soConvertObject.LineExists(existinSOLineNum) == false)) throw new InvalidUserOperationException(Palladium.Common.Shared.ExceptionMessage.AlreadyConvertedLineMessage);

                    // Cancelled items drop both remaining quantities to zero, so nothing stays
                    // back-ordered for that line.
                    if (detailGridEntity.IsCancelItemOrder)
                    {
                        soConvertObject.SOLinesByLineNo(existinSOLineNum).QtyRemaining = 0;
                        soConvertObject.SOLinesByLineNo(existinSOLineNum).SellQtyRemaining = 0;
                    }
                    // The invoiced sell quantity and stock quantity are recorded on the matching
                    // order line.
                    soConvertObject.SOLinesByLineNo(existinSOLineNum).QtyONINVOICE = detailGridEntity.Qty;
                    soConvertObject.SOLinesByLineNo(existinSOLineNum).QtyONINVOICESTOCK = detailGridEntity.StockQty;
                }
            }
            // On SQL Server, all order lines go in one call through a table-valued parameter typed
            // OrderDocDTUpdateTableType. Other providers make one UpdateOrderDocDT call per line.
            if (_dBContext.ProviderType == DataProvider.SqlServer)
            {
                var orderDocDTDataForUpdate = new SqlParameter
                {
                    ParameterName = "@OrderDocDTDataForUpdate",
                    SqlDbType = SqlDbType.Structured,
                    Value = CreateSqlDataRecordsForOrderDocDTUpdate(soConvertObject.SoLinesList),
                    TypeName = "OrderDocDTUpdateTableType"
                };
                // Besides the line table, the call passes the order number, whether every line is
                // now completed, the current time, the user, and the back-order reason code. The
                // reason code is sent as DBNull when it is empty.
                _dBContext.ExecuteWithStoreProcedure(
                    "OrderDocDTUpdate @OrderDocDTDataForUpdate, @ExistingSoNumber, @IsSOCOmpleted ,@IsInvoiceConvert,@Date,@UserName,@SOReasonCode",
                    orderDocDTDataForUpdate,
                    new SqlParameter("ExistingSoNumber", SqlDbType.NVarChar) { Value = salesHelperEntity.ExistingSoNumber },
                    new SqlParameter("IsSOCOmpleted", SqlDbType.Bit) { Value = soConvertObject.SOCompleted() },
                    new SqlParameter("IsInvoiceConvert", SqlDbType.Bit) { Value = false },
                    new SqlParameter("Date", SqlDbType.DateTime) { Value = DateTime.Now },
                    new SqlParameter("UserName", SqlDbType.NVarChar) { Value = salesHelperEntity.UserName },
                    new SqlParameter("SOReasonCode", SqlDbType.NVarChar) { Value = !string.IsNullOrEmpty(salesHelperEntity.BackOrderReasonCode) ? salesHelperEntity.BackOrderReasonCode : (object)DBNull.Value });
                _dBContext.Save();
            }
            else
            {
                // Every line in SoLinesList is sent, including lines this invoice did not touch,
                // each followed by its own Save.
                foreach (SOLinesEntity orderDocEntity in soConvertObject.SoLinesList)
                {
                    _dBContext.ProcedureName = "UpdateOrderDocDT";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("OrdDocID", salesHelperEntity.ExistingSoNumber);
                    _dBContext.AddParameters("LineNo", orderDocEntity.LineNo);
                    _dBContext.AddParameters("QtyRemainin", orderDocEntity.ReturnQtyRemaining);
                    _dBContext.AddParameters("StockQtyRemain", orderDocEntity.ReturnQtyRemainingStock);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            }

            // Allocations for this sales order are resynced from the OpenOrder source, on the
            // shared connection string when one is set.
            InvAllocated invAllocated = new InvAllocated();
            if (!string.IsNullOrEmpty(_connectionString))
                invAllocated.SyncAllocated(false, AllocationSourceEnum.OpenOrder, salesHelperEntity.ExistingSoNumber, null, _connectionString);
            else
                invAllocated.SyncAllocated(false, AllocationSourceEnum.OpenOrder, salesHelperEntity.ExistingSoNumber, null);

            // Runs last, after the lines and allocations above have been written.
            _dBContext.ProcedureName = "UpdateOpenOrdersAndPickTickets";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("CustomerNumber", salesHelperEntity.CustName);
            _dBContext.AddParameters("DocNumber", salesHelperEntity.ExistingSoNumber);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
        }

        /// <summary>
        /// Copies every line of journal jourIDGL into center entries that assign 100% of each
        /// amount to the sale's profit center. These entries are written with debit and credit
        /// columns derived from the account type.
        /// </summary>
        private void ProcessCenterEnt(SalesHelperEntity salesHelperEntity, long jourIDGL)
        {
            Guid profitCenterUID = salesHelperEntity.ProfitCenterUID;
            //default value set to empty Guid
            if (profitCenterUID != Guid.Empty)
            {
                Boolean lastYearOn = false;

                // Journal dates before the last-year start are ignored. For example, with last
                // year starting 2023-01-01 and the current year starting 2024-01-01, a 2023-06-30
                // journal goes to the last-year tables and a 2024-02-10 journal to the current
                // ones.
                if (salesHelperEntity.JournalDate < _mSysVariablesEntity.dteLYStarted)
                    return;
                else if (salesHelperEntity.JournalDate < _mSysVariablesEntity.dteCurrentYearBegan)
                    lastYearOn = true;
                else lastYearOn = false;

                // Returns the journal lines for jourIDGL from the current or last-year tables, as
                // chosen by IsUserLastYear.
                _dBContext.ProcedureName = "DeleteCenterEntAndGetJournalEnt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsUserLastYear", lastYearOn);
                _dBContext.AddParameters("JourID", jourIDGL);
                ObservableCollection<JournalEntEntity> journalEntEnts = new ObservableCollection<JournalEntEntity>(
                _dBContext.ExecWithStoreProcedure<JournalEntEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray()).ToList());
                _dBContext.Save();

                Centers centerUnits = new Centers();
                centerUnits.CenterLinesList = new List<CenterLines>();
                // If the journal has no lines, the method returns without inserting anything.
                if ((journalEntEnts != null) && (journalEntEnts.Count > 0))
                {
                    foreach (JournalEntEntity entity in journalEntEnts)
                    {
                        CenterLines newCenterLine = new CenterLines();
                        newCenterLine.JournalLineNo = entity.LineNum;
                        newCenterLine.AcctNumber = entity.GLNumber;
                        newCenterLine.AcctDescription = entity.Description;
                        newCenterLine.AccountType = (AccountTypeEnum)entity.AccountType;
                        AccountTypeEnum accountType = (AccountTypeEnum)entity.AccountType;
                        newCenterLine.Revenue = 0;
                        newCenterLine.Expense = 0;
                        newCenterLine.Asset = 0;
                        newCenterLine.Liability = 0;
                        // Exactly one of the four amount buckets gets the line's amount. Any other
                        // account type aborts before any center entry is inserted.
                        if (accountType == AccountTypeEnum.Revenue)
                            newCenterLine.Revenue = entity.Amount;
                        else if (accountType == AccountTypeEnum.Expense)
                            newCenterLine.Expense = entity.Amount;
                        else if (accountType == AccountTypeEnum.Asset)
                            newCenterLine.Asset = entity.Amount;
                        else if (accountType == AccountTypeEnum.Liability)
                            newCenterLine.Liability = entity.Amount;
                        else
                            throw new Common.Helpers.ArgumentException(Palladium.Common.Shared.ExceptionMessage.CentersInvalidAcctType);

                        centerUnits.CenterLinesList.Add(newCenterLine);

                        // Each journal line gets a single center line labelled "Auto Assign",
                        // carrying its full amount at 100% for the sale's profit center.
                        CenterLineEntity centerLineEntity = new CenterLineEntity();

                        centerLineEntity.CenterDesc = "Auto Assign";
                        centerLineEntity.Amount = entity.Amount;
                        centerLineEntity.Percent = 100;
                        centerLineEntity.CenterID = salesHelperEntity.ProfitCenterUID;
                        // The center line is attached to the journal line with the same line
                        // number through LineByJournal.
                        centerUnits.LineByJournal(Convert.ToInt64(entity.LineNum)).Add((centerLineEntity));

                    }
                }
                else return;
                //insert data into table

                var centersEnts = new List<CenterEntEntity>();
                foreach (var centerLines in centerUnits.CenterLinesList)
                {
                    foreach (var cLine in centerLines.CenterLineList)
                    {
                        decimal debits;
                        decimal credits;
                        // Revenue and liability accounts are credit-normal. An amount of 150
                        // becomes credits 150, and -150 becomes debits 150.
                        if (Convert.ToInt16(centerLines.AccountType) == (int)AccountTypeEnum.Revenue || Convert.ToInt32(centerLines.AccountType) == (int)AccountTypeEnum.Liability)
                        {
                            // A zero amount is rejected in both branches, so every center entry is
                            // either a debit or a credit.
                            if (cLine.Amount > 0)
                            {
                                debits = 0;
                                credits = cLine.Amount;
                            }
                            else if (cLine.Amount < 0)
                            {
                                debits = cLine.Amount * -1;
                                credits = 0;
                            }
                            else
                                throw new Common.Helpers.ArgumentException(Palladium.Common.Shared.ExceptionMessage.CenterAllocationAccountNotZero);

                        }
                        else if (Convert.ToInt16(centerLines.AccountType) == (int)AccountTypeEnum.Expense || Convert.ToInt32(centerLines.AccountType) == (int)AccountTypeEnum.Asset)
                        {
                            // Expense and asset accounts are debit-normal. An amount of 80 becomes
                            // debits 80, and -80 becomes credits 80.
                            if (cLine.Amount > 0)
                            {
                                debits = cLine.Amount;
                                credits = 0;
                            }
                            else if (cLine.Amount < 0)
                            {
                                debits = 0;
                                credits = cLine.Amount * -1;
                            }
                            else
                                throw new Common.Helpers.ArgumentException(Palladium.Common.Shared.ExceptionMessage.CenterAllocationAccountNotZero);
                        }
                        else
                            throw new Common.Helpers.ArgumentException(Palladium.Common.Shared.ExceptionMessage.CenterAllocationEquityAcctType);
                        // The signed Amount is stored alongside the split debit and credit
                        // columns. The comment records the user and today's short date.
                        centersEnts.Add(new CenterEntEntity
                        {
                            CenterID = cLine.CenterID.Value,
                            JourID = jourIDGL,
                            LineNumber = centerLines.JournalLineNo,
                            Amount = cLine.Amount,
                            Debits = debits,
                            Credits = credits,
                            Comment = salesHelperEntity.UserName + " - " + DateTime.Today.ToShortDateString()
                        });
                    }

                }

                // On SQL Server, all entries go in one CentersEntInsert call through the
                // CentersEntTableType table parameter, along with the last-year flag.
                if (_dBContext.ProviderType == DataProvider.SqlServer)
                {
                    var CenterData = new SqlParameter
                    {
                        ParameterName = "@CentersData",
                        SqlDbType = SqlDbType.Structured,
                        Value = centersEnts != null ? (centersEnts.Count() > 0 ? CreateSqlDataRecordsForCenterEnt(centersEnts) : null) : null,
                        TypeName = "CentersEntTableType"
                    };
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure(
                        "CentersEntInsert @CentersData, @IsUseLastYear",
                        CenterData, new SqlParameter("IsUseLastYear", SqlDbType.Bit) { Value = lastYearOn });
                    _dBContext.Save();
                }
                else
                {
                    // Other providers insert one entry per call, each followed by its own Save.
                    foreach (var entity in centersEnts)
                    {
                        _dBContext.ProcedureName = "CentersEntInsert";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("CenterID", entity.CenterID);
                        _dBContext.AddParameters("JourID", entity.JourID);
                        _dBContext.AddParameters("LineNumber", entity.LineNumber);
                        _dBContext.AddParameters("Amount", entity.Amount);
                        _dBContext.AddParameters("Debits", entity.Debits);
                        _dBContext.AddParameters("Credits", entity.Credits);
                        _dBContext.AddParameters("Comment", entity.Comment);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();
                    }
                }
            }//end of empty guid check
        }

        /// <summary>
        /// Loads every inventory item's standard cost and last purchase price per unit into
        /// InventoryItemList, and the GetLastReceivedCost results into InvTrackingDTList. Both
        /// reads run inside one read-uncommitted TransactionScope.
        /// </summary>
        private void GetInventoryEntriesData()
        {
            var txOption = new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted };
            var txScope = new TransactionScope(TransactionScopeOption.Required, txOption);
            try
            {
                InventoryItemList = _dBContext.Repository<tblInv>().Table().Select(invItem => new InvEntity
                {
                    StandardCost = invItem.decStandardCost,
                    LastPPUnit = invItem.decLastPPUnit,
                }).ToList();

                InvTrackingDTList = _dBContext.ExecWithStoreProcedure<InvTrackingDTEntity>("GetLastReceivedCost").ToList();

                // The scope is completed only after both lists load. The finally block always
                // disposes it, whether or not the reads succeed.
                txScope.Complete();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (txScope != null)
                    txScope.Dispose();
            }
        }

        /// <summary>
        /// Returns the part numbers of inventory items whose type is 1, 2 or 11.
        /// </summary>
        public IEnumerable<string> GetInventoryItemCodes()
        {
            try
            {
                // AsEnumerable does not run the query. It executes when the caller enumerates the
                // result, not inside this try block.
                return _dBContext.Repository<tblInv>().Table().Where(invItem => invItem.intType == 1 || invItem.intType == 2 || invItem.intType == 11).Select(invItem => invItem.strPartNumber).AsEnumerable();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
