/*
 * Reads and imports manufacture BOM rows for the ManufactureBOMImport screen through stored
 * procedures on the _dBContext inherited from BaseService. Each call sets ProcedureName, calls
 * CreateParameters, adds parameters, executes and then saves, in that order, because all methods
 * share one procedure name and parameter list. The batch import sends every row inside one
 * TransactionScope with a 20-minute timeout. It parses two counts from each reply and commits only
 * if no reply reports an error. The single-row overload sends one row with the same mapping and
 * opens no scope. GetCenterCount returns a count for one profit center.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Transactions;
using Palladium.Common;
using Palladium.Entities;

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Business service for ManufactureBOMImport screen
    /// </summary>
    public class ManufactureBOMImportService : BaseService
    {
        #region CONSTRUCTOR

        public ManufactureBOMImportService()
            : base(false)
        {
        }

        #endregion CONSTRUCTOR

        #region FUNCTIONS

        /// <summary>
        /// This function will get manuf bom details
        /// </summary>
        /// <returns></returns>
        public IEnumerable<ManufactureBOMEntity> GetManufactureBOM()
        {
            try
            {
                // Complete runs only after the read and Save succeed; an exception skips it, so
                // the scope is disposed uncommitted.
                using (var txscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetManufactureBOM";
                    _dBContext.CreateParameters();
                    var result = _dBContext.ExecWithStoreProcedure<ManufactureBOMEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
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
        /// This function will import manuf bom details
        /// </summary>
        /// <param name="manufactureBOMEntities"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public string ImportManufactureBOM(ObservableCollection<ManufactureBOMEntity> manufactureBOMEntities, string userName)
        {
            try
            {
                // Every row shares this one transaction, and the 20-minute timeout covers the
                // whole batch. An error on any row, or an expired timeout, leaves none of the rows
                // committed.
                using (var txscope = new TransactionScope(TransactionScopeOption.Required, new TimeSpan(0, 20, 0)))
                {
                    int j = 0; //// line number
                    int i = 0; //// success records count
                    int skiprecords = 0; //// unsuccess records count
                    foreach (ManufactureBOMEntity item in manufactureBOMEntities)
                    {
                        // j advances for every row, including rows skipped for having no part
                        // number, so it stays the row's 1-based position in the collection.
                        j++;
                        if (!string.IsNullOrEmpty(item.BOMPartNumber))
                        {
                            // A part number longer than 50 characters is cut to 50 and written
                            // back to the item, which changes the caller's collection.
                            if (item.BOMPartNumber.Length > 50)
                            {
                                item.BOMPartNumber = item.BOMPartNumber.Substring(0, 50);
                            }

                            _dBContext.ProcedureName = "ImportManufactureBOM";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("Type", item.Type);
                            _dBContext.AddParameters("BOMPartNumber", item.BOMPartNumber);
                            // A null description is sent as an empty string. The optional text
                            // fields below are sent as DBNull when null, so the procedure receives
                            // SQL NULL rather than empty text.
                            _dBContext.AddParameters("BOMPartDesc", item.BOMPartDesc ?? "");
                            _dBContext.AddParameters("BOMLocation", item.BOMLocation);
                            _dBContext.AddParameters("BOMRevisionDate", item.BOMRevisionDate);
                            _dBContext.AddParameters("BOMQuantity", item.BOMQuantity);
                            _dBContext.AddParameters("IsBOMInactive", item.IsBOMInactive);
                            _dBContext.AddParameters("ByProdCompInvPartNumber", (object)item.ByProdCompInvPartNumber ?? DBNull.Value);
                            _dBContext.AddParameters("ByProdCompInvLocation", (object)item.ByProdCompInvLocation ?? DBNull.Value);
                            _dBContext.AddParameters("ByProdCompInvQty", item.ByProdCompInvQty);
                            _dBContext.AddParameters("WorkCentre", (object)item.WorkCentre ?? DBNull.Value);
                            _dBContext.AddParameters("Notes", (object)item.Notes ?? DBNull.Value);
                            _dBContext.AddParameters("LabMachCode", (object)item.LabMachCode ?? DBNull.Value);
                            _dBContext.AddParameters("VariableHours", item.VariableHours);
                            _dBContext.AddParameters("VariableRate", item.VariableRate);
                            _dBContext.AddParameters("SetupHours", item.SetupHours);
                            _dBContext.AddParameters("SetupRate", item.SetupRate);
                            _dBContext.AddParameters("BreakdownHours", item.BreakdownHours);
                            _dBContext.AddParameters("BreakdownRate", item.BreakdownRate);
                            _dBContext.AddParameters("GLNumber", (object)item.GLNumber ?? DBNull.Value);
                            // A Department of 0 is sent as DBNull, so 0 stands for no department.
                            _dBContext.AddParameters("Department", item.Department == 0 ? DBNull.Value : (object)item.Department);
                            _dBContext.AddParameters("ProfitCenter", (object)item.ProfitCenter ?? DBNull.Value);
                            _dBContext.AddParameters("Amount", item.Amount);
                            _dBContext.AddParameters("UserName", userName);
                            // SystemDate is today's local date with no time part. FileName is
                            // always sent as DBNull by this method.
                            _dBContext.AddParameters("SystemDate", DateTime.Today);
                            _dBContext.AddParameters("IsPrintInv", item.IsBOMPrintInv);
                            _dBContext.AddParameters("IsPrintSO", item.IsBOMPrintSO);
                            _dBContext.AddParameters("IsPrintDN", item.IsBOMPrintDN);
                            _dBContext.AddParameters("FileName", DBNull.Value);
                            var sqlComm = _dBContext.GetExecuteSqlCommand();
                            var parameters = _dBContext.Parameters.ToArray();
                            var Result = _dBContext.ExecWithStoreProcedure<string>(sqlComm, parameters).FirstOrDefault();
                            // A reply containing Error returns at once with j appended, so the
                            // seventh row returns the reply followed by 7. The scope is disposed
                            // without Complete, so earlier rows are not committed either. If the
                            // procedure yields no row, Result is null and Contains throws.
                            if (Result.Contains("Error"))
                            {
                                return Result + j.ToString();
                            }
                            // The reply carries two counts. The one between the colon and the
                            // comma goes to skiprecords, and the one after the comma goes to i.
                            // For "Success: 2,5" the colon is at index 7 and the comma at 10, so
                            // the first substring starts at 9 with length 10 - 7 - 2 = 1 and gives
                            // 2. The text after the comma gives 5.
                            skiprecords += Convert.ToInt16(Result.Substring(Result.IndexOf(":") + 2, Result.IndexOf(',') - Result.IndexOf(':') - 2));
                            i += Convert.ToInt16(Result.Substring(Result.IndexOf(",") + 1));
                            _dBContext.Save();
                        }
                    }
                    // The string is built before Complete. After a single row whose reply was
                    // "Success: 2,5", it would read "Success: 2, 5".
                    string returnval = "Success: " + skiprecords.ToString() + ", " + i.ToString();
                    txscope.Complete();
                    txscope.Dispose();
                    return returnval;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This function will import manuf bom details
        /// </summary>
        /// <param name="manufactureBOMEntity"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public string ImportManufactureBOM(ManufactureBOMEntity manufactureBOMEntity, string userName)
        {
            try
            {
                string returnval = string.Empty;
                // Unlike the batch overload, this method does not skip an empty BOMPartNumber: an
                // empty one is sent as it is, and a null one throws here on Length.
                if (manufactureBOMEntity.BOMPartNumber.Length > 50)
                {
                    manufactureBOMEntity.BOMPartNumber = manufactureBOMEntity.BOMPartNumber.Substring(0, 50);
                }

                // The parameter mapping matches the batch import field by field, including the
                // DBNull rules for Department 0 and null text fields.
                _dBContext.ProcedureName = "ImportManufactureBOM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", manufactureBOMEntity.Type);
                _dBContext.AddParameters("BOMPartNumber", manufactureBOMEntity.BOMPartNumber);
                _dBContext.AddParameters("BOMPartDesc", manufactureBOMEntity.BOMPartDesc ?? "");
                _dBContext.AddParameters("BOMLocation", manufactureBOMEntity.BOMLocation);
                _dBContext.AddParameters("BOMRevisionDate", manufactureBOMEntity.BOMRevisionDate);
                _dBContext.AddParameters("BOMQuantity", manufactureBOMEntity.BOMQuantity);
                _dBContext.AddParameters("IsBOMInactive", manufactureBOMEntity.IsBOMInactive);
                _dBContext.AddParameters("ByProdCompInvPartNumber", (object)manufactureBOMEntity.ByProdCompInvPartNumber ?? DBNull.Value);
                _dBContext.AddParameters("ByProdCompInvLocation", (object)manufactureBOMEntity.ByProdCompInvLocation ?? DBNull.Value);
                _dBContext.AddParameters("ByProdCompInvQty", manufactureBOMEntity.ByProdCompInvQty);
                _dBContext.AddParameters("WorkCentre", (object)manufactureBOMEntity.WorkCentre ?? DBNull.Value);
                _dBContext.AddParameters("Notes", (object)manufactureBOMEntity.Notes ?? DBNull.Value);
                _dBContext.AddParameters("LabMachCode", (object)manufactureBOMEntity.LabMachCode ?? DBNull.Value);
                _dBContext.AddParameters("VariableHours", manufactureBOMEntity.VariableHours);
                _dBContext.AddParameters("VariableRate", manufactureBOMEntity.VariableRate);
                _dBContext.AddParameters("SetupHours", manufactureBOMEntity.SetupHours);
                _dBContext.AddParameters("SetupRate", manufactureBOMEntity.SetupRate);
                _dBContext.AddParameters("BreakdownHours", manufactureBOMEntity.BreakdownHours);
                _dBContext.AddParameters("BreakdownRate", manufactureBOMEntity.BreakdownRate);
                _dBContext.AddParameters("GLNumber", (object)manufactureBOMEntity.GLNumber ?? DBNull.Value);
                _dBContext.AddParameters("Department", manufactureBOMEntity.Department == 0 ? DBNull.Value : (object)manufactureBOMEntity.Department);
                _dBContext.AddParameters("ProfitCenter", (object)manufactureBOMEntity.ProfitCenter ?? DBNull.Value);
                _dBContext.AddParameters("Amount", manufactureBOMEntity.Amount);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("SystemDate", DateTime.Today);
                _dBContext.AddParameters("IsPrintInv", manufactureBOMEntity.IsBOMPrintInv);
                _dBContext.AddParameters("IsPrintSO", manufactureBOMEntity.IsBOMPrintSO);
                _dBContext.AddParameters("IsPrintDN", manufactureBOMEntity.IsBOMPrintDN);
                _dBContext.AddParameters("FileName", DBNull.Value);
                var sqlComm = _dBContext.GetExecuteSqlCommand();
                var parameters = _dBContext.Parameters.ToArray();
                returnval = _dBContext.ExecWithStoreProcedure<string>(sqlComm, parameters).FirstOrDefault();
                // An Error reply is returned without calling Save. Otherwise Save runs and the
                // same reply is returned. No transaction scope is opened in this overload.
                if (returnval.Contains("Error"))
                {
                    return returnval;
                }
                _dBContext.Save();
                return returnval;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// This function will get the count for a profit center
        /// </summary>
        /// <param name="profitCenter"></param>
        /// <returns></returns>
        public int GetCenterCount(string profitCenter)
        {
            try
            {
                _dBContext.ProcedureName = "GetCenterCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ProfitCenter", profitCenter);
                var sqlComm = _dBContext.GetExecuteSqlCommand();
                var parameters = _dBContext.Parameters.ToArray();
                // No Save or scope is used here. FirstOrDefault yields 0 when the procedure
                // returns no row, so a 0 result can mean either an empty result or a real zero
                // count.
                return _dBContext.ExecWithStoreProcedure<int>(sqlComm, parameters).FirstOrDefault();

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion FUNCTIONS
    }
}
