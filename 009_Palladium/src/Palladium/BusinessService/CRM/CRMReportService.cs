/*
 * Runs stored procedures that feed CRM pickers and task reports, all through the _dBContext field
 * that BaseService provides. Each method follows the same order on that one context: set
 * ProcedureName, call CreateParameters, add named parameters one by one, then pass
 * GetExecuteSqlCommand and the parameter array to ExecWithStoreProcedure. The procedure name and
 * parameter list are state on the shared context, so calls on one instance have to run one at a
 * time; a second call starting between set-up and execution would overwrite the first call's name
 * and parameters. The lookups take either nothing or a three-value search, and the four report
 * methods take filter strings plus dates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Palladium.Entities;

namespace Palladium.BusinessService.CRM
{
    /// <summary>
    /// Lookup and report data for CRM; every method returns the context's sequence directly, with
    /// no Save call.
    /// </summary>
    public class CRMReportService: BaseService
    {
        /// <summary>
        /// Passes false to BaseService, as the other CRM services in this namespace do; what the
        /// flag changes is decided inside BaseService.
        /// </summary>
        public CRMReportService()
			: base(false)
        { }

        /// <summary>
        /// The three arguments form a search triple that CRMLoadActivityGroup and CRMLoadAgent also
        /// take, sent under the same names IsCheckedSearch, SearchText and IsInactive, so a screen
        /// can forward one set of search values to any of the three.
        /// </summary>
        public IEnumerable<ActivityEntity> CRMLoadActivity(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {

                // Results are returned without ToList, so if the sequence is lazy, errors surface
                // where the caller enumerates it, outside this catch.
                _dBContext.ProcedureName = "CRMLoadActivity";
                // CreateParameters runs after the name is set and before any AddParameters, so
                // this call starts from a fresh list and does not carry parameters left over from
                // an earlier call on the same instance.
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                // searchText is passed as given, so null goes in without a DBNull substitution,
                // unlike the priority list service.
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                // The parameter list is copied into an array here, so a parameter added after this
                // line would not reach this execution.
                return _dBContext.ExecWithStoreProcedure<ActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same search triple and call order as CRMLoadActivity, reading activity groups from their
        /// own procedure.
        /// </summary>
        public IEnumerable<ActivityGroupEntity> CRMLoadActivityGroup(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadActivityGroup";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<ActivityGroupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Agents come back as UserEntity rows, filtered by the same search triple as activities
        /// and activity groups.
        /// </summary>
        public IEnumerable<UserEntity> CRMLoadAgent(bool isCheckedSearch, string searchText, bool isInactive)
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadAgent";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsCheckedSearch", isCheckedSearch);
                _dBContext.AddParameters("SearchText", searchText);
                _dBContext.AddParameters("IsInactive", isInactive);
                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This lookup and the six after it take no arguments; CreateParameters still runs, so the
        /// array passed is empty rather than holding values from the previous call on this
        /// instance.
        /// </summary>
        public IEnumerable<VendorEntity> CRMLoadVendor()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadVendor";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
       public IEnumerable<CustomerEntity> CRMLoadCustomer()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadCustomer";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<ProjectsPickerEntity> CRMLoadProject()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadProject";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ProjectsPickerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public IEnumerable<InventoryEntity> CRMLoadInventoryEntity()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadInventoryEntity";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ActivityStatusEntity> CRMLoadActivityStatus()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadActivityStatus";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ActivityStatusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// These priority rows come from CRMLoadActivityPriority, a different procedure from the
        /// one CRMPriorityListsService.GetActivityProrityList calls, and unlike that method the
        /// result is not turned into a list here.
        /// </summary>
        public IEnumerable<ActivityPriorityEntity> CRMLoadActivityPriority()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadActivityPriority";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ActivityPriorityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IEnumerable<ActivityActionsStatusEntity> CRMLoadActivityActionStatus()
        {
            try
            {
                _dBContext.ProcedureName = "CRMLoadActivityActionStatus";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ActivityActionsStatusEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        # region Task Listing

        /// <summary>
        /// startDue and endDue are non-nullable DateTime values, so every call sends a concrete
        /// date range; with searchByDueCreated the procedure decides which date the range applies
        /// to.
        /// </summary>
        public IEnumerable<CRMActivityTaskEntity> GetTaskListData(string customerNumber, string vendorNumber, string inventoryItemNumber, string projectNumber, string activityStatus, DateTime startDue, DateTime endDue, string activityGroupName, string activityName, string assignTo, int searchByDueCreated)
        {
            try
            {

                // searchByDueCreated is an int switch read by the procedure; StartDue and EndDue
                // bound the date range it selects.
                _dBContext.ProcedureName = "GetCRMTaskListingRpt";
                _dBContext.CreateParameters();
                // Each filter is a string that goes straight to the procedure; their meaning and
                // format are set by GetCRMTaskListingRpt.
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                _dBContext.AddParameters("InventoryItemNumber", inventoryItemNumber);
                _dBContext.AddParameters("ProjectNumber", projectNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupName);
                _dBContext.AddParameters("ActivityName", activityName);
                _dBContext.AddParameters("ActivityStatus", activityStatus);
                _dBContext.AddParameters("AssignTo", assignTo);
                // StartDue and EndDue go to the procedure unchecked, so a range whose start is
                // later than its end is passed on as given and how it is treated depends on the
                // procedure.
                _dBContext.AddParameters("StartDue", startDue);
                _dBContext.AddParameters("EndDue", endDue);
                _dBContext.AddParameters("SearchByDueCreated", searchByDueCreated);
                return _dBContext.ExecWithStoreProcedure<CRMActivityTaskEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike the other three reports, this one has no status filter and no date range; the
        /// single createDate and seven filter strings are all it sends.
        /// </summary>
        public IEnumerable<CRMActivityTaskEntity> GetOverdueListData(string customerName, string vendorName, string partNumber, string projectNumber, DateTime createDate, string activityGroupList,
                                                                 string activityList, string assignToList)
        {
            try
            {

                // Parameter names differ from the argument names: the customer, vendor and part
                // arguments fill the Number parameters, and the list arguments fill the Name
                // parameters.
                _dBContext.ProcedureName = "GetCRMOverDueTaskListingRpt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerName);
                _dBContext.AddParameters("VendorNumber", vendorName);
                _dBContext.AddParameters("InventoryItemNumber", partNumber);
                _dBContext.AddParameters("ProjectNumber", projectNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupList);
                _dBContext.AddParameters("ActivityName", activityList);
                _dBContext.AddParameters("AssignTo", assignToList);
                // createDate is sent as CurrentDate, the reference date the procedure uses to
                // judge which tasks are overdue.
                _dBContext.AddParameters("CurrentDate", createDate);
                // All four report methods return CRMActivityTaskEntity rows, so a caller can
                // handle overdue, listing, productivity and status-group results with the same
                // type.
                return _dBContext.ExecWithStoreProcedure<CRMActivityTaskEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Argument order differs from GetTaskListData: here the activity group, activity and
        /// assign-to lists come before activityStatus, while GetTaskListData takes activityStatus
        /// right after projectNumber. For example, a caller moving from GetTaskListData(c, v, i, p,
        /// status, start, end, g, a, t, 1) to this method has to reorder to (c, v, i, p, g, a, t,
        /// status, start, end, 1).
        /// </summary>
        public IEnumerable<CRMActivityTaskEntity> GetCRMProductivityTask(string customerName, string vendorName, string partNumber, string projectNumber, string activityGroupList,
                                                                   string activityList, string assignToList, string activityStatus, DateTime startDue, DateTime endDue, int searchByDueCreated)
        {
            try
            {

                // Same parameter set as the task listing, with the same name mapping as the
                // overdue report.
                _dBContext.ProcedureName = "GetCRMProductivityTaskRpt";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerName);
                _dBContext.AddParameters("VendorNumber", vendorName);
                _dBContext.AddParameters("InventoryItemNumber", partNumber);
                _dBContext.AddParameters("ProjectNumber", projectNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupList);
                _dBContext.AddParameters("ActivityName", activityList);
                _dBContext.AddParameters("AssignTo", assignToList);
                _dBContext.AddParameters("ActivityStatus", activityStatus);
                _dBContext.AddParameters("StartDue", startDue);
                _dBContext.AddParameters("EndDue", endDue);
                _dBContext.AddParameters("SearchByDueCreated", searchByDueCreated);
                return _dBContext.ExecWithStoreProcedure<CRMActivityTaskEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Nine arguments: the status-group pair first, then the same list, status, range and
        /// switch arguments in the same order as GetCRMProductivityTask.
        /// </summary>
        public IEnumerable<CRMActivityTaskEntity> GetCRMStatusGroupTask(string StatusGroupType, string statusGroupNumber, string activityGroupList,
                                                                   string activityList, string assignToList, string activityStatus, DateTime startDue, DateTime endDue, int searchByDueCreated)
        {
            try
            {

                // StatusGroupType and statusGroupNumber replace the customer, vendor, part and
                // project filters used in the other reports.
                _dBContext.ProcedureName = "GetCRMStatusGroupTaskRpt";
                _dBContext.CreateParameters();
               // StatusGroupType is sent unchanged, so its accepted values are whatever
               // GetCRMStatusGroupTaskRpt recognises; nothing here checks it.
               _dBContext.AddParameters("StatusGroupType", StatusGroupType);
                _dBContext.AddParameters("StatusGroupNumber", statusGroupNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupList);
                _dBContext.AddParameters("ActivityName", activityList);
                _dBContext.AddParameters("AssignTo", assignToList);
                _dBContext.AddParameters("ActivityStatus", activityStatus);
                _dBContext.AddParameters("StartDue", startDue);
                _dBContext.AddParameters("EndDue", endDue);
                _dBContext.AddParameters("SearchByDueCreated", searchByDueCreated);
                // Like the other methods in this class, the sequence goes back to the caller with
                // no Save call and no ToList, so this method only reads.
                return _dBContext.ExecWithStoreProcedure<CRMActivityTaskEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
                #endregion
    }  
}
