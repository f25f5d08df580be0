/*
 * Wraps stored procedures for machinery records: listing, picker data, fetch by code, delete, and
 * add or update. Every method uses the _dBContext inherited from BaseService in the same order:
 * set ProcedureName, call CreateParameters, add named parameters, then execute with
 * GetExecuteSqlCommand and the Parameters array. ProcedureName and Parameters live on that one
 * context, so each call builds them again before it executes. The list readers return entity
 * sequences, the single lookup returns one entity or null, and the write methods return a fixed
 * status string.
 */
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Palladium.BusinessService.Manufacturing
{
    public class ManufactureMachineryService : BaseService
    {
        public ManufactureMachineryService() : base() { }
        /// <summary>
        /// ShowInactive goes to the procedure as-is, so the procedure decides whether inactive
        /// machines are included.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetManufactureMachineryList(Boolean ShowInactive)
        {
            try
            {
                _dBContext.ProcedureName = "GetManufactureMachineryList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ShowInactive", ShowInactive);
                // ToList runs the query and buffers every row before returning, so callers never
                // enumerate a pending query after the context has been set up for another
                // procedure.
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// No parameters are added, but CreateParameters is still called so the Parameters array
        /// passed below belongs to this call.
        /// </summary>
        public IEnumerable<ManufactureMachineryEntity> GetManPickerMachinery()
        {
            try
            {
                _dBContext.ProcedureName = "GetManPickerMachinery";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<ManufactureMachineryEntity> GetManPickerMachData(string WCSet)
        {
            try
            {
                _dBContext.ProcedureName = "GetManPickerMachData";
                _dBContext.CreateParameters();
                // The procedure receives WCSet under the parameter name SQstrWCSet, so renaming
                // the argument has no effect but renaming this string does.
                _dBContext.AddParameters("SQstrWCSet", WCSet);
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Returns "Done" whenever execution does not throw; a failure reaches the caller as the
        /// rethrown exception, not as a different string.
        /// </summary>
        public string DeleteMachinery(string MachCode)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteMachinery";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MachCode", MachCode);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public ManufactureMachineryEntity GetMachineryByCode(string MachineCode)
        {
            try
            {
                _dBContext.ProcedureName = "GetMachineryByCode";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MachCode", MachineCode);
                // FirstOrDefault returns null when no row matches the code, and only the first row
                // when several match.
                return _dBContext.ExecWithStoreProcedure<ManufactureMachineryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// IsEdit and OldMachCode go to AddUpdateMachinery next to the current MachCode; choosing
        /// between insert and update is left to the procedure.
        /// </summary>
        public string SaveMachinery(ManufactureMachineryEntity manufactureMachineryEntity, Boolean IsEdit, string OldMachCode)
        {
            try
            {
                _dBContext.ProcedureName = "AddUpdateMachinery";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MachCode", manufactureMachineryEntity.MachCode);
                _dBContext.AddParameters("MachDesc", manufactureMachineryEntity.MachDesc);
                _dBContext.AddParameters("VariableHourly", manufactureMachineryEntity.VariableHourly);
                _dBContext.AddParameters("FixedSetup", manufactureMachineryEntity.FixedSetup);
                _dBContext.AddParameters("FixedBreakdown", manufactureMachineryEntity.FixedBreakdown);
                _dBContext.AddParameters("Inactive", manufactureMachineryEntity.Inactive);
                _dBContext.AddParameters("GLNumber", manufactureMachineryEntity.GLNumber);
                // Dept is always sent as a database NULL, whatever the entity holds.
                _dBContext.AddParameters("Dept", DBNull.Value);
               // A null CenterID becomes DBNull.Value, so the procedure receives an explicit SQL
               // NULL.
               if (manufactureMachineryEntity.CenterID == null)
                {
                    _dBContext.AddParameters("CenterID", DBNull.Value);
                }
                else
                {
                    _dBContext.AddParameters("CenterID", manufactureMachineryEntity.CenterID);
                }
                _dBContext.AddParameters("IsEdit", IsEdit);
                _dBContext.AddParameters("OldMachCode", OldMachCode);
                _dBContext.ExecuteWithStoreProc(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Like DeleteMachinery, the "Done" result only tells the caller that no exception
                // was thrown.
                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
