/*
 * Reads and writes CRM activity records by running named stored procedures through the _dBContext
 * field inherited from BaseService. Every method uses that shared context in the same order: set
 * ProcedureName, call CreateParameters, add named parameters, run the command from
 * GetExecuteSqlCommand, then call Save. Inserts, updates and deletes run inside a TransactionScope
 * and return the fixed string "Done" on success. Reads return rows mapped to ActivityEntity, or a
 * single string. The procedure name and parameter list sit on one context instance and each call
 * overwrites them, so one call's setup must finish before another starts on the same service
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;
using Palladium.Model.DBContext;

namespace Palladium.BusinessService.CRM
{
    /// <summary>
    /// Holds no state of its own; everything goes through the inherited _dBContext.
    /// </summary>
    public  class ActivityService : BaseService
    {
        public ActivityService() : base(false) { }

        /// <summary>
        /// Adds one activity. ActivityName, ActivityDescription, ActivityGroupName and CreatedUser
        /// are trimmed before being sent, so a null in any of them throws NullReferenceException
        /// before the procedure runs. SalesPipelinePercentage, CreatedDate and IsInactive pass
        /// through unchanged.
        /// </summary>
        public string InsertActivity(ActivityEntity activityEntity)
        {
            try
            {
                // The scope commits only if Complete is reached. An exception from the procedure
                // or from Save skips Complete, and disposing the uncompleted scope rolls the work
                // back.
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertActivity";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityName", activityEntity.ActivityName.Trim());
                    _dBContext.AddParameters("ActivityDescription", activityEntity.ActivityDescription.Trim());
                    _dBContext.AddParameters("ActivityGroupName", activityEntity.ActivityGroupName.Trim());                    
                    _dBContext.AddParameters("SalesPipelinePercentage", activityEntity.SalesPipelinePercentage);
                    _dBContext.AddParameters("CreatedUser", activityEntity.CreatedUser.Trim());
                    _dBContext.AddParameters("CreatedDate", activityEntity.CreatedDate );
                    _dBContext.AddParameters("IsInactive", activityEntity.IsInactive  );               
                    
                    // The command is taken from the context only after the procedure name and
                    // every parameter have been set on it for this call.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionscope.Complete();
                    // Success is signalled only by this fixed string; any failure reaches the
                    // caller as the rethrown exception instead.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same steps as InsertActivity, but sends UpdatedUser and UpdatedDate in place of the
        /// created fields. No separate key parameter is sent, only the fields listed here, and the
        /// same trimmed strings throw on null.
        /// </summary>
        public string UpdateActivity(ActivityEntity activityEntity)
        {
            try
            {
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateActivity";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityName", activityEntity.ActivityName.Trim());
                    _dBContext.AddParameters("ActivityDescription", activityEntity.ActivityDescription.Trim());
                    _dBContext.AddParameters("ActivityGroupName", activityEntity.ActivityGroupName.Trim());
                    _dBContext.AddParameters("SalesPipelinePercentage", activityEntity.SalesPipelinePercentage);
                    _dBContext.AddParameters("UpdatedUser", activityEntity.UpdatedUser.Trim());
                    _dBContext.AddParameters("UpdatedDate", activityEntity.UpdatedDate);
                    _dBContext.AddParameters("IsInactive", activityEntity.IsInactive);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionscope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Uses the execute overload without a parameter array, since this procedure takes none.
        /// ToList pulls every row into memory before Save is called.
        /// </summary>
        public IEnumerable<ActivityEntity> GetActivityList()
        {
            try
            {
            
                _dBContext.ProcedureName = "GetActivityList";
                _dBContext.CreateParameters();              
               
                List<ActivityEntity> activityentitylist = _dBContext.ExecWithStoreProcedure<ActivityEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return activityentitylist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the activities that the procedure selects for the given admin flag and user
        /// name, materialised into a list.
        /// </summary>
        public IEnumerable<ActivityEntity> GetActivityListbyUser(bool isAdmin, string userName)
        {
            try
            {

                _dBContext.ProcedureName = "GetActivityListbyUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAdmin", isAdmin);
                // A null userName is sent as DBNull.Value so the parameter carries SQL NULL. The
                // cast to object lets ?? combine a string with DBNull.
                _dBContext.AddParameters("UserName", (object)userName ?? DBNull.Value);
                List<ActivityEntity> activityentitylist = _dBContext.ExecWithStoreProcedure<ActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return activityentitylist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first string the procedure yields, or null when it yields no rows. Both
        /// arguments are trimmed, so passing null throws before the call.
        /// </summary>
        public string CheckIsActivityinUse(string activityName, string activityGroupName)
        {
            try
            {

                _dBContext.ProcedureName = "CheckIsActivityinUse";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityName", activityName.Trim());
                _dBContext.AddParameters("ActivityGroupName", activityGroupName.Trim());
                IEnumerable<string> result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result.FirstOrDefault(); 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only ActivityName and CreatedUser are read from the passed entity. The result is the
        /// first matching row, or null when nothing matches.
        /// </summary>
        public ActivityEntity GetActivityListByName(ActivityEntity activityEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityListByName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityName", activityEntity.ActivityName.Trim());
                _dBContext.AddParameters("CreatedUser", activityEntity.CreatedUser.Trim());
                IEnumerable<ActivityEntity> result = _dBContext.ExecWithStoreProcedure<ActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Identifies the activity to delete only by its trimmed ActivityName and CreatedUser.
        /// Other fields on the entity are ignored. It commits through a TransactionScope like the
        /// other writes.
        /// </summary>
        public string DeleteActivity(ActivityEntity activityEntity)
        {

            try
            {
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteActivity";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityName", activityEntity.ActivityName.Trim());
                    _dBContext.AddParameters("CreatedUser", activityEntity.CreatedUser.Trim());                 
                    

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionscope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        public IEnumerable<ActivityEntity> GetActivityListByGroupName(string activityGroupName)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityListByGroupName";               
                _dBContext.CreateParameters();
                // The group name is sent exactly as given: it is not trimmed and not converted to
                // DBNull, unlike the string parameters in the other methods.
                _dBContext.AddParameters("ActivityGroupName", activityGroupName);
                List<ActivityEntity> activityentitylist = _dBContext.ExecWithStoreProcedure<ActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return activityentitylist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
