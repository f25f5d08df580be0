/*
 * Reads and maintains status type records through the _dBContext inherited from BaseService. Reads
 * map tblStatusType rows to StatusTypesEntity, ordered by code. Inserts and updates each set a
 * procedure name, start a fresh parameter set, add parameters, then execute and save inside a
 * TransactionScope. Deletes look the row up by code before removing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using System.Data;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService.ControlPanel
{
    public class StatusTypesService : BaseService
    {
        public StatusTypesService()
            : base(false)
        {
        }

        /// <summary>
        /// Get all the records from StatusTypes Table
        /// </summary>
        public IEnumerable<StatusTypesEntity> GetAllStatusTypes()
        {
            try
            {
                // The query is returned without being run, because Select and OrderBy are
                // deferred. Rows are fetched when the caller enumerates the result, so database
                // errors surface there rather than in this try block.
                return _dBContext.Repository<tblStatusType>().
                    Table().Select(statustypes => new StatusTypesEntity
                    {
                        ID = statustypes.lngID,
                        StatusTypeCode = statustypes.strStatusTypeCode,
                        StatusTypeDesc = statustypes.strStatusTypeDesc,
                        Inactive = statustypes.bitInactive
                    }).OrderBy(j => j.StatusTypeCode);
            }
            catch (Exception e)
            {
                throw e;
            }
        
        }

        /// <summary>
        /// To add StatusTypes Entity
        /// </summary>
        /// <param name="statusTypesEntity"></param>
        public string AddStatusTypes(StatusTypesEntity statusTypesEntity)
        {
            try
            {
                // Complete is reached only after both the procedure call and Save succeed. If
                // either throws, disposing the uncompleted scope rolls back the work enlisted in
                // it.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "StatusTypeInsert";
                    // The steps run in order: procedure name, fresh parameter set, parameters,
                    // then execute. The parameter names must match the stored procedure's
                    // arguments.
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strStatusTypeCode", statusTypesEntity.StatusTypeCode);
                    _dBContext.AddParameters("strStatusTypeDesc", statusTypesEntity.StatusTypeDesc);
                    _dBContext.AddParameters("bitInactive", statusTypesEntity.Inactive);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// To edit StatusTypes Entity
        /// </summary>
        /// <param name="statusTypesEntity"></param>
        public string EditStatusTypes(StatusTypesEntity statusTypesEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "StatusTypesUpdate";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("strStatusTypeCode", statusTypesEntity.StatusTypeCode);
                    _dBContext.AddParameters("strStatusTypeDesc", statusTypesEntity.StatusTypeDesc);
                    _dBContext.AddParameters("bitInactive", statusTypesEntity.Inactive);
                    // Unlike the insert, the update also passes the record's ID as lngID alongside
                    // the three values.
                    _dBContext.AddParameters("lngID", statusTypesEntity.ID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// To delete StatusTypes Entity using statusTypeCode
        /// </summary>
        /// <param name="statusTypeCode"></param>
        public bool DeleteStatusTypes(string statusTypeCode)
        {
            try
            {
                bool ret = false;
                // The code string is the key for both the lookup and the delete. For example, an
                // unknown code returns false without calling Save, while an existing code is
                // deleted, saved and returns true.
                if (_dBContext.Repository<tblStatusType>().GetByID(statusTypeCode) != null)
                {
                    _dBContext.Repository<tblStatusType>().Delete(statusTypeCode);
                    ret = true;
                    // If Save throws, the exception propagates, so true is never returned for an
                    // unsaved delete.
                    _dBContext.Save();
                }
                else
                {
                    return ret;
                }
                return ret;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
