/*
 * Runs the stored procedures for labour records: a count and a paged list filtered by an active
 * flag and search text, man-picker lists, a lookup by code, an add-or-update and a delete. Each
 * method uses the shared _dBContext from BaseService in the same order: set ProcedureName, call
 * CreateParameters, add named parameters, build the command text with GetExecuteSqlCommand, then
 * run it with the parameter array. Because the name and parameters live on the shared context,
 * each call sets them again before building its command. Query methods turn rows into a list with
 * ToList, and write methods return "Done" once the procedure runs without throwing.
 */
using Palladium.Entities.Manufacturing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.Manufacturing
{
    public class LabourService : BaseService
    {
        public LabourService() : base(false)
        {
        }

        #region GetLabours
        public int GetLaboursCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetLaboursCount";
                _dBContext.CreateParameters();
                // A boxed bool is never null, so the flag itself is always sent; only a null
                // search text becomes DBNull.
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                _dBContext.AddParameters("Search", (SearchText != null) ? SearchText : (Object)DBNull.Value);
                var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                var parameterArray = _dBContext.Parameters.ToArray();
                // The count comes back as a single-row result; if no row is returned,
                // FirstOrDefault yields 0.
                return _dBContext.ExecWithStoreProcedure<int>(StoreProcedureQuery, parameterArray).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<LabourEntity> GetLabours(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // The rows are made into a list and Save is called inside the scope, so the list
                // is complete before Complete is called and the scope is disposed; an exception
                // before Complete leaves the transaction uncommitted.
                using (var scope = new TransactionScope())
                {

                    _dBContext.ProcedureName = "GetLabours";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                    // The page number and size are passed as given; how they map to rows is
                    // decided by the procedure, for example page 2 with size 10 as requested by
                    // the caller.
                    _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                    _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                    _dBContext.AddParameters("Search", (searchText != null) ? searchText : (Object)DBNull.Value);
                    var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                    var parameterArray = _dBContext.Parameters.ToArray();
                    var result = _dBContext.ExecWithStoreProcedure<LabourEntity>(StoreProcedureQuery, parameterArray).ToList();
                    _dBContext.Save();
                    scope.Complete();
                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<LabourEntity> GetManPickerLabours()
        {
            try
            {
                _dBContext.ProcedureName = "GetManPickerLabours";
                _dBContext.CreateParameters();
                var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                var parameterArray = _dBContext.Parameters.ToArray();
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(StoreProcedureQuery, parameterArray).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<LabourEntity> GetManPickerLabData(string WCSet)
        {
            try
            {
                _dBContext.ProcedureName = "GetManPickerLabData";
                _dBContext.CreateParameters();
                // WCSet is added as given, without the null-to-DBNull mapping used for search
                // text.
                _dBContext.AddParameters("SQstrWCSet", WCSet);
                var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                var parameterArray = _dBContext.Parameters.ToArray();
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(StoreProcedureQuery, parameterArray).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region Delete Labour
        public string DeleteLabour(string LabourCode)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteLabour";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LabourCode", LabourCode);
                var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                var parameterArray = _dBContext.Parameters.ToArray();
                // The fixed "Done" result does not reflect how many rows the procedure removed.
                _dBContext.ExecuteWithStoreProc(StoreProcedureQuery, parameterArray);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region SaveLabour
        public string SaveLabour(LabourEntity labourEntity, bool IsEdit, string OldLabourCode)
        {
            try
            {

                _dBContext.ProcedureName = "AddUpdateLabour";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("LabourCode", labourEntity.LabourCode);
                _dBContext.AddParameters("Description", labourEntity.Description);
                // Money and rate values are rounded to two places with Math.Round's default
                // midpoint-to-even rule, so a decimal 12.345 is sent as 12.34 and 12.355 as 12.36.
                _dBContext.AddParameters("VariableHourly", Math.Round(labourEntity.VariableHourly, 2));
                _dBContext.AddParameters("FixedSetup", Math.Round(labourEntity.FixedSetup, 2));
                _dBContext.AddParameters("FixedBreakdown", Math.Round(labourEntity.FixedBreakdown, 2));
                _dBContext.AddParameters("Inactive", labourEntity.Inactive);
                _dBContext.AddParameters("GLNumber", labourEntity.GLNumber);
                // The centre id is optional, so null is mapped to DBNull.Value rather than being
                // passed through.
                _dBContext.AddParameters("CenterID", labourEntity.CenterID == null ? DBNull.Value : (object)labourEntity.CenterID);
                // The department parameter is always sent as DBNull, whatever the entity holds.
                _dBContext.AddParameters("Dept", DBNull.Value);
                _dBContext.AddParameters("IsEdit", IsEdit);
                // OldLabourCode is sent as given even when IsEdit is false, so the procedure
                // receives the old code next to the edit flag and can use it to find the record
                // being changed.
                _dBContext.AddParameters("OldLabourCode", OldLabourCode);
                var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                var parameterArray = _dBContext.Parameters.ToArray();
                _dBContext.ExecuteWithStoreProc(StoreProcedureQuery, parameterArray);
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        #endregion

        #region GetLabourByCode
        public LabourEntity GetLabourByCode(string labourCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetLabourByCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("labourCode", labourCode);
                var StoreProcedureQuery = _dBContext.GetExecuteSqlCommand();
                var parameterArray = _dBContext.Parameters.ToArray();
                // Returns null when the procedure finds no labour with that code, so callers must
                // check for null before using the result.
                return _dBContext.ExecWithStoreProcedure<LabourEntity>(StoreProcedureQuery, parameterArray).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
