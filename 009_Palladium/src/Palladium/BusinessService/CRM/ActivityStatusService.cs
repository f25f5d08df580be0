/*
 * Manages CRM activity status records through stored procedures run on the _dBContext inherited
 * from BaseService. It uses the same sequence as the activity service: set the name, create
 * parameters, add values, execute, then Save. StatusType is sent in every write and lookup;
 * CreatedUser is added for lookups and deletes, and OldStatusType for updates. A paged read and a
 * count read accept the same active flag and search text, so a caller can pair one page with the
 * filtered total. Inserts, updates, deletes and the paged read run inside a TransactionScope, and
 * the writes return "Done" on success.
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
    /// Holds no state of its own; every method configures and runs the inherited _dBContext.
    /// </summary>
    public class ActivityStatusService : BaseService
    {
        public ActivityStatusService() : base(false) { }

        /// <summary>
        /// pageNumber and pageSize are passed straight to the procedure with no range checks here.
        /// A null searchText is sent as DBNull.Value so the parameter carries SQL NULL.
        /// </summary>
        public IEnumerable<ActivityStatusEntity> GetActivityStatusPaginationList(bool isActive, int pageNumber,
           int pageSize,string searchText)
        {
            try
            {
                // This is the only read in the file wrapped in a TransactionScope. ToList runs
                // inside the scope, so every row is fetched before Complete and disposal.
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetActivityStatusPaginationList";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("InActive", isActive);
                    _dBContext.AddParameters("PageNumber", pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize);
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);
                    List<ActivityStatusEntity> activitystatusentitylist = _dBContext.ExecWithStoreProcedure<ActivityStatusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    transactionscope.Complete();
                    return activitystatusentitylist;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same InActive and Search parameters as the paged list. FirstOrDefault on an
        /// int sequence yields 0 when the procedure returns no row, so an empty result reads as a
        /// count of zero. This method does not call Save.
        /// </summary>
        public int GetActivityStatusDataCount(bool isActive, string SearchText)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityStatusDataCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// StatusType, StatusDescription and CreatedUser are trimmed, so a null in any of them
        /// throws before the procedure runs and before anything can commit. IsInactive,
        /// CreatedDate, IsPredefined and StatusGroup are sent as they are.
        /// </summary>
        public string InsertActivityStatus(ActivityStatusEntity activityStatusEntity)
        { 
            
            try
            {
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertActivityStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StatusType", activityStatusEntity.StatusType.Trim());
                    _dBContext.AddParameters("StatusDescription", activityStatusEntity.StatusDescription.Trim());
                    _dBContext.AddParameters("IsInactive", activityStatusEntity.IsInactive);
                    _dBContext.AddParameters("CreatedUser", activityStatusEntity.CreatedUser.Trim());
                    _dBContext.AddParameters("CreatedDate", activityStatusEntity.CreatedDate);
                    _dBContext.AddParameters("IsPredefined", activityStatusEntity.IsPredefined);
                    _dBContext.AddParameters("StatusGroup", activityStatusEntity.StatusGroup);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    transactionscope.Complete();
                    // Reached only after Complete; any earlier exception leaves the scope
                    // uncompleted and skips this return.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sends both the new StatusType and OldStatusType. Both are trimmed, so OldStatusType must
        /// be non-null even when the type is not changing, or the call throws before reaching the
        /// database.
        /// </summary>
        public string UpdateActivityStatus(ActivityStatusEntity activityStatusEntity)
        {
            try
            {
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateActivityStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StatusType", activityStatusEntity.StatusType.Trim());
                    _dBContext.AddParameters("StatusDescription", activityStatusEntity.StatusDescription.Trim());
                    _dBContext.AddParameters("IsInactive", activityStatusEntity.IsInactive);
                    _dBContext.AddParameters("UpdatedUser", activityStatusEntity.UpdatedUser.Trim());
                    _dBContext.AddParameters("UpdatedDate", activityStatusEntity.UpdatedDate);
                    _dBContext.AddParameters("StatusGroup", activityStatusEntity.StatusGroup);
                    _dBContext.AddParameters("OldStatusType", activityStatusEntity.OldStatusType.Trim());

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
        /// Runs with no parameters through the overload without a parameter array. The rows are
        /// materialised with ToList before Save.
        /// </summary>
        public IEnumerable<ActivityStatusEntity> GetActivityStatusList()
        {
            try
            {

                _dBContext.ProcedureName = "GetActivityStatusList";
                _dBContext.CreateParameters();

                List<ActivityStatusEntity> activityStatusEntitylist = _dBContext.ExecWithStoreProcedure<ActivityStatusEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return activityStatusEntitylist;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Only StatusType and CreatedUser are read from the passed entity. Returns the first
        /// matching row, or null when none matches.
        /// </summary>
        public ActivityStatusEntity GetActivityStatusListByName(ActivityStatusEntity activityStatusEntity)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityStatusListByName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("StatusType", activityStatusEntity.StatusType.Trim());
                _dBContext.AddParameters("CreatedUser", activityStatusEntity.CreatedUser.Trim());
                IEnumerable<ActivityStatusEntity> result = _dBContext.ExecWithStoreProcedure<ActivityStatusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by trimmed StatusType and CreatedUser only, inside a TransactionScope. It
        /// returns "Done" after Complete, or rethrows if the procedure or Save fails.
        /// </summary>
        public string DeleteActivityStatus(ActivityStatusEntity activityStatusEntity)
        {

            try
            {
                using (TransactionScope transactionscope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteActivityStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("StatusType", activityStatusEntity.StatusType.Trim());
                    _dBContext.AddParameters("CreatedUser", activityStatusEntity.CreatedUser.Trim());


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
    }
}
