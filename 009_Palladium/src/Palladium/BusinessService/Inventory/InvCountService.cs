/*
 * Reads and posts inventory stock counts through the _dBContext inherited from BaseService, either
 * with LINQ over tblCoOpt, tblInv and tblInvAdjDoc or by naming a stored procedure, adding
 * parameters and executing it. SaveAdditionalCosts drives a posting inside one transaction scope:
 * an InvEntry journal built from non-zero variances, an optional GL journal, inventory tracking,
 * the InsertInvAdjDocData header, then InsertDetailRecords. InsertDetailRecords sends table-valued
 * detail rows and calls TrackSerials for changed rows, which writes serial and lot rows through
 * the CreateSqlDataRecords generators and advances lot numbers through UpdateNextLotNumber.
 * ProcedureName and Parameters live on the shared context, so each call must finish before the
 * next one begins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Collections.ObjectModel;
using NorreLio.Obberen.Common.Settings;
using Palladium.Model.DBContext;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Common.Shared;
using Palladium.BusinessService.HelperService;
using Microsoft.SqlServer.Server;
using System.Transactions;
using Palladium.Entities.Inventory;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Every member works through the one _dBContext held by this instance, so a procedure name and
    /// parameter set prepared by one method stays on the context until the next method replaces it.
    /// </summary>
    public class InvCountService : BaseService
    {
        /// <summary>
        /// Passes false to the BaseService constructor; what that flag controls is decided inside
        /// BaseService, not here.
        /// </summary>
        public InvCountService() : base(false)
        {
        }

        #region Get Methods
        /// <summary>
        /// Reads the negative-inventory moving-average flag from the first company options row;
        /// there is no ordering, so if several rows exist the one the provider returns first
        /// decides the result.
        /// </summary>
        public bool GetNegInvMovingAvgFromCompanyOption()
        {
            // The catch blocks in these methods only rethrow, so any database or query error
            // reaches the caller with its original exception type.
            try
            {
                // Returns false when there is no company options row.
                return _dBContext.Repository<Model.tblCoOpt>().Table().Select(d => d.bitNegInvMovingAvg).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs a parameterless procedure and returns its rows as strings; unlike GetInvExtData the
        /// result is not copied with ToList before it is returned.
        /// </summary>
        public IEnumerable<string> GetCategoryFromInvCat()
        {
            try
            {
                // Each procedure call follows the same order: set ProcedureName, call
                // CreateParameters, add any parameters, then pass GetExecuteSqlCommand() and the
                // parameter array to the executor.
                _dBContext.ProcedureName = "GetCategoryFromInvCat";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Projects every company options row, not just the first, into a CoOptEntity, renaming
        /// four flags on the way, for example bitCentersStockCount becomes CenterStockCount and
        /// bitPCAllocPerc becomes CenterAlloPerc.
        /// </summary>
        public IEnumerable<CoOptEntity> GetCoOptDetailsFromCompanyOption()
        {
            try
            {
                // Returns a deferred query; it runs against the context when enumerated, so it
                // must be consumed while the context is alive.
                return _dBContext.Repository<Model.tblCoOpt>().Table().Select(invCoOpt => new CoOptEntity
                {
                    StockTakeMethod = invCoOpt.bitStockTakeMethod,
                    ARDefDept = invCoOpt.bitARDefDept,
                    CenterStockCount = invCoOpt.bitCentersStockCount,
                    CenterAlloPerc = invCoOpt.bitPCAllocPerc,
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same single-flag read as GetNegInvMovingAvgFromCompanyOption, but for bitManPromtekRead;
        /// with no company options row the bool default false comes back.
        /// </summary>
        public bool GetManPromtekReadFromCoOpt()
        {
            try
            {
                return _dBContext.Repository<Model.tblCoOpt>().Table().Select(d => d.bitManPromtekRead).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns 0 when the procedure yields no rows, because FirstOrDefault is used on a long.
        /// </summary>
        public long GetMaxAdjDoc()
        {
            try
            {
                // No parameters are added, so the procedure alone decides which maximum it
                // returns.
                _dBContext.ProcedureName = "GetMaxAdjDoc";
                _dBContext.CreateParameters();
                // If the procedure returns several rows, FirstOrDefault keeps only the first.
                return _dBContext.ExecWithStoreProcedure<long>(_dBContext.GetExecuteSqlCommand(),
                                                               _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the bins for a location, sending the location as LocName and the user name as
        /// UserName; both strings are passed as given, with no mapping of null to DBNull.
        /// </summary>
        public IEnumerable<InvLocationBinEntity> GetBinComboForLocation(string location, string useName)
        {
            try
            {
                _dBContext.ProcedureName = "GetBinComboForLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocName", location);
                _dBContext.AddParameters("UserName", useName);
                return _dBContext.ExecWithStoreProcedure<InvLocationBinEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                               _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the adjacent adjustment document ID before or after docNumber, depending on
        /// isPrev.
        /// </summary>
        public string GetMinMaxAdjDocID(bool isPrev, string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetMinMaxAdjDocID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("IsPrev", isPrev);
                // FirstOrDefault on a string sequence yields null when there is no adjacent
                // document, so callers must handle null at the first or last document.
                string retVal = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                                                          _dBContext.Parameters.ToArray()).FirstOrDefault();
                // Save runs after the result has been taken with FirstOrDefault, so the returned
                // ID is already fixed when Save is called.
                _dBContext.Save();
                return retVal;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends nine filter values straight to the procedure; the ObservableCollection constructor
        /// copies the rows once, so callers receive a materialised list they can bind, edit and
        /// later pass back to SaveAdditionalCosts.
        /// </summary>
        public IEnumerable<StockCountItemEntity> GetStockCountItemList(string location, int categoryIndex, int binIndex, bool isQtyGreaterZero, bool isShowAllActive, bool isInactive, bool isSortDescription, string category, string bin)
        {
            try
            {
                _dBContext.ProcedureName = "GetStockCountItemList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocName", location);
                _dBContext.AddParameters("CategoryIndex", categoryIndex);
                _dBContext.AddParameters("BinIndex", binIndex);
                _dBContext.AddParameters("IsQtyGreaterZero", isQtyGreaterZero);
                _dBContext.AddParameters("IsShowAllActive", isShowAllActive);
                _dBContext.AddParameters("IsInactive", isInactive);
                _dBContext.AddParameters("IsSortDescription", isSortDescription);
                _dBContext.AddParameters("Category", category);
                _dBContext.AddParameters("Bin", bin);
                return new
                    ObservableCollection<StockCountItemEntity>(_dBContext.ExecWithStoreProcedure
                                                                          <StockCountItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                                                                         );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        /// <summary>
        /// Only stock-count adjustment documents match; other adjustments with the same ID are
        /// ignored.
        /// </summary>
        public IEnumerable<StockCountItemEntity> GetInvAdjDocDetails(string docNumber)
        {
            try
            {
                // Projects only JournalID and JournalDate, so every other StockCountItemEntity
                // field stays at its default; the query is deferred and runs only when the result
                // is enumerated.
                return
                     _dBContext.Repository<Model.tblInvAdjDoc>().Table().Where
                    (x => x.strAdjDocID == docNumber && x.bitStockCount == true)
                    .Select(stockCountItem => new StockCountItemEntity
                    {
                        JournalID = stockCountItem.lngJourID,
                        JournalDate = stockCountItem.dteJournalDate
                    });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts each serial row with its own procedure call inside one scope, so either all rows
        /// are written or none are. A null list returns "" without touching the database.
        /// </summary>
        public string InsertInvAdjDocDTSerial(string serialTable, string transactionID, string docNumber = null, List<SerialNumberEntity> UserData = null, int i = 0)
        {
            try
            {
                if (UserData == null)
                {
                    return "";
                }
                // A default TransactionScope joins an ambient transaction if one exists, so when
                // called inside another scope the rows commit only when that outer scope
                // completes.
                using (TransactionScope scope = new TransactionScope())
                {
                    foreach (SerialNumberEntity item in UserData)
                    {
                        _dBContext.ProcedureName = "InsertInvAdjDocDTSerial";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("SerialTable", serialTable);
                        // Only transactionID is mapped from null to DBNull here; docNumber and
                        // most item fields are passed as they are.
                        _dBContext.AddParameters("TransactionID", transactionID ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SQDocID", docNumber);
                        // Every serial row gets the same line number i; the caller must pass the
                        // line it belongs to.
                        _dBContext.AddParameters("SQintLineNo", i);
                        _dBContext.AddParameters("SQstrSerialNumber", item.SerialNumber);
                        _dBContext.AddParameters("SQdecQty", item.Quantity);
                        _dBContext.AddParameters("SQstrUnit", item.Unit);
                        _dBContext.AddParameters("SQbitExpiryDate", item.IsExpiryDateExists);
                        _dBContext.AddParameters("SQdteExpiryDate", item.ExpiryDate ?? (object)DBNull.Value);
                        _dBContext.AddParameters("SQintSerialLotType", item.SerialLotType);
                        // Boxing a null BinId gives null, so the ?? sends DBNull.Value for rows
                        // without a bin.
                        _dBContext.AddParameters("SQlngBinID", (object)item.BinId ?? DBNull.Value);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                                             _dBContext.Parameters.ToArray());
                        // Save runs once per serial row, inside the scope, so every saved row is
                        // still rolled back if a later row fails.
                        _dBContext.Save();
                    }
                    // If any call in the loop throws, Complete is skipped and disposing the scope
                    // rolls back every row inserted so far.
                    scope.Complete();
                    // An empty but non-null list still opens and completes a scope and returns
                    // "Done", while a null list returns "" earlier.
                    return "Done";
                }
            }           
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first serial-type row for the part, or null when the procedure returns none.
        /// </summary>
        public InvSerialTypeEntity GetSerialTypesDetailsForPartNumber(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetSerialTypesDetailsForPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<InvSerialTypeEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                              _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the adjustment header for one document number; null when no document matches.
        /// </summary>
        public InvAdjustmentsEntity GetInventoryAdjustmentDetails(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryAdjustmentDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return _dBContext.ExecWithStoreProcedure<InvAdjustmentsEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                               _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the detail lines of one adjustment document and copies them into an
        /// ObservableCollection, so the procedure result is enumerated once here.
        /// </summary>
        public IEnumerable<StockCountItemEntity> GetInventoryAdjustmentDocDetails(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInventoryAdjustmentDocDetails";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                return new ObservableCollection<StockCountItemEntity>(_dBContext.ExecWithStoreProcedure
                                                                                 <StockCountItemEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray())
                                                                             );
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the serial rows of one document line; row is sent as Row, and the result is not
        /// copied into a list.
        /// </summary>
        public IEnumerable<StockCountItemEntity> GetInvAdjDocDTSerial(string docNumber, int row)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvAdjDocDTSerial";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);
                _dBContext.AddParameters("Row", row);
                return _dBContext.ExecWithStoreProcedure<StockCountItemEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                               _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls the procedure GetInvCountExtData, whose name differs from this method's, and
        /// copies the rows with ToList so the result no longer depends on the context.
        /// </summary>
        public IEnumerable<InvEntity> GetInvExtData(string partNum, string locName, string binCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountExtData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNum);
                _dBContext.AddParameters("LocName", locName);
                _dBContext.AddParameters("BinCode", binCode);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                    _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls GetSumInvLotExt for one part, location and bin; FirstOrDefault on a decimal gives
        /// 0 when no row is returned, so 0 means either no stock or no data.
        /// </summary>
        public decimal GetInvLotExt(bool isLotControl, string partnumber, string location, long binID)
        {
            try
            {
                _dBContext.ProcedureName = "GetSumInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsLotControl", isLotControl);
                _dBContext.AddParameters("PartNumber", partnumber);
                _dBContext.AddParameters("LocName", location);
                _dBContext.AddParameters("BinId", binID);
                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(),
                                                                  _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the same four parameters as GetInvLotExt but calls GetInvCountSerialData and
        /// returns the individual serial or lot rows as a materialised list.
        /// </summary>
        public IEnumerable<SerialNumberEntity> GetSerialNumberData(bool isLotControl, string partnumber, string location, long binID)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountSerialData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsLotControl", isLotControl);
                _dBContext.AddParameters("PartNumber", partnumber);
                _dBContext.AddParameters("LocName", location);
                _dBContext.AddParameters("BinId", binID);
                return _dBContext.ExecWithStoreProcedure<SerialNumberEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                             _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up the serial type of one part in tblInv; null when the part is not found or its
        /// strInvSerialType column is null.
        /// </summary>
        public string GetInvSerialType(string partnumber)
        {
            try
            {
                return _dBContext.Repository<Model.tblInv>().Table().Where(p => p.strPartNumber == partnumber).Select(x => x.strInvSerialType).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first count row for a part at a location, or null when there is none.
        /// </summary>
        public StockCountItemEntity GetInvCountDataByPartNumber(string partNumber, string locName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                _dBContext.AddParameters("LocName", locName);
                return _dBContext.ExecWithStoreProcedure<StockCountItemEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                               _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls the procedure CheckBinMismatched with no parameters and returns its first string,
        /// or null when it returns no rows.
        /// </summary>
        public string GetCheckBinMisMatched()
        {
            try
            {
                _dBContext.ProcedureName = "CheckBinMismatched";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(),
                                                                 _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the stock correction procedure in its own transaction scope and returns "Done" only
        /// after the scope is completed.
        /// </summary>
        public string CorrectInventoryStock(string userName)
        {
            try
            {
                // Default options join an ambient transaction, so inside another scope the
                // correction commits only when the outer scope completes.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "CorrectInventoryStock";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userName);
                    // ExecuteWithStoreProcedure returns no rows here; the method reports success
                    // only through the "Done" string below.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        
        #endregion Get Methods

        #region Private Methods
        /// <summary>
        /// Posts a stock count: inventory journal, optional GL journal, adjustment header, detail
        /// lines and serial/lot tracking, all in one transaction scope.
        /// </summary>
        public string SaveAdditionalCosts(ObservableCollection<StockCountItemEntity> AdjustmentList, DateTime buildDate, string location, int department, string accountNumber, string comment, string userName, string docNumber, long lngNextDocNumber, decimal totalValue, bool IsOptActualChecked, bool IsOptSetQtyZeroChecked, bool IsOptVarianceChecked, string homeCurrencyCode)
        {
            // Declared before the try so the value set inside the scope can still be returned
            // after the scope is disposed.
            long lngJournalNumber = 0;
            try
            {
                // ReadUncommitted applies to every enlisted connection in this scope, so reads
                // inside the posting can see uncommitted rows from other transactions.
                TransactionOptions transactionOptions = new TransactionOptions();
                transactionOptions.IsolationLevel = System.Transactions.IsolationLevel.ReadUncommitted;
                // Required joins a caller's ambient transaction if there is one; otherwise this
                // scope is the root and alone decides whether the posting commits.
                using (TransactionScope scope = new TransactionScope(
                                                       TransactionScopeOption.Required,
                                                       transactionOptions))
                {

                    // One inventory entry collects every non-zero variance line for this count;
                    // its journal is committed before the GL entry so the GL lines can be built
                    // from its Entries.
                    HelperService.InvEntry invEntry = new InvEntry(InvEntryTypeEnum.Adjustments, buildDate, false, eTIMSStockType.Adjustment);

                    for (int i = 0; i < AdjustmentList.Count; i++)
                    {
                        var iLine = i + 1;
                        // Only lines whose Variance1 is non-zero are posted, but iLine stays i + 1
                        // so line numbers match the list position even when rows are skipped.
                        if (AdjustmentList.ElementAt(i).Variance1 > decimal.Zero || AdjustmentList.ElementAt(i).Variance1 < decimal.Zero)//Variance
                        {
                            invEntry.Add(AdjustmentList.ElementAt(i).PartNumber,
                                         location,
                                         AdjustmentList.ElementAt(i).Variance1,
                                         iLine,
                                          false, decimal.Zero, decimal.Zero,
                                          decimal.Zero, false, decimal.Zero,
                                          decimal.Zero, false, decimal.Zero,
                                          false, false, false, false, false, null, false);
                            // Records the same part, quantity and line against the row's BinId;
                            // the journal quantity comes from Variance1, while InsertDetailRecords
                            // later reads Variance for the detail rows.
                            invEntry.AddBinEntries(AdjustmentList.ElementAt(i).PartNumber,
                                                    location,
                                                    AdjustmentList.ElementAt(i).Variance1,
                                                    iLine,
                                                    AdjustmentList.ElementAt(i).BinId);

                        }
                    }
                    // This must run before the GL loop below, which reads EntriesCount and
                    // Entries(i) produced by the commit.
                    invEntry.CommitJournal(false, false, true, false);

                    // When stock is non-integrated no GL journal is written and lngJournalNumber
                    // stays 0, so the tracking commit and the adjustment document both record
                    // journal 0.
                    if (!SystemVariables.PL_NonIntegratedStock)
                    {
                        // Uses decimal.One as the exchange rate, so the journal is posted in the
                        // currency given by homeCurrencyCode.
                        HelperService.GLEntry glEntry = new HelperService.GLEntry(buildDate, homeCurrencyCode, decimal.One, false, userName);
                        glEntry.CallingModule = HelperService.GLEntry.JournalModule.aecjm_InventoryAndServices;
                        glEntry.BankReconTransType = HelperService.GLEntry.BankReconTransTransactionTypes.Misc;
                        glEntry.BankReconType = HelperService.GLEntry.BankReconTransModuleTypes.Inventory;
                        // Links the GL journal to the inventory tracking record by storing
                        // InvTrackingID as text.
                        glEntry.CustVendGenInvID = invEntry.InvTrackingID.ToString();
                        glEntry.EntryType = HelperService.GLEntry.JournalEntryType.aecjet_InventoryAdjustments;
                        glEntry.PayType = HelperService.GLEntry.JournalEntryPayType.Unclassifed;
                        glEntry.Comment = comment;
                        // Source is a fixed label, so every journal from this method carries the
                        // same source text.
                        glEntry.Source = "Stock Count";

                        // Each inventory entry yields three balanced pairs (expense, asset,
                        // variance), each posted to its own account with the opposite side posted
                        // to the count account, so the journal nets to zero per entry.
                        for (int i = 0; i <= invEntry.EntriesCount - 1; i++)
                        {
                            // Example: an entry with AmountAsset 120 and AmountAssetIsCredit false
                            // debits AssetAccount 120 and credits the count account 120; a zero
                            // amount still adds both lines.
                            glEntry.AddEntry(invEntry.Entries(i).ExpenseAccount, invEntry.Entries(i).AmountExp, invEntry.Entries(i).AmountExpIsCredit, "Stock Count ", department);
                            glEntry.AddEntry(mSysFunctions.GetAccountNumber(accountNumber), invEntry.Entries(i).AmountExp, !invEntry.Entries(i).AmountExpIsCredit, "Stock Count ", department);
                            glEntry.AddEntry(invEntry.Entries(i).AssetAccount, invEntry.Entries(i).AmountAsset, invEntry.Entries(i).AmountAssetIsCredit, "Stock Count ", department);
                            glEntry.AddEntry(mSysFunctions.GetAccountNumber(accountNumber), invEntry.Entries(i).AmountAsset, !invEntry.Entries(i).AmountAssetIsCredit, "Stock Count", department);
                            glEntry.AddEntry(invEntry.Entries(i).VarianceAccount, invEntry.Entries(i).AmountVariance, invEntry.Entries(i).AmountVarianceIsCredit, "Stock Count ", department);
                            glEntry.AddEntry(mSysFunctions.GetAccountNumber(accountNumber), invEntry.Entries(i).AmountVariance, !invEntry.Entries(i).AmountVarianceIsCredit, "Stock Count", department);
                        }

                        // Linked accounts are loaded for the year that begins at
                        // mSysVariables.dteCurrentYearBegan, with an empty second argument.
                        var oAccts = new LinkedAccountForSetUpGLService(mSysVariables.dteCurrentYearBegan, "");

                        // If the linked accounts cannot be loaded the GL entry is never committed
                        // and lngJournalNumber stays 0.
                        if (oAccts.GetAllAccounts())
                        {
                            // Carries the linked accounts that uCommit needs; CurrentEarnings
                            // fills both the transaction and the current-year slot.
                            GLEntryHelperEntity EntryHeler = new GLEntryHelperEntity();

                            EntryHeler.LinkedAcctTrans_CurrencyExchange = oAccts.CurrencyExchange;
                            EntryHeler.LinkedAcctTrans_CurrentEarnings = oAccts.CurrentEarnings;
                            EntryHeler.LinkedAcctTrans_DeliveryAdvice = oAccts.DeliveryAdvice;
                            EntryHeler.LinkedAcctCY_CurrentEarnings = oAccts.CurrentEarnings;
                            EntryHeler.LinkedAcctCY_RetainedEarnings = oAccts.RetainedEarnings;

                            // The journal number exists only after this commit, which is why
                            // RETURNTransJournalNumber is read right after it.
                            glEntry.uCommit(EntryHeler, false, false, 0, false, 0);

                            lngJournalNumber = glEntry.RETURNTransJournalNumber;
                        }
                    }
                    // Runs after the GL commit so the inventory tracking records carry the journal
                    // number just assigned.
                    invEntry.uCommitInvTrans(lngJournalNumber, InvTrackingModuleTypesEnum.AdjustmentsAndStockCount, "Stock Count", comment, userName, false);

                    // The inner catch rethrows SqlException with a bare throw so the outer handler
                    // still sees its Number and can turn error 2627 into a status string.
                    try
                    {
                        // Writes the adjustment document header; docNumber and lngNextDocNumber
                        // are supplied by the caller.
                        _dBContext.ProcedureName = "InsertInvAdjDocData";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("AdjDocID", docNumber);
                        _dBContext.AddParameters("intAdjDocID", lngNextDocNumber);
                        _dBContext.AddParameters("InvTrackID", invEntry.InvTrackingID);
                        _dBContext.AddParameters("JourID", lngJournalNumber);
                        // SystemDate records the day of posting, while JournalDate takes the
                        // caller's buildDate, so the two can differ for back-dated counts.
                        _dBContext.AddParameters("SystemDate", DateTime.Today);
                        _dBContext.AddParameters("JournalDate", buildDate);
                        _dBContext.AddParameters("UserName", userName);
                        _dBContext.AddParameters("LocName", location);
                        _dBContext.AddParameters("Comment", comment);
                        // The account text is converted with GetAccountNumber, the same conversion
                        // used for the GL lines above.
                        _dBContext.AddParameters("Account", mSysFunctions.GetAccountNumber(accountNumber));
                        // Total is taken from the caller as given and is not recomputed from the
                        // list.
                        _dBContext.AddParameters("Total", totalValue);
                        // Department is stored as NULL when it is 0 or departments are turned off,
                        // so 0 is never saved as a real department.
                        if (department == 0 || !SystemVariables.PL_DepartmentsEnabled) { _dBContext.AddParameters("Dept", DBNull.Value); }
                        else
                        {
                            _dBContext.AddParameters("Dept", department);
                        }
                        _dBContext.AddParameters("FileName", DBNull.Value);
                        _dBContext.AddParameters("IsRevaluation", false);
                        // IsStockCount is passed as true; GetInvAdjDocDetails only matches
                        // tblInvAdjDoc rows whose bitStockCount is true.
                        _dBContext.AddParameters("IsStockCount", true);
                        // IsSetQtyZero is only meaningful for the Actual option; otherwise it is
                        // stored as NULL rather than false.
                        if (IsOptActualChecked)
                        {
                            _dBContext.AddParameters("IsActual", true);
                            // Example: Actual on with SetQtyZero on stores IsActual true and
                            // IsSetQtyZero true; Actual off stores IsActual false and IsSetQtyZero
                            // NULL whatever SetQtyZero was.
                            if (IsOptSetQtyZeroChecked)
                                _dBContext.AddParameters("IsSetQtyZero", true);
                            else
                                _dBContext.AddParameters("IsSetQtyZero", false);
                        }
                        else
                        {
                            _dBContext.AddParameters("IsActual", false);
                            _dBContext.AddParameters("IsSetQtyZero", DBNull.Value);
                        }
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // The header row is written before InsertDetailRecords, so the detail and
                        // serial rows follow it inside the same scope.
                        _dBContext.Save();
                    }

                    catch (SqlException)
                    {
                        throw;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }

                    // Detail lines and serial tracking are written inside the same scope, so they
                    // commit or roll back with the journal and header.
                    InsertDetailRecords(AdjustmentList, docNumber, location, userName, IsOptVarianceChecked, IsOptSetQtyZeroChecked);

                    // Nothing is committed unless this is reached; any exception thrown before it
                    // rolls back the whole count posting.
                    scope.Complete();
                }
                // Returns the GL journal number as text, or "0" when no GL journal was posted.
                return Convert.ToString(lngJournalNumber);
            }
            catch (SqlException sqlException)
            {
                // SQL Server error 2627 is a unique or primary key violation; it comes back as a
                // status string rather than an exception, so callers must check the text.
                if (sqlException.Number == 2627)
                {
                    return "2627- Primary Key Violation Error";
                }
                else
                {
                    // Any other SQL error propagates; the scope is already disposed without
                    // Complete at this point, so nothing from the posting was committed, and
                    // non-SQL exceptions are not caught here.
                    throw sqlException;
                }
            }
        }
        /// <summary>
        /// Builds the adjustment detail rows and sends them in one table-valued call, then tracks
        /// serials line by line for rows that changed.
        /// </summary>
        private void InsertDetailRecords(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities, string docNumber, string location, string userName, bool IsOptVarianceChecked, bool IsOptSetQtyZeroChecked)
        {
            // Detail rows are collected first and sent in a single table-valued call further down,
            // rather than one procedure call per line.
            var invAdjDocDTEntity = new List<InvAdjDocDTEntity>();
            var invAdjDocDTPrjEntity = new List<InvAdjDocDTPrjEntity>();
            for (int i = 0; i < InvAdjustmentsDocEntities.Count; i++)
            {
                // Rows with no part number are skipped but still consume a line number, because
                // LineNo is i + 1 from the list position.
                if (!string.IsNullOrEmpty(InvAdjustmentsDocEntities[i].PartNumber))
                {
                    // With the variance option only non-zero variance rows become detail lines;
                    // without it every row with a part number is written.
                    if ((IsOptVarianceChecked && (InvAdjustmentsDocEntities.ElementAt(i).Variance != decimal.Zero)) || (IsOptVarianceChecked == false))
                    {
                        // Example: with the variance option on, a row at index 4 with Variance 0
                        // is skipped; with it off, the same row becomes LineNo 5 with Qty 0.
                        // NewUnitCost, OnHand, Value and NewValue are always sent as zero.
                        invAdjDocDTEntity.Add(new InvAdjDocDTEntity
                        {
                            AdjDocID = docNumber,
                            LineNo = i + 1,
                            PartNumber = InvAdjustmentsDocEntities[i].PartNumber,
                            Qty = InvAdjustmentsDocEntities[i].Variance,
                            UnitCost = InvAdjustmentsDocEntities[i].UnitCost,
                            NewUnitCost = decimal.Zero,
                            Amount = InvAdjustmentsDocEntities[i].VarianceValue,
                            BinID = Convert.ToInt64(InvAdjustmentsDocEntities[i].BinId),
                            OnHand = decimal.Zero,
                            Value = decimal.Zero,
                            NewValue = decimal.Zero,
                            FromUnit = InvAdjustmentsDocEntities[i].Unit
                        });
                    }
                }

            }

            // Detail and serial rows are only written for SQL Server, because they rely on
            // table-valued parameters.
            if (_dBContext.ProviderType == DataProvider.SqlServer)
            {
                // The table-valued parameter needs SqlDbType.Structured and a TypeName naming the
                // server-side table type, which must match the columns built in
                // CreateSqlDataRecordsForInvAdjDocDT.
                SqlParameter paramInvAdjDocDTEntity = new SqlParameter();
                paramInvAdjDocDTEntity.ParameterName = "@InvAdjDocDTTableType";
                paramInvAdjDocDTEntity.SqlDbType = System.Data.SqlDbType.Structured;
                // An empty list is sent as null, since a structured parameter cannot be given an
                // empty record enumeration.
                paramInvAdjDocDTEntity.Value = invAdjDocDTEntity != null && invAdjDocDTEntity.Count > 0 ? CreateSqlDataRecordsForInvAdjDocDT(invAdjDocDTEntity) : null;
                paramInvAdjDocDTEntity.TypeName = "InvAdjDocDTTableType";

                SqlParameter paramInvAdjDocProjDTEntity = new SqlParameter();
                paramInvAdjDocProjDTEntity.ParameterName = "@InvAdjDocDTPrjTableType";
                paramInvAdjDocProjDTEntity.SqlDbType = System.Data.SqlDbType.Structured;
                // The project list is never filled here, so this parameter is always sent as null.
                paramInvAdjDocProjDTEntity.Value = invAdjDocDTPrjEntity != null && invAdjDocDTPrjEntity.Count > 0 ? CreateSqlDataRecordsForInvAdjDocProjDT(invAdjDocDTPrjEntity) : null;
                paramInvAdjDocProjDTEntity.TypeName = "InvAdjDocDTPrjTableType";

                // Both table-valued parameters go into one procedure call, so detail and project
                // rows are inserted together.
                _dBContext.ExecuteWithStoreProcedure("InsertInvAdjDocDT @InvAdjDocDTTableType,@InvAdjDocDTPrjTableType",
                                                    paramInvAdjDocDTEntity, paramInvAdjDocProjDTEntity);
                // A second pass over the same list decides serial tracking; rows without a part
                // number are skipped again, as in the first loop.
                for (int i = 0; i < InvAdjustmentsDocEntities.Count; i++)
                {
                    if (!string.IsNullOrEmpty(InvAdjustmentsDocEntities[i].PartNumber))
                    {
                        // Qty holds the current on-hand quantity, not a counted quantity. Example
                        // with set-qty-zero: CurrOnHand 5 and Variance 5 skips tracking, while
                        // Variance -5 tracks it.
                        decimal Qty = Convert.ToDecimal(InvAdjustmentsDocEntities.ElementAt(i).CurrOnHand);
                        decimal Variance = Convert.ToDecimal(InvAdjustmentsDocEntities.ElementAt(i).Variance);
                        bool InsertRecord = false;

                        // Serial tracking rules by option: variance needs a non-zero variance;
                        // set-qty-zero needs variance different from current on hand; otherwise
                        // the actual count must be non-zero.
                        if (IsOptVarianceChecked)
                        {
                            if (Variance != decimal.Zero)
                            {
                                InsertRecord = true;
                            }
                        }
                        else if (IsOptSetQtyZeroChecked)
                        {
                            if (Variance != Qty)
                            {
                                InsertRecord = true;
                            }
                        }
                        else if (InvAdjustmentsDocEntities.ElementAt(i).Actual != decimal.Zero)
                        {
                            InsertRecord = true;
                        }

                        if (InsertRecord)
                        {
                            //Track Serials
                            TrackSerials(InvAdjustmentsDocEntities, "tblInvAdjDocDTSerial",
                                                                     "strAdjDocID",
                                                                     i, docNumber, location, userName, IsOptVarianceChecked);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Records serial and lot data for one row; row is the zero-based list index, while stored
        /// line numbers use row + 1.
        /// </summary>
        private void TrackSerials(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities, string serialTable, string transactionID, int row, string docNumber, string location, string userName, bool IsOptVarianceChecked)
        {
            // Parts not under serial or lot control get no serial records at all.
            if (InvAdjustmentsDocEntities[row].InvSerialNo == false)
            {
                return;
            }
            else
            {
                // The document serial rows are written before the Variance1 check below, so a row
                // whose variance rounds to zero still has its serial lines recorded.
                if (InvAdjustmentsDocEntities[row].UserData != null)
                {
                    InsertingInvAdjDocDTSerialData(InvAdjustmentsDocEntities, transactionID, row, docNumber);
                }
            }

            // Rounding to four places keeps tiny decimal residues, such as 0.00001, from
            // triggering serial updates.
            if (Math.Round(InvAdjustmentsDocEntities[row].Variance1, 4) != decimal.Zero)
            {
                _dBContext.ProcedureName = "InsertInvSerialNumberTracking";              
                _dBContext.CreateParameters();
                // A boxed bool is never null, so the flag itself is always sent here.
                _dBContext.AddParameters("IsOptVariance", (object)IsOptVarianceChecked ?? DBNull.Value);
                _dBContext.AddParameters("PartNumber", InvAdjustmentsDocEntities[row].PartNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("UserName", userName ?? (object)DBNull.Value);
                _dBContext.AddParameters("UpdatedDate", DateTime.Today);
                _dBContext.AddParameters("Type", SerialNumberTypesEnum.StockCount);
                _dBContext.AddParameters("DocID", docNumber ?? (object)DBNull.Value);
                // Like the detail rows, this passes row + 1 rather than the zero-based row.
                _dBContext.AddParameters("LineNo", (object)(row + 1) ?? DBNull.Value);
                _dBContext.AddParameters("Location", location ?? (object)DBNull.Value);
                // Both status values are sent so the procedure can choose between them itself.
                _dBContext.AddParameters("StatusOut", SerialNumberStatusEnum.StatusOut);
                _dBContext.AddParameters("StatusIn", SerialNumberStatusEnum.StatusIn);
                _dBContext.AddParameters("BinId", (object)InvAdjustmentsDocEntities[row].BinId ?? DBNull.Value);
                // The lot-control type is sent for every row, regardless of the row's own
                // SerialLotType, which only decides IsLotControl below.
                _dBContext.AddParameters("SerialLotType", SerialLotTypeEnum.LotControl);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                bool IsLotControl;
                // A SerialLotType of 1 is treated as lot control by the stored procedures below.
                if (InvAdjustmentsDocEntities[row].SerialLotType == 1)
                    IsLotControl = true;
                else
                    IsLotControl = false; ;
                // Runs after the tracking insert and uses the out status, with the part, location
                // and bin of this row.
                _dBContext.ProcedureName = "UpdateInvCountInvLotExt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsLotControl", IsLotControl);
                _dBContext.AddParameters("Status", SerialNumberStatusEnum.StatusOut);
                _dBContext.AddParameters("PartNumber", InvAdjustmentsDocEntities[row].PartNumber ?? (object)DBNull.Value);
                _dBContext.AddParameters("LocName", location ?? (object)DBNull.Value);
                _dBContext.AddParameters("BinId", (object)InvAdjustmentsDocEntities[row].BinId ?? DBNull.Value);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // The bulk tracking insert and lot-number advance only happen when the user
                // supplied serial or lot entries for the row.
                if (InvAdjustmentsDocEntities[row].UserData != null)
                {
                    // The bulk tracking insert runs first, then UpdateNextLotNumber reads the same
                    // UserData list.
                    InsertingSerialNumberTracking(InvAdjustmentsDocEntities, row, docNumber, location, userName);
                    UpdateNextLotNumber(InvAdjustmentsDocEntities[row].UserData);
                }
            }
        }
        /// <summary>
        /// PartNumber defaults to an empty string, which is sent as is rather than as DBNull; the
        /// result is null when the procedure returns no row.
        /// </summary>
        public LatestNextLotNumberEntity GetLatestNextLotNumber(string invSerialType, string PartNumber = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetLatestNextLotNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", invSerialType);
                _dBContext.AddParameters("PartNumber", PartNumber);
                return _dBContext.ExecWithStoreProcedure<LatestNextLotNumberEntity>(_dBContext.GetExecuteSqlCommand(),
                                                                         _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the numeric part of a created lot number plus one, i.e. the next number to hand
        /// out. For example, format 1 with "LOT-41" gives 42, and format 2 with "41-A" gives 42.
        /// </summary>
        public int GetNumberPartFromCreatedLotNumber(string serialLotNumber, int format)
        {
            // Any string that Convert.ToInt32 cannot parse throws FormatException from every
            // branch, so callers must pass lot numbers that match the chosen format.
            switch (format)
            {
                case 0://Numbers After
                    // The whole string must be numeric here, or Convert.ToInt32 throws.
                    return Convert.ToInt32(serialLotNumber) + 1;
                case 1://Dash Numbers After
                    // Needs a dash; a value without one throws IndexOutOfRangeException from
                    // Split(...)[1].
                    return Convert.ToInt32(serialLotNumber.Split('-')[1]) + 1;
                case 2://Numbers Before
                    // Split('-')[0] takes the text before the first dash; a value with no dash
                    // uses the whole string, so "41" also returns 42.
                    return Convert.ToInt32(serialLotNumber.Split('-')[0]) + 1;
            }
            // Formats other than 0-2 return the number itself without adding one, and it still
            // must be numeric.
            return Convert.ToInt32(serialLotNumber); ;
        }
        /// <summary>
        /// Stores nextLotNumber as the next lot number of the serial type and returns "success"
        /// after Save.
        /// </summary>
        public string UpdateInvSerialTypes(int nextLotNumber, string invSerialType)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateInvSerialTypes";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InvSerialType", invSerialType);
                _dBContext.AddParameters("NextLotNumber", nextLotNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                                                            _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "success";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Advances the stored next lot number past the first entry's number when auto-create is on
        /// and the type is 1; it never moves the counter backwards.
        /// </summary>
        public string UpdateNextLotNumber(List<SerialNumberEntity> oSerialUserData)
        {
            // The serial type is taken from the last entry, while the number comes from the first;
            // the list must not be empty or indexing throws.
            LatestNextLotNumberEntity NextNumberParams = GetLatestNextLotNumber(oSerialUserData[oSerialUserData.Count - 1].InvSerialType);

            // Only auto-created lot numbers of type 1 move the counter; every other case returns
            // "Done" without touching the database.
            if (NextNumberParams != null && NextNumberParams.IsAutoCreateLotNumber && NextNumberParams.Type == (byte)1)
            {
                // Example: stored NextLotNumber 40 and first serial "LOT-41" with format 1 gives
                // 42, and 40 <= 42 stores 42; with a stored 50 nothing changes.
                int NewNextLotNumber = GetNumberPartFromCreatedLotNumber(oSerialUserData[0].SerialNumber, NextNumberParams.Format);
                // The counter is only raised, never lowered, so an older manually entered lot
                // cannot rewind it.
                if (NextNumberParams.NextLotNumber <= NewNextLotNumber)
                {
                    UpdateInvSerialTypes(NewNextLotNumber, oSerialUserData[oSerialUserData.Count - 1].InvSerialType);
                }
            }
            // "Done" is returned whether or not the counter was updated.
            return "Done";
        }
        /// <summary>
        /// Streams one table-valued row per serial or lot entry for SerialNumberTrackingBulkInsert;
        /// the same SqlDataRecord is reused, so each yielded row must be consumed before the next
        /// is filled.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerialNumberTracking(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities, int row, string DocNumber, string location, string UserName)
        {
            // Column order and sizes must match SerialNumberTrackingTableType exactly, since the
            // ordinals below index these columns.
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                                                         new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                                                         new SqlMetaData("UserName", System.Data.SqlDbType.NVarChar, 20),
                                                         new SqlMetaData("SerialLotType", System.Data.SqlDbType.TinyInt),
                                                         new SqlMetaData("SerialLotQty", System.Data.SqlDbType.Money),
                                                         new SqlMetaData("DocID", System.Data.SqlDbType.NVarChar, 50),
                                                         new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                                                         new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                                                         new SqlMetaData("Location", System.Data.SqlDbType.NVarChar, 10),
                                                         new SqlMetaData("Status", System.Data.SqlDbType.TinyInt),
                                                         new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                                                         new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                                                         new SqlMetaData("IsDimensionExist", System.Data.SqlDbType.Bit),
                                                         new SqlMetaData("DimensionDate", System.Data.SqlDbType.SmallDateTime),
                                                         new SqlMetaData("UpdatedDate", System.Data.SqlDbType.SmallDateTime),
                                                         new SqlMetaData("BinID", System.Data.SqlDbType.BigInt));
            // Each serial or lot entry of the row becomes one table row; no records are produced
            // for an empty list.
            foreach (SerialNumberEntity item in InvAdjustmentsDocEntities[row].UserData)
            {
                decimal initCount;
                initCount = default(decimal);
                byte currentCount = 0;
                // A negative line quantity marks the entries as going out (status 2): a lot keeps
                // its quantity negated, while a serial's initial count is 0. Otherwise the entries
                // come in with status 1 and their own quantity.
                if (InvAdjustmentsDocEntities[row].Qty < 0)
                {
                    if (item.SerialLotType == 1)
                    {
                        // Example: a lot entry with Quantity 7 on a line whose Qty is negative
                        // gets SerialLotQty -7 and status 2; a serial entry on that line gets 0
                        // and status 2. The sign comes from the row's Qty, not from Variance.
                        initCount = Convert.ToDecimal(item.Quantity) * -1;
                    }
                    else
                    {
                        initCount = 0;
                    }
                    currentCount = 2;
                }
                else
                {
                    initCount = Convert.ToDecimal(item.Quantity);
                    currentCount = 1;
                }
                lineRow.SetSqlString(0, InvAdjustmentsDocEntities[row].PartNumber);
                lineRow.SetSqlString(1, item.SerialNumber);
                lineRow.SetSqlString(2, UserName);
                lineRow.SetSqlByte(3, (byte)item.SerialLotType);
                lineRow.SetSqlString(5, DocNumber);
                // Uses row + 1 so tracking rows match the detail LineNo.
                lineRow.SetSqlInt32(6, row + 1);
                lineRow.SetSqlMoney(7, item.Quantity);
                lineRow.SetSqlString(8, location);
                // Ordinals are set out of order, but all sixteen columns are assigned on every
                // pass; this matters because the record is reused, and an unset column would keep
                // the previous entry's value.
                lineRow.SetSqlDateTime(11, (item.ExpiryDate == null) ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(item.ExpiryDate));
                lineRow.SetSqlByte(9, currentCount);
                lineRow.SetSqlMoney(4, initCount);
                lineRow.SetSqlBoolean(10, item.IsExpiryDateExists);
                // DimensionDate is always sent as NULL, even when IsDimensionExist is true.
                lineRow.SetSqlDateTime(13, System.Data.SqlTypes.SqlDateTime.Null);
                lineRow.SetSqlDateTime(14, DateTime.Today);
                if (item.IsDimensionExists)
                {
                    lineRow.SetSqlBoolean(12, true);
                }
                else
                {
                    lineRow.SetSqlBoolean(12, false);
                }
                // A null BinId becomes SqlInt64.Null, so the column is NULL rather than 0.
                lineRow.SetSqlInt64(15, (item.BinId == null) ? System.Data.SqlTypes.SqlInt64.Null : Convert.ToInt64(item.BinId));

                yield return lineRow;
            }
        }
        /// <summary>
        /// Sends all serial and lot entries of one row in a single bulk call; it does nothing when
        /// there are no entries or the provider is not SQL Server.
        /// </summary>
        private void InsertingSerialNumberTracking(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities, int row, string docNumber, string location, string Username)
        {
            try
            {
                if (InvAdjustmentsDocEntities[row].UserData != null && InvAdjustmentsDocEntities[row].UserData.Count > 0 && _dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter paramSerialTracking = new SqlParameter();
                    paramSerialTracking.ParameterName = "@SerialNumberTrackingData";
                    paramSerialTracking.SqlDbType = System.Data.SqlDbType.Structured;
                    // Records are produced lazily from the generator while the command sends the
                    // parameter, so the row data is read at execution time.
                    paramSerialTracking.Value = InvAdjustmentsDocEntities[row].UserData != null && InvAdjustmentsDocEntities[row].UserData.Count > 0 ? CreateSqlDataRecordsForSerialNumberTracking(InvAdjustmentsDocEntities, row, docNumber, location, Username) : null;
                    paramSerialTracking.TypeName = "SerialNumberTrackingTableType";
                    _dBContext.CreateParameters();
                    // @CurrentTime uses DateTime.Now with the time of day, while the UpdatedDate
                    // column in each row uses DateTime.Today.
                    _dBContext.ExecuteWithStoreProcedure(
                                                            "SerialNumberTrackingBulkInsert @SerialNumberTrackingData, @SerialType, @SerialLotControlType, @CurrentTime, @DocumentNumber", paramSerialTracking,
                                                            new SqlParameter("@SerialType", SqlDbType.TinyInt) { Value = SerialNumberTypesEnum.StockCount },
                                                            new SqlParameter("@SerialLotControlType", SqlDbType.TinyInt) { Value = SerialLotTypeEnum.LotControl },
                                                            new SqlParameter("@CurrentTime", SqlDbType.DateTime) { Value = DateTime.Now },
                                                            new SqlParameter("@DocumentNumber", SqlDbType.VarChar, 50) { Value = docNumber }
                                                           );
                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes the per-line serial and lot rows of the adjustment document in one table-valued
        /// call, under the same SQL Server and non-empty conditions.
        /// </summary>
        private void InsertingInvAdjDocDTSerialData(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities, string transactionID, int row, string DocNumber)
        {
            try
            {
                if (InvAdjustmentsDocEntities[row].UserData != null && InvAdjustmentsDocEntities[row].UserData.Count > 0 && _dBContext.ProviderType == DataProvider.SqlServer)
                {
                    SqlParameter paramSerialTracking = new SqlParameter();
                    paramSerialTracking.ParameterName = "@InvAdjDocDTSerialData";
                    paramSerialTracking.SqlDbType = System.Data.SqlDbType.Structured;
                    // The generator is passed as the value, so the rows are built only when the
                    // command sends them.
                    paramSerialTracking.Value = InvAdjustmentsDocEntities[row].UserData != null && InvAdjustmentsDocEntities[row].UserData.Count > 0 ? CreateSqlDataRecordsForSerial(InvAdjustmentsDocEntities, transactionID, row, DocNumber) : null;
                    paramSerialTracking.TypeName = "InvAdjDocDTSerialTableType";
                    _dBContext.CreateParameters();
                    _dBContext.ExecuteWithStoreProcedure(
                                                            "InvAdjDocDTSerialInsert @InvAdjDocDTSerialData",
                                                            paramSerialTracking
                                                           );

                    _dBContext.Save();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The same reused-record pattern applies; the column order must match
        /// InvAdjDocDTSerialTableType.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForSerial(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities, string transactionID, int row, string DocNumber)
        {
            SqlDataRecord lineRow = new SqlDataRecord(new SqlMetaData("AdjDocID", System.Data.SqlDbType.NVarChar, 50),
                                                           new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                                                           new SqlMetaData("SerialNumber", System.Data.SqlDbType.NVarChar, 100),
                                                           new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                                                           new SqlMetaData("Unit", System.Data.SqlDbType.NVarChar, 15),
                                                           new SqlMetaData("IsExpiryDate", System.Data.SqlDbType.Bit),
                                                           new SqlMetaData("ExpiryDate", System.Data.SqlDbType.SmallDateTime),
                                                           new SqlMetaData("SerialLotType", System.Data.SqlDbType.Int),
                                                           new SqlMetaData("BinID", System.Data.SqlDbType.BigInt));
            // All nine ordinals are set for each entry, so the reused record never carries a value
            // over from the previous entry.
            foreach (SerialNumberEntity item in InvAdjustmentsDocEntities[row].UserData)
            {
                lineRow.SetSqlString(0, DocNumber);
                // The line number is row + 1 to line up with the InvAdjDocDT LineNo.
                lineRow.SetSqlInt32(1, row + 1);
                lineRow.SetSqlString(2, item.SerialNumber);
                lineRow.SetSqlMoney(3, item.Quantity);
                lineRow.SetSqlString(4, item.Unit);
                lineRow.SetSqlBoolean(5, item.IsExpiryDateExists);
                lineRow.SetSqlDateTime(6, (item.ExpiryDate == null) ? System.Data.SqlTypes.SqlDateTime.Null : Convert.ToDateTime(item.ExpiryDate));
                // SerialLotType is sent as Int here, while the tracking table type uses TinyInt
                // for the same value.
                lineRow.SetSqlInt32(7, item.SerialLotType);
                lineRow.SetSqlInt64(8, (item.BinId == null) ? System.Data.SqlTypes.SqlInt64.Null : Convert.ToInt64(item.BinId));

                yield return lineRow;
            }
        }
        /// <summary>
        /// Walks assigned serial lists to compare created lot numbers against the stored next
        /// number; the computed NewNextLotNumber values are not stored or used outside this method.
        /// </summary>
        private void UpdateSerialNumbersIfRequired(ObservableCollection<StockCountItemEntity> InvAdjustmentsDocEntities)
        {
            int i = 0;
            foreach (StockCountItemEntity stockCountItem in InvAdjustmentsDocEntities)
            {
                // i is the 1-based position in the list, counted before the filter, so skipped
                // items still advance it.
                i++;
                if (stockCountItem.InvSerialNo && stockCountItem.SerialLot == "Assigned")
                {
                 var   UserData = new List<SerialNumberEntity>();
                    // Only the item at position 1 takes this branch, and it looks up the next lot
                    // number for its own part number.
                    if (i == 1)
                    {
                        UserData = stockCountItem.UserData;
                        if (UserData[0].SerialLotType == (int)SerialLotTypeEnum.LotControl)
                        {
                            string invSerialType = UserData[0].InvSerialType;
                            var NextNumberParams = GetLatestNextLotNumber(invSerialType, stockCountItem.PartNumber);

                            if (NextNumberParams.IsAutoCreateLotNumber)
                            {
                                int CreatedNextLotNumber = GetNumberPartFromCreatedLotNumber(UserData[0].SerialNumber, NextNumberParams.Format);
                                if (NextNumberParams.NextLotNumber > CreatedNextLotNumber)
                                {
                                    for (int j = 0; j < UserData.Count; j++)
                                    {
                                        int NewNextLotNumber;

                                        if (j == 0)
                                        {
                                            NewNextLotNumber = NextNumberParams.NextLotNumber;
                                        }
                                        else
                                        {
                                            NewNextLotNumber = GetNumberPartFromCreatedLotNumber(UserData[j - 1].SerialNumber, NextNumberParams.Format);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (i > 1)
                    {
                        string partNumber = stockCountItem.PartNumber;
                        var lastmax = 0;
                        // For the item at position i the loop runs i - 2 times, so position 2 runs
                        // it zero times and lastmax stays 0; each pass reads the current item's
                        // own UserData, not earlier items.
                        for (int c = 0; c < i - 2; c++)
                        {
                            if (stockCountItem.SerialLot == "Assigned")
                            {
                                UserData = stockCountItem.UserData;
                                if (UserData[0].SerialLotType == (int)SerialLotTypeEnum.LotControl)
                                {
                                    string invSerialType = UserData[UserData.Count - 1].InvSerialType;
                                    var NextNumberParams = GetLatestNextLotNumber(invSerialType);

                                    if (NextNumberParams.IsAutoCreateLotNumber)
                                    {
                                        int Format = NextNumberParams.Format;
                                        lastmax = GetNumberPartFromCreatedLotNumber(UserData[UserData.Count - 1].SerialNumber, Format);
                                    }
                                }
                            }
                        }
                        List<SerialNumberEntity> userData = stockCountItem.UserData;
                        if (userData[0].SerialLotType == 1)
                        {

                            // A non-zero lastmax compares the last entry's number against it;
                            // otherwise the branch below compares the stored next number with the
                            // first entry's number.
                            if (lastmax != 0)
                            {
                                string invSerialType = userData[0].InvSerialType;
                                var NextNumberParams = GetLatestNextLotNumber(invSerialType);

                                if (NextNumberParams.IsAutoCreateLotNumber)
                                {
                                    int Format = NextNumberParams.Format;
                                    int FirstPartOfSerialNumber = GetNumberPartFromCreatedLotNumber(userData[userData.Count - 1].SerialNumber, Format);
                                    if (FirstPartOfSerialNumber <= lastmax)
                                    {
                                        for (int j = 0; j < userData.Count; j++)
                                        {
                                            int NewNextLotNumber;
                                            if (j != 0)
                                            {
                                                NewNextLotNumber = GetNumberPartFromCreatedLotNumber(userData[j - 1].SerialNumber, Format);
                                            }
                                        }
                                    }
                                }
                            }
                            // This fallback looks up the next lot number by serial type and part
                            // number, while the lastmax branch above looks it up by serial type
                            // only.
                            if (lastmax == 0 && userData[0].SerialLotType == 1)
                            {
                                string invSerialType = userData[0].InvSerialType;
                                var NextNumberParams = GetLatestNextLotNumber(invSerialType, stockCountItem.PartNumber);

                                if (NextNumberParams.IsAutoCreateLotNumber)
                                {
                                    int Format = NextNumberParams.Format;
                                    int CreatedNextLotNumber = GetNumberPartFromCreatedLotNumber(userData[0].SerialNumber, Format);
                                    if (NextNumberParams.NextLotNumber <= CreatedNextLotNumber)
                                    {
                                        for (int j = 0; j < userData.Count; j++)
                                        {
                                            int NewNextLotNumber;

                                            if (j != 0)
                                            {
                                                NewNextLotNumber = GetNumberPartFromCreatedLotNumber(userData[j - 1].SerialNumber, Format);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reuses one SqlDataRecord for every row; the ordinals follow the InvAdjDocDTTableType
        /// column order declared here.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvAdjDocDT(IEnumerable<InvAdjDocDTEntity> invAdjDocDTEntities)
        {
            // The ordinals used below follow this column order, so adding or moving a column means
            // changing every SetSql call after it.
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("AdjDocID", System.Data.SqlDbType.NVarChar, 50),
                                                          new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                                                         new SqlMetaData("PartNumber", System.Data.SqlDbType.NVarChar, 50),
                                                         new SqlMetaData("Qty", System.Data.SqlDbType.Money),
                                                         new SqlMetaData("UnitCost", System.Data.SqlDbType.Money),
                                                          new SqlMetaData("Amount", System.Data.SqlDbType.Money),
                                                           new SqlMetaData("BinID", System.Data.SqlDbType.BigInt),
                                                            new SqlMetaData("OnHand", System.Data.SqlDbType.Money),
                                                           new SqlMetaData("Value", System.Data.SqlDbType.Money),
                                                             new SqlMetaData("NewValue", System.Data.SqlDbType.Money),
                                                               new SqlMetaData("FromUnit", System.Data.SqlDbType.NVarChar, 15),
                                                                 new SqlMetaData("ConversionType", System.Data.SqlDbType.NVarChar, 50),
                                                                       new SqlMetaData("ConversionFactor", System.Data.SqlDbType.Money),
                                                                       new SqlMetaData("StockUnit", System.Data.SqlDbType.NVarChar, 15)


                                                          );
            foreach (var item in invAdjDocDTEntities)
            {
                fileRow.SetSqlString(0, item.AdjDocID);
                fileRow.SetSqlInt32(1, item.LineNo);
                fileRow.SetSqlString(2, item.PartNumber);
                fileRow.SetSqlMoney(3, item.Qty);
                fileRow.SetSqlMoney(4, item.UnitCost);
                fileRow.SetSqlMoney(5, item.Amount);
                // Convert.ToInt64 is applied to BinID, so the column is never sent as NULL from
                // this method.
                fileRow.SetSqlInt64(6, Convert.ToInt64(item.BinID));
                fileRow.SetSqlMoney(7, item.OnHand);
                fileRow.SetSqlMoney(8, item.Value);
                fileRow.SetSqlMoney(9, item.NewValue);
                fileRow.SetSqlString(10, item.FromUnit);
                // ConversionType is sent as an empty string rather than NULL when it is not set.
                fileRow.SetSqlString(11, item.ConversionType ?? "");
                // InsertDetailRecords does not set ConversionFactor or StockUnit, so its rows
                // carry the entity defaults for these columns.
                fileRow.SetSqlMoney(12, item.ConversionFactor);
                fileRow.SetSqlString(13, item.StockUnit);
                yield return fileRow;
            }
        }  
        /// <summary>
        /// Rows for InvAdjDocDTPrjTableType; the column order must match the declared metadata.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsForInvAdjDocProjDT(IEnumerable<InvAdjDocDTPrjEntity> invAdjDocProjDTEntities)
        {
            // AdjDocID is 100 characters here but 50 in the detail table type; each length must
            // match its own server-side type.
            SqlDataRecord fileRow = new SqlDataRecord(new SqlMetaData("AdjDocID", System.Data.SqlDbType.NVarChar, 100),
                                                      new SqlMetaData("LineNo", System.Data.SqlDbType.Int),
                                                     new SqlMetaData("ProjNumber", System.Data.SqlDbType.NVarChar, 100));
            foreach (var item in invAdjDocProjDTEntities)
            {
                fileRow.SetSqlString(0, item.AdjDocId);
                fileRow.SetSqlInt32(1, item.LineNo);
                fileRow.SetSqlString(2, item.ProjNumber);
                yield return fileRow;
            }
        }
        #endregion Private Methods        

        /// <summary>
        /// Returns the first count from the procedure, or 0 when it returns no row.
        /// </summary>
        public int GetInvPartCount(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvPartCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", partNumber);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Passes the procedure name and parameter list to ExecWithStoreProcedureDataset instead of
        /// using GetExecuteSqlCommand, and a null buildDate is sent as DBNull.
        /// </summary>
        public DataSet GetInvCountPrintData(long JournalID, int module, DateTime? buildDate, string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountPrintData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocationCriteria", location);
                _dBContext.AddParameters("JourID", JournalID);
                _dBContext.AddParameters("Module", module);
                _dBContext.AddParameters("JournalDate", buildDate ?? (object)DBNull.Value);
                // Returns the whole DataSet, since the procedure may return several result sets
                // for the print layout.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns a single DataTable for the location and criteria filters, using the same name
        /// and parameter list pattern as GetInvCountPrintData.
        /// </summary>
        public System.Data.DataTable GetInvLocData(string locationCriteria, string criteria)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvLocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocationCriteria", locationCriteria);
                _dBContext.AddParameters("Criteria",criteria);
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
