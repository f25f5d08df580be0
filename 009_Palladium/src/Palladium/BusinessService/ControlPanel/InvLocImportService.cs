/*
 * Reads and imports inventory location rows for the ControlPanel screen through stored procedures.
 * The listing read fills a DataTable and maps it to entities, while every other method drives the
 * _dBContext inherited from BaseService in a fixed order: set ProcedureName, call
 * CreateParameters, add parameters, execute, then Save. The order matters because these methods
 * share that one procedure name and parameter list. The batch import sends every row inside one
 * TransactionScope, then checks the distinct part numbers with GetCountInvLocImport, and commits
 * only if that check returns nothing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Palladium.BusinessService.HelperService;
using Palladium.Common;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Business service for ControlPanel screen
    /// </summary>
    public class InvLocImportService : BaseService
    {
        #region CONSTRUCTOR

        public InvLocImportService()
            : base(false)
        {
        }

        #endregion CONSTRUCTOR
        #region FUNCTIONS
        /// <summary>
        /// This function will get all the locations
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvLocEntity> GetInvLocation()
        {
            try
            {
                // Fills a DataTable from GetAllInvLoc, passing no parameters, and ConvertToList
                // maps each row onto an InvLocEntity.
                var data = manageConnectionString.GetConnection("");
                var empForWork = ADONetOperations.GetDataInDataTable(data, "GetAllInvLoc", null);
                return ADONetOperations.ConvertToList<InvLocEntity>(empForWork);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// This function will get all Inventory locations
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ImportInvLocEntity> GetInventoryLocData(string selectedLocation, int selectedInvType, int selectedStatus,
           bool isInvSortDescription)
        {
            try
            {

                // Complete runs only after the read and Save succeed; an exception skips it, and
                // disposing the scope then leaves the transaction uncommitted.
                using (var txscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetInventoryLocation";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SelectedLocation", selectedLocation);
                    _dBContext.AddParameters("SelectedInvType", selectedInvType);
                    _dBContext.AddParameters("SelectedStatus", selectedStatus);
                    _dBContext.AddParameters("IsInvSortDescription", isInvSortDescription);
                    var result = _dBContext.ExecWithStoreProcedure<ImportInvLocEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    txscope.Complete();

                    return result;
                }

            }
            catch (Exception)
            {
                throw;
            }
        }


        /// <summary>
        /// This function will import Inventory locations
        /// </summary>
        /// <returns></returns>
        public string ImportInventoryLocation(ObservableCollection<ImportInvLocEntity> inventoryLocations)
        {
            try
            {
                using (var txscope = new TransactionScope())
                {
                    // i is the 1-based position of the current row, counted for every row,
                    // including rows with no part number, so an error message names the right row.
                    // skiprecords sums the count that each procedure call reports.
                    int i = 0;
                    int skiprecords = 0;
                    var allPartNos = new List<string>();
                    foreach (var item in inventoryLocations)
                    {
                        // Every part number goes into the list, even a null or empty one, before
                        // the skip check below.
                        allPartNos.Add(item.PartNumber);
                        i++;
                        if (!string.IsNullOrEmpty(item.PartNumber))
                        {
                            // A part number longer than 50 characters is cut to 50 and written
                            // back to the item, so the caller's collection changes too.
                            if (item.PartNumber.Length > 50)
                            {
                                item.PartNumber = item.PartNumber.Substring(0, 50);
                            }

                            _dBContext.ProcedureName = "ImportInventoryLocations";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("PartNumber", item.PartNumber);
                            _dBContext.AddParameters("LocationName", item.LocationName);
                            // AccountSet is sent only for active rows, and inactive rows pass
                            // DBNull. A null BinLocation is sent as an empty string.
                            _dBContext.AddParameters("AccountSet", !item.InActive ? (object)item.AccountSet : DBNull.Value);
                            _dBContext.AddParameters("BinLocation", item.BinLocation ?? "");
                            _dBContext.AddParameters("InActive", item.InActive);
                            _dBContext.AddParameters("DefaultLoc", item.DefaultLoc);
                            var sqlComm = _dBContext.GetExecuteSqlCommand();
                            var parameters = _dBContext.Parameters.ToArray();
                            var Result = _dBContext.ExecWithStoreProcedure<string>(sqlComm, parameters).FirstOrDefault();
                            

                            // A reply containing Error ends the import at once, with the row
                            // position appended, so the fourth row returns the reply followed by
                            // 4. The scope is then disposed without Complete, so no row in the
                            // batch is committed. If the procedure returns no row, Result is null
                            // and Contains throws.
                            if (Result.Contains("Error"))
                            {
                                return Result + i.ToString();
                            }
                            // Parsing starts two characters past the first colon. For "Success: 3"
                            // the colon is at index 7, so parsing starts at index 9 and adds 3.
                            skiprecords += Convert.ToInt16(Result.Substring(Result.IndexOf(":") + 2));
                            _dBContext.Save();
                        }
                    }
                    // The distinct part numbers are joined with commas, so A1, A1 and B2 become
                    // "A1,B2". Any non-empty reply from the check is thrown, and the scope is then
                    // disposed without being completed.
                    string distinctPart = string.Join(",", allPartNos.Distinct());
                    string importedParts = GetCountInvLocImport(distinctPart);
                    if (!string.IsNullOrEmpty(importedParts))
                    {
                        throw new Exception(importedParts);
                    }
                    txscope.Complete();

                    return "Success: " + skiprecords.ToString();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will import Inventory locations
        /// </summary>
        /// <returns></returns>
        public string ImportInventoryLocation(ImportInvLocEntity item)
        {
            try
            {
                // Uses the same parameter mapping as the batch import, but it does not truncate,
                // opens no scope and makes no Error check. Afterwards it sets the default bin from
                // item.BinLocation and returns the procedure's reply unchanged.
                _dBContext.ProcedureName = "ImportInventoryLocations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("PartNumber", item.PartNumber);
                _dBContext.AddParameters("LocationName", item.LocationName);
                _dBContext.AddParameters("AccountSet", !item.InActive ? (object)item.AccountSet : DBNull.Value);
                _dBContext.AddParameters("BinLocation", item.BinLocation ?? "");
                _dBContext.AddParameters("InActive", item.InActive);
                _dBContext.AddParameters("DefaultLoc", item.DefaultLoc);
                var sqlComm = _dBContext.GetExecuteSqlCommand();
                var parameters = _dBContext.Parameters.ToArray();
                var Result = _dBContext.ExecWithStoreProcedure<string>(sqlComm, parameters).FirstOrDefault();
                _dBContext.Save();
                UpdatetblInvExtBinDefaultBin(item.PartNumber, item.BinLocation);
                return Result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will check the imported Inventory locations of the given parts
        /// </summary>
        /// <returns></returns>
        public string GetCountInvLocImport(string partNumbers)
        {
            try
            {
                // The scope uses the default Required option, so when called from the batch import
                // it joins that ambient transaction instead of starting a new one.
                using (var txscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCountInvLocImport";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("PartNumber", partNumbers);
                    // This is the first string the procedure yields, or null if it yields none.
                    // The batch import treats null and empty alike as a passed check.
                    var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                    txscope.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will update the default bin of a part
        /// </summary>
        /// <returns></returns>
        public bool UpdatetblInvExtBinDefaultBin(string partNumber, string location)
        {
            try
            {
                _dBContext.ProcedureName = "UpdatetblInvExtBinDefaultBin";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQstrPartNumber", partNumber);
                _dBContext.AddParameters("SQstrLocName", location);
                // Nothing is read back from the procedure. The method returns true on success, and
                // any failure surfaces as an exception, never as false.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
    #endregion FUNCTIONS
}
