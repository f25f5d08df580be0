/*
 * Supplies the data behind scanner stock counts, mostly scoped to one selected location. It looks
 * up a user's locations, resolves scanned barcodes and bins to parts, records scanned quantities,
 * lists and clears counted rows, and builds report data. Most methods run a stored procedure on
 * the inherited _dBContext in a fixed order: set ProcedureName, call CreateParameters, add named
 * parameters and execute. That context therefore holds per-call state and should not be shared
 * between concurrent calls, and two methods query tables directly through repositories instead.
 * Single-value lookups use FirstOrDefault, so no match gives null for strings and entities and 0
 * for numbers, and every catch rethrows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// The service class for stock Count PDT
    /// </summary>
    public class InvCountPDTService : BaseService
    {
        /// <summary>
        /// Passes false to BaseService, which supplies the _dBContext used here.
        /// </summary>
        public InvCountPDTService() : base(false)
        {
        }

        #region Public Methods
        /// <summary>
        /// The method to fetch list of Location from tblInvCountLoc with search criteria
        /// </summary>
        /// <returns>List of Location</returns>
        public IEnumerable<InvCountPDTEntity> GetInvCountPDTLocation(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountPDTLocation";
                _dBContext.CreateParameters();
                // Locations are looked up by the user name, which is sent unchanged.
                _dBContext.AddParameters("UserName", userName);
                return _dBContext.ExecWithStoreProcedure<InvCountPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
        /// <summary>
        /// The method is to GetStockCountPDTInvData
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public InvEntity GetStockCountPDTInvData(string barcode, string selectedLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetStockCountPDTInvData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LocName", selectedLocation);
                _dBContext.AddParameters("BarCode", barcode);
                // Both the location and the barcode narrow the lookup; FirstOrDefault returns null
                // when no part matches, so callers must check before using the entity.
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InvEntity GetStockCountPDTBinData(string barcode, string loc, string number, string binCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetStockCountPDTBinData";
                _dBContext.CreateParameters();
                // Identifies the part by number, location, barcode and bin code together, with
                // number sent as PartNumber and loc as Location.
                _dBContext.AddParameters("PartNumber", number);
                _dBContext.AddParameters("Location", loc);
                _dBContext.AddParameters("Barcode", barcode);
                _dBContext.AddParameters("BinCode", binCode);
                return _dBContext.ExecWithStoreProcedure<InvEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
        /// <summary>
        /// The method to updte or insert InvStockCountPDTInsertUpdate based on the condition
        /// </summary>
        /// <param name="invcount"></param>
        /// <param name="isUpdate"></param>
        /// <returns></returns>
        public string InvStockCountPDTInsertUpdate(InvCountPDTEntity invcount, bool isUpdate)
        {
            try
            {
                _dBContext.ProcedureName = "InvStockCountPDTInsertUpdate";
                _dBContext.CreateParameters();
                // One procedure does both insert and update: isUpdate picks the mode and
                // invcount.Scanned is sent as ImportQty. The first string the procedure returns is
                // passed back, or null if it returns no row.
                _dBContext.AddParameters("IsUpdate", isUpdate);
                _dBContext.AddParameters("Location", invcount.Location);
                _dBContext.AddParameters("Part", invcount.PartNumber);
                _dBContext.AddParameters("ImportQty", invcount.Scanned);
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Export Stock Count PDT Report Data To dataset
        /// </summary>
        /// <returns>Stock Count PDT report data</returns>
        public DataSet GetInvStockCountPDTReportData(long lngJournalID, string selectedLocation, DateTime value, bool IsNew, string strCriteria = "")
        {
            try
            {
                _dBContext.ProcedureName = "GetInvStockCountPDTReportData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("JourID", lngJournalID);
                _dBContext.AddParameters("LocationCriteria", selectedLocation);
                _dBContext.AddParameters("JournalDate", value);
                _dBContext.AddParameters("IsNew", IsNew);
                // Module is always sent as 4, and strCriteria defaults to an empty string, which
                // is sent as is rather than as NULL.
                _dBContext.AddParameters("Module", 4);
                _dBContext.AddParameters("Criteria", strCriteria);
                // Uses the dataset overload, which takes the procedure name and parameter list
                // instead of the command from GetExecuteSqlCommand, so the result can hold several
                // tables.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The Method To Get InvCountPDT Record From InvCountPDT Table
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvCountPDTEntity> GetInvCountPDTListData(string selectedLocation, bool IsScannedOnly)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountPDTListData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Loc", selectedLocation);
                // Sort order comes from the global SystemVariables.PL_InvSortDescription as read
                // at call time, not from an argument.
                _dBContext.AddParameters("IsSortDesc", SystemVariables.PL_InvSortDescription);
                _dBContext.AddParameters("IsScannedOnly", IsScannedOnly);
                return _dBContext.ExecWithStoreProcedure<InvCountPDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The method to GetInvCountPDTDefaultBinLocation
        /// </summary>
        /// <returns></returns>
        public string GetInvCountPDTDefaultBinLocation(string partNumber, string selectedLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountPDTDefaultBinLocation";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Loc", selectedLocation);
                _dBContext.AddParameters("PartNumber", partNumber);
                // Returns the first bin text from the procedure, or null when there is no row for
                // the part at that location.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The method to GetInvCountPDTExtBinData
        /// </summary>
        /// <returns></returns>
        public IEnumerable<InvExtBinEntity> GetInvCountPDTExtBinData(string partNumber, string selectedLocation, string bin)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvCountPDTExtBinData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Loc", selectedLocation);
                _dBContext.AddParameters("PartNumber", partNumber);
                // The bin is sent with the part and location to narrow the extra bin rows
                // returned.
                _dBContext.AddParameters("BinLoc", bin);
                return _dBContext.ExecWithStoreProcedure<InvExtBinEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This Method To Get the count of parts from tblInv
        /// </summary>
        /// <returns>Count of parts</returns>
        public string GetCountPDTPart()
        {
            try
            {
                // Counts rows where intType is 1 or bitOtherCmp is false. A row with intType 2 and
                // bitOtherCmp false is counted, while one with intType 2 and bitOtherCmp true is
                // not, and the count is returned as text.
                var count = _dBContext.Repository<tblInv>().Table().Where(a => a.intType == 1 || a.bitOtherCmp == false).Count();
                
                return count.ToString();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This Method To Get Getting Scanned Qty From tblInvCountPDT
        /// </summary>
        /// <param name="PartNumber"></param>
        /// <param name="Loc"></param>
        /// <returns>decScanned</returns>
        public decimal GetInvCountPDTScannedData(string PartNumber, string Loc)
        {
            try
            {
                // Reads decQty from the first matching row; with no row for that part and location
                // FirstOrDefault gives 0, so an unscanned part and a zero count look the same to
                // the caller.
                return _dBContext.Repository<tblInvCountPDT>().Table().Where(x => x.strPartNumber == PartNumber && x.strLocName == Loc)
                    .Select(a => a.decQty).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Delete InvCountPDT data 
        /// </summary>
        /// <param name="selectedLocation"></param>
        /// <returns></returns>
        public int DeleteInvCountPDT(string selectedLocation)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteInvCountPDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Loc", selectedLocation);
                // Returns the int that ExecuteWithStoreProc gives back, after Save has run.
                var data = _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       
        /// <summary>
        /// The Method to GetInvStockCountPDTBinLoc
        /// </summary>
        /// <param name="Bin"></param>
        /// <param name="selectedLocation"></param>
        /// <returns></returns>
        public string GetInvStockCountPDTBinLoc(string Bin, string selectedLocation)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvStockCountPDTBinLoc";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Bin", Bin);
                _dBContext.AddParameters("Loc", selectedLocation);
                // Looks up the bin at the location and returns the first string the procedure
                // gives, or null when there is none.
                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
