/*
 * Runs stored procedures for activity action statuses: insert, update and delete, a full list, a
 * filtered count, a filtered paged list, and a lookup by status type and user. Each method works
 * through the _dBContext field inherited from BaseService in the same order: set ProcedureName,
 * call CreateParameters, add named parameters, then execute and call Save. The procedure name and
 * parameter list sit on that shared context, so one method's sequence must finish before another
 * starts on the same instance. Insert, update, delete and the paged list run inside a
 * TransactionScope, and every method rethrows any exception it catches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System.Transactions;

namespace Palladium.BusinessService.CRM
{
    /// <summary>
    /// Holds no state of its own; every call reads and writes the inherited _dBContext.
    /// </summary>
    public class ActivityActionsStatusService : BaseService
    {
        public ActivityActionsStatusService()
            : base(false)
        { }


        //BEGIN INSERT CODE
        public string InsertActivityActionsStatus(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            try
            {
                // Complete is reached only after the procedure and Save have both run; if either
                // throws, the scope is disposed without Complete and the transaction is not
                // committed.
                using (var Ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertActivityActionsStatus";
                    // Resets the parameter list so values from an earlier call on this context are
                    // not sent again.
                    _dBContext.CreateParameters();
                    // Trim throws if StatusType, StatusDescription or CreatedUser is null, so
                    // callers must fill all three before inserting.
                    _dBContext.AddParameters("StatusType", activityActionsStatusEntity.StatusType.Trim());
                    _dBContext.AddParameters("StatusDescription", activityActionsStatusEntity.StatusDescription.Trim());
                    // The flags, date and StatusGroup are passed unchanged; only the string fields
                    // are trimmed.
                    _dBContext.AddParameters("IsInactive", activityActionsStatusEntity.IsInactive);
                    _dBContext.AddParameters("CreatedUser", activityActionsStatusEntity.CreatedUser.Trim());
                    _dBContext.AddParameters("CreatedDate", activityActionsStatusEntity.CreatedDate);
                    _dBContext.AddParameters("IsPredefined", activityActionsStatusEntity.IsPredefined);
                    _dBContext.AddParameters("StatusGroup", activityActionsStatusEntity.StatusGroup);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    Ts.Complete();

                    // Success is reported only by this fixed string; any failure reaches the
                    // caller as an exception instead.
                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //END INSERT CODE


        //BEGIN UPDATE CODE

        public string UpdateActivityActionsStatus(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            try
            {
                using (var Ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateActivityActionsStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StatusType", activityActionsStatusEntity.StatusType.Trim());
                    _dBContext.AddParameters("StatusDescription", activityActionsStatusEntity.StatusDescription.Trim());
                    _dBContext.AddParameters("IsInactive", activityActionsStatusEntity.IsInactive);
                    // UpdatedUser and OldStatusType are trimmed as well, so they must not be null
                    // either.
                    _dBContext.AddParameters("UpdatedUser", activityActionsStatusEntity.UpdatedUser.Trim());
                    _dBContext.AddParameters("UpdatedDate", activityActionsStatusEntity.UpdatedDate);
                    _dBContext.AddParameters("StatusGroup", activityActionsStatusEntity.StatusGroup);
                    // The previous status type is sent alongside the new StatusType, so the
                    // procedure receives both the old and the new value.
                    _dBContext.AddParameters("OldStatusType", activityActionsStatusEntity.OldStatusType.Trim());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    Ts.Complete();

                    return "Done";
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //END UPDATE CODE


        //BEGIN GET LIST CODE/
        public IEnumerable<ActivityActionsStatusEntity> GetActivityActionsStatusList()
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityActionsStatusList";
                _dBContext.CreateParameters();
                // This procedure takes no parameters, so the parameter array is not passed; ToList
                // reads all rows before Save runs.
                List<ActivityActionsStatusEntity> activityActionsStatusEntity = _dBContext.ExecWithStoreProcedure<ActivityActionsStatusEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();

                return activityActionsStatusEntity;
                //END GET LIST CODE/

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public int GetActivityActionsStatusCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityActionsStatusCount";
                _dBContext.CreateParameters();
                // A boxed bool is never null, so InActive always receives the bool itself; true
                // here sends InActive = true.
                _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                // A null search text becomes DBNull.Value, so the procedure gets a SQL NULL
                // parameter rather than no parameter at all.
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                // FirstOrDefault yields 0 when the procedure returns no rows.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public IEnumerable<ActivityActionsStatusEntity> ALLGetActivityActionsStatusList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                // Only this read method runs inside a transaction; the list is fully read by
                // ToList before Complete is called.
                using (var Ts = new TransactionScope())
                    {
                        _dBContext.ProcedureName = "ALLGetActivityActionsStatusList";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("InActive", (object)isActive ?? DBNull.Value);
                        // Page number and size are not checked here; values such as 0 or negative
                        // numbers reach the procedure as given.
                        _dBContext.AddParameters("PageNumber", (object)pageNumber ?? DBNull.Value);
                        _dBContext.AddParameters("PageSize", (object)pageSize ?? DBNull.Value);
                        _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                        List<ActivityActionsStatusEntity> activityActionsStatusEntity = _dBContext.ExecWithStoreProcedure<ActivityActionsStatusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                        _dBContext.Save();
                        Ts.Complete();

                        return activityActionsStatusEntity;
                    }

                }
            
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Looks up one status by trimmed StatusType and CreatedUser; both must be non-null.
        /// </summary>
        public ActivityActionsStatusEntity GetActivityActionsStatusListByName(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityActionsStatusListByName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StatusType", activityActionsStatusEntity.StatusType.Trim());
                _dBContext.AddParameters("CreatedUser", activityActionsStatusEntity.CreatedUser.Trim());
                IEnumerable<ActivityActionsStatusEntity> activityActionsStatus = _dBContext.ExecWithStoreProcedure<ActivityActionsStatusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();

                // Returns the first matching row, or null when none match; any further rows are
                // ignored.
                return activityActionsStatus.FirstOrDefault<ActivityActionsStatusEntity>();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// BEGIN DELETE CODE

        public string DeleteActivityActionsStatus(ActivityActionsStatusEntity activityActionsStatusEntity)
        {
            try
            {
                using (var Ts = new TransactionScope())
                {

                    _dBContext.ProcedureName = "DeleteActivityActionsStatus";
                    _dBContext.CreateParameters();
                    // The row to delete is chosen by StatusType together with CreatedUser, both
                    // trimmed, so a surrounding space in the caller's value does not change the
                    // match.
                    _dBContext.AddParameters("StatusType", activityActionsStatusEntity.StatusType.Trim());
                    _dBContext.AddParameters("CreatedUser", activityActionsStatusEntity.CreatedUser.Trim());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    Ts.Complete();

                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //END DELETE CODE
    }
}
