/*
 * Runs the CRM activity-group stored procedures through one service. Each public method names a
 * procedure on the shared _dBContext, rebuilds and fills its parameters from an entity or from
 * arguments, runs it, and returns either the mapped rows or the string "Done". The context is
 * state shared by every method, so each call must set ProcedureName, call CreateParameters, add
 * its parameters, and then execute, without another method running in between. Most writes and
 * several reads run inside a TransactionScope, so an exception before Complete rolls the work
 * back. User-to-group links go to SQL Server as one table-valued parameter built by a private
 * record streamer, and to other providers as one call per user.
 */
using Microsoft.SqlServer.Server;
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService.CRM
{
    public class ActivityGroupService : BaseService
    {
        public ActivityGroupService()
            : base(false)
        {
        }

        /// <summary>
        /// Adds one group. Name, description and created user are trimmed, so none of them may be
        /// null. IsInactive, CreatedDate and IsSalesGroup are passed unchanged.
        /// </summary>
        public string InsertActivityGroup(ActivityGroupEntity activityGroupEntity)
        {
            try
            {
                // The scope commits only if Complete is reached. If the procedure or Save throws,
                // the scope is disposed without Complete and the work rolls back.
                using (TransactionScope scope = new TransactionScope())
                {
                    // The procedure name is set and the parameters are rebuilt before any
                    // AddParameters call, because the same context object serves every method of
                    // this service and may still hold another call's values.
                    this._dBContext.ProcedureName = "InsertActivityGroup";
                    this._dBContext.CreateParameters();                    

                    this._dBContext.AddParameters("ActivityGroupName", activityGroupEntity.ActivityGroupName.Trim());
                    this._dBContext.AddParameters("ActivityGroupDescription", activityGroupEntity.ActivityGroupDescription.Trim());                    
                    this._dBContext.AddParameters("IsInactive", activityGroupEntity.IsInactive);
                    this._dBContext.AddParameters("CreatedUser", activityGroupEntity.CreatedUser.Trim());
                    this._dBContext.AddParameters("CreatedDate", activityGroupEntity.CreatedDate);
                    this._dBContext.AddParameters("IsSalesGroup", activityGroupEntity.IsSalesGroup);

                    // The command comes from the context's current procedure state, and the array
                    // holds exactly the parameters added just above.
                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    scope.Complete();
                    // "Done" is the only success result. A failure never shows up as another
                    // string; it leaves this method as the rethrown exception.
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Renames a group. OldGroupName is sent alongside the new name and description, and all
        /// three are trimmed, so each must be non-null.
        /// </summary>
        public string UpdateActivityGroupName(ActivityGroupEntity activityGroupEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "UpdateActivityGroupName";
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("ActivityGroupName", activityGroupEntity.ActivityGroupName.Trim());
                    this._dBContext.AddParameters("ActivityGroupDescription", activityGroupEntity.ActivityGroupDescription.Trim());
                    this._dBContext.AddParameters("OldActivityGroupName", activityGroupEntity.OldGroupName.Trim());

                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Unlike UpdateActivityGroupName, this sends only the current name together with the
        /// inactive flag, the sales flag and the UpdatedUser and UpdatedDate audit values.
        /// </summary>
        public string UpdateActivityGroup(ActivityGroupEntity activityGroupEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "UpdateActivityGroup";
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("ActivityGroupName", activityGroupEntity.ActivityGroupName.Trim());
                    this._dBContext.AddParameters("ActivityGroupDescription", activityGroupEntity.ActivityGroupDescription.Trim());
                    this._dBContext.AddParameters("IsInactive", activityGroupEntity.IsInactive);
                    this._dBContext.AddParameters("UpdatedUser", activityGroupEntity.UpdatedUser.Trim());
                    this._dBContext.AddParameters("UpdatedDate", activityGroupEntity.UpdatedDate);
                    this._dBContext.AddParameters("IsSalesGroup", activityGroupEntity.IsSalesGroup);

                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads every group with no parameters and no TransactionScope. ToList materialises the
        /// rows before Save runs and before the list is returned.
        /// </summary>
        public IEnumerable<ActivityGroupEntity> GetActivityGroupList()
        {
            try
            {
                this._dBContext.ProcedureName = "GetActivityGroupList";
                this._dBContext.CreateParameters();

                var lstActivityGroup = this._dBContext.ExecWithStoreProcedure<ActivityGroupEntity>(this._dBContext.GetExecuteSqlCommand()).ToList();
                this._dBContext.Save();

                return lstActivityGroup;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns one page of groups. isActive is sent under the name InActive, and pageNumber and
        /// pageSize are passed through unchanged. For example, pageNumber 3 with pageSize 20 sends
        /// exactly 3 and 20, and the procedure does the paging.
        /// </summary>
        public IEnumerable<ActivityGroupEntity> GetActivityGroupPaginationList(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetActivityGroupPaginationList";
                    this._dBContext.CreateParameters();
                    // A boxed bool or int is never null, so the DBNull fallback can only take
                    // effect for searchText. A null search is sent as DBNull.
                    this._dBContext.AddParameters("InActive", (object)isActive ?? System.DBNull.Value);
                    this._dBContext.AddParameters("PageNumber", (object)pageNumber ?? System.DBNull.Value);
                    this._dBContext.AddParameters("PageSize", (object)pageSize ?? System.DBNull.Value);
                    this._dBContext.AddParameters("Search", (object)searchText ?? System.DBNull.Value);

                    var lstActivityGroup = this._dBContext.ExecWithStoreProcedure<ActivityGroupEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    this._dBContext.Save();

                    scope.Complete();
                    return lstActivityGroup;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the same InActive and Search filters as the pagination list, so callers can size
        /// their pages. For example, a count of 45 at page size 20 means pages 1 to 3.
        /// FirstOrDefault gives 0 when the procedure returns no row.
        /// </summary>
        public int GetActivityGroupDataCount(bool isActive,string SearchText)
        {
            try
            {
                this._dBContext.ProcedureName = "GetActivityGroupDataCount";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("InActive", (object)isActive ?? System.DBNull.Value);
                this._dBContext.AddParameters("Search", (object)SearchText ?? System.DBNull.Value);
                // ToList reads the full result before the first value is taken, and no Save
                // follows this read.
                var data = this._dBContext.ExecWithStoreProcedure<int>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
                return data;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region Customer Category Detail

        /// <summary>
        /// Has the same parameter shape and transaction handling as GetActivityGroupPaginationList,
        /// but maps the rows to CustomerCategoriesEntity.
        /// </summary>
        public IEnumerable<CustomerCategoriesEntity> GetCustomerCategoriesData(bool isActive, int pageNumber, int pageSize, string searchText)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetCustomerCategoriesData";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("InActive", (object)isActive ?? System.DBNull.Value);
                    this._dBContext.AddParameters("PageNumber", (object)pageNumber ?? System.DBNull.Value);
                    this._dBContext.AddParameters("PageSize", (object)pageSize ?? System.DBNull.Value);
                    this._dBContext.AddParameters("Search", (object)searchText ?? System.DBNull.Value);

                    var lstActivityGroup = this._dBContext.ExecWithStoreProcedure<CustomerCategoriesEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                    this._dBContext.Save();

                    scope.Complete();
                    return lstActivityGroup;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// Looks up a group by its trimmed name and created user. It returns null when no row
        /// matches and the first row when several do, because FirstOrDefault is applied to a
        /// reference type.
        /// </summary>
        public ActivityGroupEntity GetActivityGroupListByName(ActivityGroupEntity activityGroupEntity)
        {
            try
            {
                this._dBContext.ProcedureName = "GetActivityGroupListByName";
                this._dBContext.CreateParameters();

                this._dBContext.AddParameters("ActivityGroupName", activityGroupEntity.ActivityGroupName.Trim());
                this._dBContext.AddParameters("CreatedUser", activityGroupEntity.CreatedUser.Trim());

                // No ToList is applied here; the sequence is only consumed by FirstOrDefault after
                // Save has run.
                var lstActivityGroup = this._dBContext.ExecWithStoreProcedure<ActivityGroupEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                this._dBContext.Save();

                return lstActivityGroup.FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by trimmed name and created user. Both must be non-null, and the scope rolls
        /// back if the procedure or Save throws.
        /// </summary>
        public string DeleteActivityGroup(ActivityGroupEntity activityGroupEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "DeleteActivityGroup";
                    this._dBContext.CreateParameters();

                    this._dBContext.AddParameters("ActivityGroupName", activityGroupEntity.ActivityGroupName.Trim());
                    this._dBContext.AddParameters("CreatedUser", activityGroupEntity.CreatedUser.Trim());

                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    this._dBContext.Save();

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads user names through the context's repository rather than a stored procedure,
        /// projecting strUserName from each tblUser row. No filter is applied, so every row in that
        /// table contributes a name.
        /// </summary>
        public IEnumerable<string> GetUserList()
        {
            try
            {
                return this._dBContext.Repository<Model.tblUser>().Table().Select(m => m.strUserName).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the names produced by GetUserListActivityGroup for the given group. The name is
        /// trimmed before the DBNull fallback is reached, so the argument must be non-null.
        /// </summary>
        public IEnumerable<string> GetUserNoAccessList(string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetUserListActivityGroup";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("ActivityGroupName", (object)activityGroupName.Trim() ?? System.DBNull.Value);

                    // This is a read only; no Save follows it, and the scope is completed right
                    // after the list is materialised.
                    var sqList = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    scope.Complete();
                    return sqList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// isAdmin and userName are sent as given, and userName is not trimmed. Which groups come
        /// back is decided by the procedure.
        /// </summary>
        public IEnumerable<ActivityGroupEntity> GetActivityGroupbyUser(bool isAdmin, string userName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetActivityGroupbyUser";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("IsAdmin", isAdmin);
                    this._dBContext.AddParameters("UserName", userName);

                    var lstActivityGroup = this._dBContext.ExecWithStoreProcedure<ActivityGroupEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    scope.Complete();
                    return lstActivityGroup;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Upserts a group's custom field definitions in one transaction. Items with FieldId 0 or
        /// less are inserted and positive ids are updated. For example, FieldId 0 goes to
        /// InsertCRMActivityGroupUserFields, while FieldId 12 goes to
        /// UpdateCRMActivityGroupUserFields with 12 as its FieldId.
        /// </summary>
        public string SaveUserFieldsItemType(string userName, List<CRMItemTypeOptFieldsEntity> optFieldsList, string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {                    
                    // Every iteration sets the procedure name and rebuilds the parameters again,
                    // because consecutive items may switch between the insert and update
                    // procedures on the same context.
                    foreach (var item in optFieldsList)
                    {
                        if (item.FieldId <= 0)
                        {
                            this._dBContext.ProcedureName = "InsertCRMActivityGroupUserFields";
                            this._dBContext.CreateParameters();

                            this._dBContext.AddParameters("ActivityGroupName", activityGroupName);
                            this._dBContext.AddParameters("FieldType", item.FieldType);
                            // FieldName, Description and ItemList are trimmed and must be non-null
                            // in both branches. activityGroupName is passed untrimmed.
                            this._dBContext.AddParameters("FieldName", item.FieldName.Trim());
                            this._dBContext.AddParameters("Description", item.Description.Trim());
                            this._dBContext.AddParameters("IsMandatory", item.IsMandatory);
                            this._dBContext.AddParameters("DisplayOrder", item.DisplayOrder);
                            this._dBContext.AddParameters("ItemList", item.ItemList.Trim());
                            // The timestamp is the application's local DateTime.Now at the moment
                            // each item is processed, not a value taken from the item. The update
                            // branch stamps UpdatedDate the same way.
                            this._dBContext.AddParameters("CreatedDate", DateTime.Now);
                            this._dBContext.AddParameters("CreatedBy", userName);

                            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }
                        else
                        {
                            this._dBContext.ProcedureName = "UpdateCRMActivityGroupUserFields";
                            this._dBContext.CreateParameters();

                            this._dBContext.AddParameters("FieldId", item.FieldId);
                            this._dBContext.AddParameters("ActivityGroupName", activityGroupName);
                            this._dBContext.AddParameters("FieldType", item.FieldType);
                            this._dBContext.AddParameters("FieldName", item.FieldName.Trim());
                            this._dBContext.AddParameters("Description", item.Description.Trim());
                            this._dBContext.AddParameters("IsMandatory", item.IsMandatory);
                            this._dBContext.AddParameters("DisplayOrder", item.DisplayOrder);
                            this._dBContext.AddParameters("ItemList", item.ItemList.Trim());
                            this._dBContext.AddParameters("UpdatedDate", DateTime.Now);
                            this._dBContext.AddParameters("UpdatedBy", userName);

                            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }                        
                    }
                    
                    // Complete runs only after the whole loop, so if any item's call throws, none
                    // of the earlier items commit. An empty list makes no calls and still returns
                    // "Done".
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counterpart of GetUserNoAccessList that calls GetUserListActivityGroupAccessList
        /// instead. The name is again trimmed first and must be non-null.
        /// </summary>
        public IEnumerable<string> GetUserName(string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetUserListActivityGroupAccessList";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("ActivityGroupName", (object)activityGroupName.Trim() ?? System.DBNull.Value);

                    var sqList = this._dBContext.ExecWithStoreProcedure<string>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    scope.Complete();
                    return sqList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Calls DeleteActivityGroupUsers with only the trimmed group name. No Save follows the
        /// execute before Complete.
        /// </summary>
        public string DeleteActivityGroupUsers(string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "DeleteActivityGroupUsers";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("ActivityGroupName", (object)activityGroupName.Trim() ?? System.DBNull.Value);

                    this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    
                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }        

        /// <summary>
        /// Inserts user-to-group pairs. On SQL Server the whole list goes in one call as a
        /// structured parameter of type ActivityGroupInsertTableType. Other providers call the same
        /// procedure once per pair with two scalar parameters. Both paths share one
        /// TransactionScope, so a failure part-way rolls back every pair already sent.
        /// </summary>
        public string InsertToActivityGroupUsers(IEnumerable<ActivityGroupUserEntity> activityGroupUserEntities)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (_dBContext.ProviderType == DataProvider.SqlServer)
                    {

                        // ToList enumerates the input once, so the count check and the record
                        // stream both work from the same snapshot.
                        var lstActivityGroupUsers = activityGroupUserEntities.ToList();

                        SqlParameter tableStructParam = new SqlParameter();
                        tableStructParam.ParameterName = "@activityGroupInsertTableType";
                        tableStructParam.SqlDbType = SqlDbType.Structured;

                        if (lstActivityGroupUsers != null)
                        {
                            // An empty list sends null as the structured value rather than an
                            // empty record stream. Otherwise the records are streamed lazily while
                            // the command executes.
                            tableStructParam.Value = lstActivityGroupUsers.ToList().Count > 0 ? CreateSqlDataRecordsActivityGroupUser(lstActivityGroupUsers) : null;
                            tableStructParam.TypeName = "ActivityGroupInsertTableType";

                            // The command text names the procedure and its parameter directly
                            // instead of using ProcedureName. TypeName has to match the table type
                            // defined on the server.
                            _dBContext.ExecuteWithStoreProcedure("ActivityGroupInsertWithTableType @activityGroupInsertTableType", tableStructParam);
                            this._dBContext.Save();
                        }

                    }
                    else
                    {
                        // Per-row path for providers other than SQL Server. Each pair is a
                        // separate procedure call with its own fresh parameter set, followed by
                        // Save.
                        var lstActivityGroupUsers = activityGroupUserEntities.ToList();

                        foreach (var item in lstActivityGroupUsers)
                        {
                            this._dBContext.ProcedureName = "ActivityGroupInsertWithTableType";
                            this._dBContext.CreateParameters();

                            // Both strings are trimmed before the DBNull fallback, so every
                            // ActivityGroupName and UserName must be non-null.
                            this._dBContext.AddParameters("ActivityGroupName", (object)item.ActivityGroupName.Trim() ?? System.DBNull.Value);
                            this._dBContext.AddParameters("UserName", (object)item.UserName.Trim() ?? System.DBNull.Value);

                            this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            this._dBContext.Save();
                        }
                    }

                    scope.Complete();
                    return "Done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lazily yields one row per entity for the table-valued parameter. A single SqlDataRecord
        /// instance is reused and overwritten on every iteration, so a yielded row is valid only
        /// until the next MoveNext; SqlClient reads each row before moving on.
        /// </summary>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecordsActivityGroupUser(IEnumerable<ActivityGroupUserEntity> activityGroupUserEntities)
        {

            // Values are set by ordinal, so the column order here must match
            // ActivityGroupInsertTableType: group name first, then user name, both as NVarChar
            // with a maximum length of 400.
            SqlMetaData[] metaData = new SqlMetaData[2];

            metaData[0] = new SqlMetaData("ActivityGroupName", SqlDbType.NVarChar, 400);
            metaData[1] = new SqlMetaData("UserName", SqlDbType.NVarChar, 400);

            SqlDataRecord activityGroupUserUpdate = new SqlDataRecord(metaData);

            foreach (var item in activityGroupUserEntities.ToList())
            {
                // The values are trimmed here as in the scalar path, so both table-valued and
                // per-row inserts send the same strings.
                activityGroupUserUpdate.SetSqlString(0, item.ActivityGroupName.Trim());
                activityGroupUserUpdate.SetSqlString(1, item.UserName.Trim());

                yield return activityGroupUserUpdate;
            }
        }

        /// <summary>
        /// Returns the activities listed by the procedure for the trimmed group name. The list is
        /// materialised inside the scope before Complete.
        /// </summary>
        public IEnumerable<ActivityEntity> GetActivityListByGroupName(string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetActivityListByGroupName";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("ActivityGroupName", activityGroupName.Trim());

                    var sqList = this._dBContext.ExecWithStoreProcedure<ActivityEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    scope.Complete();
                    return sqList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sales-group counterpart of GetActivityGroupbyUser. It takes the same untrimmed arguments
        /// and calls GetActivitySalesGroupbyUser instead.
        /// </summary>
        public IEnumerable<ActivityGroupEntity> GetActivitySalesGroupbyUser(bool isAdmin, string userName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetActivitySalesGroupbyUser";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("IsAdmin", isAdmin);
                    this._dBContext.AddParameters("UserName", userName);

                    var lstActivityGroup = this._dBContext.ExecWithStoreProcedure<ActivityGroupEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    scope.Complete();
                    return lstActivityGroup;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Reads a group's field definitions, which SaveUserFieldsItemType writes. The name is
        /// passed untrimmed here, just as SaveUserFieldsItemType passes it.
        /// </summary>
        public IEnumerable<CRMItemTypeOptFieldsEntity> GetCRMActivityGroupUserFields(string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    this._dBContext.ProcedureName = "GetCRMActivityGroupUserFields";
                    this._dBContext.CreateParameters();
                    this._dBContext.AddParameters("ActivityGroupName", activityGroupName);
                                        
                    var sqList = this._dBContext.ExecWithStoreProcedure<CRMItemTypeOptFieldsEntity>(this._dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();

                    scope.Complete();
                    return sqList;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// A fieldId of 0 or less makes no call yet still returns "Done". This matches
        /// SaveUserFieldsItemType, which treats such ids as new fields to insert rather than as
        /// existing rows.
        /// </summary>
        public string DeleteUserFieldsItemType(long fieldId, string activityGroupName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (fieldId > 0)
                    {
                        this._dBContext.ProcedureName = "DeleteCRMActivityGroupUserFields";
                        this._dBContext.CreateParameters();

                        // Both the group name and the field id go to the procedure, so the delete
                        // is scoped to the given group as well as the id.
                        this._dBContext.AddParameters("ActivityGroupName", activityGroupName);
                        this._dBContext.AddParameters("FieldId", fieldId);                        

                        this._dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        this._dBContext.Save();
                    }
                    
                    scope.Complete();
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
