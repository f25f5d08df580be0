/*
 * Maintains activity priorities through stored procedures on the shared _dBContext. Insert, update
 * and delete each run inside a TransactionScope and return "Done" on success, while the list and
 * count methods read data back. ALLGetActivityPriorityList and GetActivityPriorityCount take the
 * same active flag and search text, so a caller can fetch one page plus the total needed to page
 * through it. Every call sets ProcedureName, then calls CreateParameters, then adds its parameters
 * before executing, because all methods share one context object per service instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.CRM
{
   public class CRMPriorityListsService:BaseService
	{
		public CRMPriorityListsService()
			: base(false)
        {
            
        }
        #region "Priority"

        public string InsertActivityPriority(ActivityPriorityEntity activityPriorityEntity)
        {
            try
            {
                // The scope commits only if ts.Complete() is reached. An exception before that
                // leaves the scope uncompleted, so disposing it rolls back work enlisted in it.
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertActivityPriority";
                    _dBContext.CreateParameters();
                    // PriorityType, PriorityDescription and CreatedUser are trimmed, so a null in
                    // any of them throws NullReferenceException before the procedure runs.
                    // IsInactive, CreatedDate, IsPredefined and PriorityGroup pass through
                    // unchanged.
                    _dBContext.AddParameters("ProrityType", activityPriorityEntity.PriorityType.Trim());
                    _dBContext.AddParameters("ProrityDescription", activityPriorityEntity.PriorityDescription.Trim());
                    _dBContext.AddParameters("IsInactive", activityPriorityEntity.IsInactive);
                    _dBContext.AddParameters("CreatedUser", activityPriorityEntity.CreatedUser.Trim());
                    _dBContext.AddParameters("CreatedDate", activityPriorityEntity.CreatedDate);
                    _dBContext.AddParameters("IsPredefined", activityPriorityEntity.IsPredefined);
                    _dBContext.AddParameters("ProrityGroup", activityPriorityEntity.PriorityGroup);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    // "Done" is returned only after Complete. Failures never return a value and
                    // surface as rethrown exceptions instead.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }        
        }

        public string UpdateActivityPriority(ActivityPriorityEntity activityPriorityEntity)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateActivityPriority";
                    _dBContext.CreateParameters();
                    // The trimmed new PriorityType is sent together with OldPriorityType further
                    // down, so the procedure receives both the previous type and the new one in
                    // one call.
                    _dBContext.AddParameters("PriorityType", activityPriorityEntity.PriorityType.Trim());
                    _dBContext.AddParameters("PriorityDescription", activityPriorityEntity.PriorityDescription.Trim());
                    _dBContext.AddParameters("IsInactive", activityPriorityEntity.IsInactive);
                    // UpdatedUser and OldPriorityType are trimmed like the other text fields, so
                    // null values there throw before execution.
                    _dBContext.AddParameters("UpdatedUser", activityPriorityEntity.UpdatedUser.Trim());
                    _dBContext.AddParameters("UpdatedDate", activityPriorityEntity.UpdatedDate);
                    _dBContext.AddParameters("PriorityGroup", activityPriorityEntity.PriorityGroup);
                    _dBContext.AddParameters("OldPriorityType", activityPriorityEntity.OldPriorityType.Trim());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<ActivityPriorityEntity> GetActivityProrityList()
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityProrityList";
                _dBContext.CreateParameters();
                // Unlike the other calls, ExecWithStoreProcedure gets no parameter array here. The
                // rows are materialized with ToList before Save runs.
                List<ActivityPriorityEntity> itemsPriority = _dBContext.ExecWithStoreProcedure<ActivityPriorityEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
               return itemsPriority;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page of priorities filtered by the active flag and search text. The read
        /// runs inside a TransactionScope that is completed the same way as in the write methods.
        /// </summary>
        public IEnumerable<ActivityPriorityEntity> ALLGetActivityPriorityList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "ALLGetActivityPriorityList";
                    _dBContext.CreateParameters();
                    // isActive is sent to a parameter named InActive with its value unchanged, not
                    // inverted.
                    _dBContext.AddParameters("InActive", isActive);
                    _dBContext.AddParameters("PageNumber", pageNumber);
                    _dBContext.AddParameters("PageSize", pageSize);
                    // A null search text is sent as DBNull.Value. The cast to object lets the ??
                    // operator combine a string with DBNull.
                    _dBContext.AddParameters("Search", searchText ?? (object)DBNull.Value);

                    // ToList forces every row of the page to be read before Save and Complete run,
                    // so no enumeration happens after the scope is disposed.
                    List<ActivityPriorityEntity> itemsPriority = _dBContext.ExecWithStoreProcedure<ActivityPriorityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    _dBContext.Save();
                    ts.Complete();
                    return itemsPriority;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public string DeleteActivityPriority(ActivityPriorityEntity activityPriorityEntity)
        {
            try
            {
                using (var ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteActivityPriority";
                    _dBContext.CreateParameters();
                    // Only PriorityType and CreatedUser are sent, and both are trimmed, so null
                    // values throw before the procedure is called.
                    _dBContext.AddParameters("PriorityType", activityPriorityEntity.PriorityType.Trim());
                    _dBContext.AddParameters("CreatedUser", activityPriorityEntity.CreatedUser.Trim());
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts priorities for the same InActive and Search values as ALLGetActivityPriorityList,
        /// without page arguments, so the count covers all matching rows. No Save call or
        /// TransactionScope is used here.
        /// </summary>
        public int GetActivityPriorityCount(bool isActive,string SearchText)
        {
            try
            {

                _dBContext.ProcedureName = "GetActivityPriorityCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("InActive", isActive);
                _dBContext.AddParameters("Search", SearchText ?? (object)DBNull.Value);

                // FirstOrDefault gives 0 when the procedure returns no row, which reads the same
                // as an empty result set.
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
