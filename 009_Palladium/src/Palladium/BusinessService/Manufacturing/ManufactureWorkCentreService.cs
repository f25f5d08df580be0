/*
 * Manages manufacturing work centres through stored procedures. It provides paged and picker
 * lookups, reads of a single centre with its labour, machinery and weekly capacity, deletes, a
 * count, and a combined add or edit. AddUpdateWorkCentre handles the write path. It sends the
 * centre header with the seven day capacity values, then makes one call for each labour row and
 * one for each machinery row. Each of those calls carries the new code, the old code and the edit
 * flag. The read-by-code methods return the same three child types that the save takes in. All
 * methods share the inherited data context and set its procedure name and parameters in turn.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Palladium.BusinessService.Manufacturing
{
    public class ManufactureWorkCentreService : BaseService
    {
        #region Methods
        /// <summary>
        /// This method is to Get WorkCentres
        /// </summary>
        /// <param name="isInactive"></param>
        /// <returns></returns>
        public IEnumerable<ManufactureWorkCentreEntity> GetWorkCentres(bool isInactive, int pageNumber, int pageSize) //460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentresData";
                _dBContext.CreateParameters();
                // isInactive, pageSize and pageNumber are passed through unchanged. No range check
                // is made here, so a zero or negative page value is handed to the procedure as the
                // caller gave it.
                _dBContext.AddParameters("InActive", isInactive);
                _dBContext.AddParameters("PageSize", pageSize);
                _dBContext.AddParameters("PageNumber", pageNumber);
                // ToList reads all the rows that the procedure returns before the method returns.
                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method is to Get Manufacture WorkCentres for Picker Setup
        /// </summary>
        /// <param name="WCSet"></param>
        /// <returns></returns>
        public IEnumerable<ManufactureWorkCentreEntity> GetManPickerWorkCentres(string WCSet) //460
        {
            try
            {
                _dBContext.ProcedureName = "GetManPickerWorkCentres";
                _dBContext.CreateParameters();
                // WCSet is one string sent as SQstrWCSet, and it is not parsed here.
                _dBContext.AddParameters("SQstrWCSet", WCSet);
                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is used to Delete WorkCentre
        /// </summary>
        /// <param name="WorkCentreCode"></param>
        /// <returns></returns>
        public string DeleteWorkCentre(string WorkCentreCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "DeleteWorkCentre";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("WorkCentreCode", WorkCentreCode);

                // No rows are read back. "Done" only means that the call did not throw.
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is to Get WorkCentre by code
        /// </summary>
        /// <param name="WCCode"></param>
        /// <returns></returns>
        public ManufactureWorkCentreEntity GetWorkCentreByCode(string WCCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentreByCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WCCode", WCCode);

                // FirstOrDefault gives the first row, or null when the procedure returns no row
                // for the code.
                return _dBContext.ExecWithStoreProcedure<ManufactureWorkCentreEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the labour rows for one centre code as LabourEntity items, the same type that
        /// AddUpdateWorkCentre takes in its labour collection.
        /// </summary>
        public IEnumerable<LabourEntity> GetWorkCentreLaboursByCode(string WCCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentreLaboursByCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WCCode", WCCode);

                return _dBContext.ExecWithStoreProcedure<LabourEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads the machinery rows for one centre code as ManufactureMachineryEntity items, the
        /// same type that the save method takes in its machinery collection.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetWorkCentreMachineryByCode(string WCCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentreMachineryByCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WCCode", WCCode);

                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns the first WorkCentreCapacity row for the code, or null when none comes back.
        /// </summary>
        public WorkCentreCapacity GetWorkCentreCapacityByCode(string WCCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentreCapacityByCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WCCode", WCCode);

                return _dBContext.ExecWithStoreProcedure<WorkCentreCapacity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Runs a procedure keyed only by WCCode and reads nothing back. It returns "Done" whenever
        /// no exception occurs.
        /// </summary>
        public string DeleteOldLabourData(string WCCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "DeleteOldLabourData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WCCode", WCCode);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Follows the same pattern as DeleteOldLabourData, using its own procedure and the same
        /// single WCCode parameter.
        /// </summary>
        public string DeleteOldMachData(string WCCode)//460
        {
            try
            {
                _dBContext.ProcedureName = "DeleteOldMachData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("WCCode", WCCode);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This method is used to Add / Update manufacture work centre data
        /// </summary>
        /// <param name="workCentreEntity"></param>
        /// <param name="OldWCCode"></param>
        /// <param name="IsEdit"></param>
        /// <returns></returns>
        public string AddUpdateWorkCentre(ManufactureWorkCentreEntity workCentreEntity, string OldWCCode, bool IsEdit)//460
        {
            try
            {
                // A null entity skips all database work and returns an empty string, while a
                // completed save returns "Done", so callers can tell the two results apart.
                if (workCentreEntity != null)
                {
                    // A null OldWCCode becomes an empty string, so the header call and every child
                    // call get a string. For example, a new centre with no old code sends "" in
                    // each call.
                    OldWCCode = OldWCCode == null ? "" : OldWCCode;
                    // The child collections and the capacity object are read once here. The labour
                    // and machinery lists are checked for null further down, and the capacity
                    // object's day values are read in the header call.
                    ObservableCollection<LabourEntity> labourEntities = workCentreEntity.labourEntities;
                    ObservableCollection<ManufactureMachineryEntity> machineryEntities = workCentreEntity.machineryEntities;
                    WorkCentreCapacity workCentreCapacity = workCentreEntity.workCentreCapacity;

                    // The header call runs first, before any child row. It carries the code,
                    // description, inactive flag, old code, edit flag and the seven day values.
                    _dBContext.ProcedureName = "AddUpdateWorkCentre";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("WCCode", workCentreEntity.WorkCentreCode);
                    _dBContext.AddParameters("Desc", workCentreEntity.Description);
                    _dBContext.AddParameters("Inactive", workCentreEntity.Inactive);
                    _dBContext.AddParameters("OldWCCode", OldWCCode);
                    _dBContext.AddParameters("IsEdit", IsEdit);
                    // Any day value that is null is sent as an empty string. For example, Sunday
                    // null and Monday "8" send Sun "" and Mon "8".
                    _dBContext.AddParameters("Sun", workCentreCapacity.Sunday == null ? "" : workCentreCapacity.Sunday);
                    _dBContext.AddParameters("Mon", workCentreCapacity.Monday == null ? "" : workCentreCapacity.Monday);
                    _dBContext.AddParameters("Tues", workCentreCapacity.Tuesday == null ? "" : workCentreCapacity.Tuesday);
                    _dBContext.AddParameters("Wed", workCentreCapacity.Wednesday == null ? "" : workCentreCapacity.Wednesday);
                    _dBContext.AddParameters("Thu", workCentreCapacity.Thursday == null ? "" : workCentreCapacity.Thursday);
                    _dBContext.AddParameters("Fri", workCentreCapacity.Friday == null ? "" : workCentreCapacity.Friday);
                    _dBContext.AddParameters("Sat", workCentreCapacity.Saturday == null ? "" : workCentreCapacity.Saturday);
                    _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    // Save is called once, after the header procedure and before any labour or
                    // machinery call.
                    _dBContext.Save();

                    // A null labour list skips this block, and an empty list makes no calls.
                    if (labourEntities != null)
                    {
                        foreach (LabourEntity labourEntity in labourEntities)
                        {

                            // The procedure name and parameters are set up again for every row,
                            // because each row is a separate call on the shared context. Every row
                            // carries the header's new WorkCentreCode together with OldWCCode and
                            // IsEdit.
                            _dBContext.ProcedureName = "AddUpdateWCLabour";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("LabCode", labourEntity.LabourCode);
                            _dBContext.AddParameters("WCCode", workCentreEntity.WorkCentreCode);
                            // The three labour rates are rounded to two decimal places before they
                            // are sent. For example, 12.3456 becomes 12.35 and 7.1 stays 7.1.
                            // Math.Round rounds half to even by default, so a decimal 2.125
                            // becomes 2.12.
                            _dBContext.AddParameters("VariableHourly", Math.Round(labourEntity.VariableHourly, 2));
                            _dBContext.AddParameters("FixedSetup", Math.Round(labourEntity.FixedSetup, 2));
                            _dBContext.AddParameters("FixedBreakdown", Math.Round(labourEntity.FixedBreakdown, 2));
                            _dBContext.AddParameters("IsEdit", IsEdit);
                            _dBContext.AddParameters("OldWCCode", OldWCCode);
                            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                    }

                    // Machinery rows follow the same null and empty-list handling as labour.
                    if (machineryEntities != null)
                    {
                        foreach (ManufactureMachineryEntity machineryEntity in machineryEntities)
                        {
                            _dBContext.ProcedureName = "AddUpdateWCMachinery";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("MachCode", machineryEntity.MachCode);
                            _dBContext.AddParameters("WCCode", workCentreEntity.WorkCentreCode);
                            // The machinery rates are sent as they are, without the two-place
                            // rounding that the labour loop applies.
                            _dBContext.AddParameters("VariableHourly", machineryEntity.VariableHourly);
                            _dBContext.AddParameters("FixedSetup", machineryEntity.FixedSetup);
                            _dBContext.AddParameters("FixedBreakdown", machineryEntity.FixedBreakdown);
                            _dBContext.AddParameters("IsEdit", IsEdit);
                            _dBContext.AddParameters("OldWCCode", OldWCCode);
                            _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        }
                    }
                    // Reached only after the header, the Save and every child call have finished
                    // without an exception.
                    return "Done";
                }
                return "";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method is used to ge Work Centers Data Count
        /// </summary>
        /// <returns></returns>
        public int GetWorkCentersDataCount(bool isActive, string SearchText) //460
        {
            try
            {
                _dBContext.ProcedureName = "GetWorkCentersDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive);
                // A null SearchText is sent as DBNull.Value, so the procedure receives SQL NULL.
                // Any non-null string, even an empty one, is sent unchanged.
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // Gives the first integer in the result, or 0 when the procedure returns no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
