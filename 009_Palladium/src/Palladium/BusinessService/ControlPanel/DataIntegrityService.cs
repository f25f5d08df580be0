/*
 * Supplies the data integrity checks: most methods run one named stored procedure through the
 * shared _dBContext and return a list of entities or a single scalar taken with FirstOrDefault.
 * Parameterised reads use the ProcedureName, CreateParameters, AddParameters sequence;
 * parameterless ones pass the procedure name straight to ExecWithStoreProcedure, many inside a
 * TransactionScope that calls Save before Complete. FixInventory posts one general journal entry
 * built from inventory variances through GLEntry, and
 * CorrectInventoryStockAndFillMissingDocumentBinEntries runs three repair procedures in order on
 * its own SqlConnection outside any ambient transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Entities;
using Palladium.Model;
using Palladium.Model.DBContext;
using NorreLio.Obberen.Common.Settings;
using System.Data.SqlClient;
using Palladium.Entities.Business;

namespace Palladium.BusinessService.ControlPanel
{
    public class DataIntegrityService: BaseService
    {
        public IEnumerable<AccountEntity> GetAllAccounts()
        {
            
            try
            {
                // ToList reads all rows inside the try block, so errors while reading results are
                // caught and rethrown here rather than surfacing later in the caller.
                _dBContext.ProcedureName = "GetAccountsAllList";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<AccountEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (System.Exception e)
            {
                throw e;
            }
            
        }

       /// <summary>
       /// Sends the date range and search text unchanged to GetAllTotalMismatchedDocuments, and
       /// ToList reads every row before the TransactionScope is disposed. This method has no catch,
       /// so exceptions reach the caller directly.
       /// </summary>
       public List<tblDocuments> GetDocuments(DateTime StartDate, DateTime EndDate, String SearchText)
        {
            using (TransactionScope trans = new TransactionScope())
            {
                _dBContext.ProcedureName = "GetAllTotalMismatchedDocuments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StartDate", StartDate);
                _dBContext.AddParameters("EndDate", EndDate);
                _dBContext.AddParameters("Search", SearchText);
                return _dBContext.ExecWithStoreProcedure<tblDocuments>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
        }

        public IEnumerable<InvSummaryEntity> GetAccountSummary()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // The procedure name goes directly to ExecWithStoreProcedure, without
                    // ProcedureName or parameters. The result is returned without ToList, so when
                    // rows are read depends on what ExecWithStoreProcedure returns.
                    IEnumerable<InvSummaryEntity> result = _dBContext.ExecWithStoreProcedure<InvSummaryEntity>("GetAccountSummary");
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetOpenRecInv()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // FirstOrDefault returns 0 when the procedure yields no rows, so a missing
                    // result and a zero balance look the same to the caller. The same shape, a
                    // scope, one decimal, Save and Complete, repeats in the scalar methods that
                    // follow, each naming a different procedure.
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetOpenRecInv").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetOpenRecInvSeparate()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetOpenRecInvSeparate").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetSalesDeposite()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetSalesDeposite").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetAllSalesDeposite()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // The method name is spelled Deposite, but the procedure run here is
                    // GetAllSalesDeposits; search by the procedure name when tracing it.
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetAllSalesDeposits").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetAllPrePayBalance()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetAllPrePayBalance").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetAllDeposite()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetAllDeposite").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetOpenPayInv()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetOpenPayInv").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetOpenPayInvSeparate()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetOpenPayInvSeparate").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetPurchasePrepayments()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetPurchasePrepayments").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public decimal GetAllPurchasePrepayments()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // The procedure is named GetAllPurchasePrePayments, cased differently from
                    // this method's name.
                    decimal result = _dBContext.ExecWithStoreProcedure<decimal>("GetAllPurchasePrePayments").FirstOrDefault<decimal>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<AccountWithLY> GetAccountWithLYBal()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // Rows map onto AccountWithLY; GetAccountWithJournalVariance below maps a
                    // different procedure onto the same entity type.
                    IEnumerable<AccountWithLY> result = _dBContext.ExecWithStoreProcedure<AccountWithLY>("GetAccountWithLYBal");
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<AccountWithLY> GetAccountWithJournalVariance()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    IEnumerable<AccountWithLY> result = _dBContext.ExecWithStoreProcedure<AccountWithLY>("GetAccountWithJournalVariance");
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<SerialTrackingEntity> GetDuplicateStatusMove()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // This check and the two after it, for location and quantity variance, all map
                    // their rows onto SerialTrackingEntity.
                    IEnumerable<SerialTrackingEntity> result = _dBContext.ExecWithStoreProcedure<SerialTrackingEntity>("GetDuplicateStatusMove");
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<SerialTrackingEntity> GetLocationVariance()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    IEnumerable<SerialTrackingEntity> result = _dBContext.ExecWithStoreProcedure<SerialTrackingEntity>("GetLocationVariance");
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<SerialTrackingEntity> GetQuantityVariance()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    IEnumerable<SerialTrackingEntity> result = _dBContext.ExecWithStoreProcedure<SerialTrackingEntity>("GetQuantityVariance");
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool GetNegInvMovingAvg()
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // FirstOrDefault yields false when no row comes back, so an empty result reads
                    // as false.
                    bool result = _dBContext.ExecWithStoreProcedure<bool>("GetNegInvMovingAvg").FirstOrDefault<bool>();
                    _dBContext.Save();
                    trans.Complete();
                    return result;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetUnbalancedInvCount()
        {
            try
            {
                // Runs with no TransactionScope and no Save, unlike the scalar methods above; an
                // empty result gives 0.
                return _dBContext.ExecWithStoreProcedure<int>("GetUnbalancedInvCount").FirstOrDefault<int>();   
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<InvEntity> GetInvEntity()
        {

            try
            {
                _dBContext.ProcedureName="GetInvAllList";
                _dBContext.CreateParameters();
                // GetInvAllList takes no parameters, but CreateParameters is still called before
                // Parameters is read, in the same order as the other procedure calls on the shared
                // context.
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (System.Exception e)
            {
                throw e;
            }

        }

        public int GetOrphanedValuesCount()
        {
            try
            {
                // The count is the first integer row, or 0 when the procedure returns none; no
                // transaction is opened.
                return _dBContext.ExecWithStoreProcedure<int>("GetOrphanedValuesCount").FirstOrDefault<int>(); 
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int GetInvTrackingDataCount()
        {
            try
            {
                // Same shape as GetOrphanedValuesCount: no transaction, no Save, 0 on an empty
                // result.
                return _dBContext.ExecWithStoreProcedure<int>("GetInvTrackingDataCount").FirstOrDefault<int>();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public string GetConnection()
        {
            try
            {
                // A new ManageConnectionString is created on each call, and whatever its
                // GetConnection returns is passed back unchanged.
                ManageConnectionString ManageConnString = new ManageConnectionString();
                return ManageConnString.GetConnection("");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This function fixes out of whack inventories in the Service, the activeX
        /// does some checks and then calls this function that both posts adjusting entries
        /// and brings inventory into balance. This function was created for the data integrity 
        /// check lockdown. This follows the old adjusting entry method format which isn't 100% ideal
        /// but that's what we have right now.
        /// </summary>
        /// <param name="inventorySummaryEntities">The inventory summary records holding the variances</param>
        /// <param name="glHelper"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public string FixInventory(List<InvSummaryEntity> inventorySummaryEntities, GLEntryHelperEntity glHelper)
        {
            try
            {
                using (TransactionScope trans = new TransactionScope())
                {
                    // One GLEntry collects every line of the adjustment. It is dated with the
                    // session date from mSysVariables and uses the currency and user from
                    // glHelper; the settings below mark it as a general journal entry with
                    // InventoryFix as both comment and source.
                    GLEntry gGLEntry = new GLEntry(mSysVariables.dteSessionDate, glHelper.CurrencyCode, 1, false,glHelper.CurrentUser);
                    gGLEntry.CallingModule = GLEntry.JournalModule.aecjm_GeneralJournal;
                    gGLEntry.BankReconTransType = GLEntry.BankReconTransTransactionTypes.Misc;
                    gGLEntry.BankReconType = GLEntry.BankReconTransModuleTypes.General;
                    gGLEntry.CustVendGenInvID = "0";
                    gGLEntry.EntryType = GLEntry.JournalEntryType.aecjet_General;
                    gGLEntry.PayType = GLEntry.JournalEntryPayType.Unclassifed;
                    gGLEntry.Comment = glHelper.InventoryFix;
                    gGLEntry.Source = glHelper.InventoryFix;

                    //prepare yvariance and do the math
                    foreach (InvSummaryEntity sVariance in inventorySummaryEntities)
                    {
                        //see if variance is negative
                        if (sVariance.Variance < 0)
                        {
                            // A negative variance is posted as its absolute value with the flag
                            // false; for example, Variance -25.50 adds an amount of 25.50 with
                            // false on that GLAsset. A variance of exactly 0 matches neither
                            // branch and adds no line.
                            gGLEntry.AddEntry(sVariance.GLAsset, Math.Abs(sVariance.Variance), false, glHelper.InventoryFix);
                        }
                        else if (sVariance.Variance > 0)
                        {
                            // A positive variance is posted unchanged with the flag true, so the
                            // sign chooses the flag and the amount passed to AddEntry is never
                            // negative.
                            gGLEntry.AddEntry(sVariance.GLAsset, sVariance.Variance, true, glHelper.InventoryFix);
                        }
                    }
                    //commit the entries
                    gGLEntry.uCommit(glHelper, false, false, 0, false, 0);
                    // Complete follows uCommit, so an exception from the commit leaves the scope
                    // uncompleted and enlisted changes are rolled back. An empty list still
                    // reaches uCommit with no lines added.
                    trans.Complete();
                    return "Done";
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// This lookup and the two below all map onto InvExtBinEntity: this one takes no parameter,
        /// the next a location string and the last a bin id, and each reads every row with ToList
        /// before returning.
        /// </summary>
        public IEnumerable<InvExtBinEntity> GetCheckIntegrityLocations()
        {
            try
            {
                _dBContext.ProcedureName = "GetCheckIntegrityLocations";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        public IEnumerable<InvExtBinEntity> GetCheckIntegrityBinLocations(string location)
        {
            try
            {
                _dBContext.ProcedureName = "GetCheckIntegrityBinLocations";
                _dBContext.CreateParameters();
                // A null location is sent as String.Empty, so the procedure always receives a
                // non-null Location value.
                _dBContext.AddParameters("Location", location ?? String.Empty);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        public IEnumerable<InvExtBinEntity> GetCheckIntegrityBinLocationsItems(long binId)
        {
            try
            {
                _dBContext.ProcedureName = "GetCheckIntegrityBinLocationsItems";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("BinId", binId);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Corrects the Inventory Levels to match the data. Should the user use this and
        /// integrity still fails, there is deeper corruption in the data. It cannot be
        /// fixed but this button. It will require an expert engineer.
        /// It also fills all missing tracking and document bin entries.
        /// </summary>
        public string CorrectInventoryStockAndFillMissingDocumentBinEntries(string userName)
        {
            // Uses a direct SqlConnection on the context's connection string instead of _dBContext
            // procedure calls, so all three commands share this one connection.
            SqlConnection _sqlConnection = new SqlConnection(_dBContext.ConnectionString);
            try
            {
                // Suppress runs the commands outside any ambient transaction, so each procedure's
                // changes stand on their own: if a later procedure fails, earlier ones are not
                // rolled back by this scope. TimeSpan(0, 120, 0) is 0 hours, 120 minutes and 0
                // seconds, giving the scope a two-hour timeout.
                using (TransactionScope trans = new TransactionScope(TransactionScopeOption.Suppress, new System.TimeSpan(0, 120, 0)))
                {
                    if (_sqlConnection.State != System.Data.ConnectionState.Open)
                    {
                        _sqlConnection.Open();
                    }
                    SqlCommand _SqlSommand = new SqlCommand("CorrectInventoryStock", _sqlConnection);
                    _SqlSommand.CommandType = System.Data.CommandType.StoredProcedure;
                    // CommandTimeout is in seconds; this large value lets a long repair run far
                    // past the default of 30 seconds.
                    _SqlSommand.CommandTimeout = 99999999;
                    _SqlSommand.ExecuteNonQuery();

                    // Runs only after CorrectInventoryStock finishes without error; the three
                    // procedures always run in this order on the same open connection.
                    _SqlSommand = new SqlCommand("FillMissingTrackingEntries", _sqlConnection);
                    _SqlSommand.CommandType = System.Data.CommandType.StoredProcedure;
                    _SqlSommand.CommandTimeout = 99999999;
                    _SqlSommand.ExecuteNonQuery();

                    _SqlSommand = new SqlCommand("FillMissingDocumentBinEntries", _sqlConnection);
                    _SqlSommand.CommandType = System.Data.CommandType.StoredProcedure;
                    _SqlSommand.CommandTimeout = 99999999;
                    _SqlSommand.ExecuteNonQuery();

                    _sqlConnection.Close();
                    trans.Complete();
                }
                return "Done";
            }
            catch (Exception e)
            {
                // Closes the connection when an exception leaves it open, because the normal Close
                // above is skipped once any command throws.
                if (!(_sqlConnection == null) && (!(_sqlConnection.State == System.Data.ConnectionState.Closed)))
                    _sqlConnection.Close();
                throw e;
            }
        }
        public IEnumerable<BankManagerSetupEntity> GetCheckIntegrityBankTransactionIncorrectEntries()
        {
            try
            {
                _dBContext.ProcedureName = "GetCheckIntegrityBankTransactionIncorrectEntries";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<BankManagerSetupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        public string RecalculateOnHandQuantitiesAndValuesClick()
        {
            try
            {
                // Runs RecalculateInventoryOnHandQuantitiesAndValues with no parameters and no
                // TransactionScope, then Save. The fixed string "Done" comes back on success.
                _dBContext.ProcedureName = "RecalculateInventoryOnHandQuantitiesAndValues";
                _dBContext.CreateParameters();
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return "Done";
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Passes false to BaseService, as the other two control panel services here also do.
        /// </summary>
        public DataIntegrityService()
            : base(false)
        {
        }
    }
}
