/*
 * Reads and writes approval settings by calling named stored procedures on the shared `_dBContext`
 * inherited from `BaseService`. These settings cover default notifications, approvers with
 * document limits, vendor and employee monthly limits, and usage counts. Each method uses the same
 * sequence on that context: set `ProcedureName`, call `CreateParameters`, add named parameters,
 * then execute with `GetExecuteSqlCommand` and `Parameters.ToArray()`. The readers and writers
 * wrap this in a `TransactionScope` and call `Save` and `Complete` before returning. The four
 * count methods open no scope of their own. The write methods return the constant "done", so
 * failures reach callers only as rethrown exceptions.
 */
#region USING REGION
using Palladium.Entities;
using Palladium.Model.DBContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
#endregion

namespace Palladium.BusinessService.ControlPanel
{
    /// <summary>
    /// Service of purchase order approvals setup
    /// </summary>
    public class POAppSetupService : BaseService
    {
        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public POAppSetupService()
            : base(false)
        {
        }
        #endregion


        #region GetDefNotification
        /// <summary>
        /// Get Def Notification.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<ApprovalsNotificationsEntity> GetDefNotification()
        {
            // The using block disposes the scope before this catch runs. A failure therefore rolls
            // back the uncompleted scope first and is then rethrown to the caller.
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // `CreateParameters` is called right after the name is set, even though this
                    // procedure gets no added parameters. Each method follows this order before
                    // any `AddParameters`.
                    _dBContext.ProcedureName = "GetDefNotification";
                    _dBContext.CreateParameters();
                    // Rows map to `ApprovalsNotificationsEntity`. `AsEnumerable` only changes the
                    // static type to `IEnumerable`; unlike `ToList` in the negative-stock service,
                    // it makes no copy of its own.
                    var result = _dBContext.ExecWithStoreProcedure<ApprovalsNotificationsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    // `Complete` comes after `Save`, so if `Save` throws the scope is left
                    // uncompleted and rolls back on dispose.
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        #endregion

        #region GetAllApproversforGridBind
        /// <summary>
        /// Get All Approvers for grid bind.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<POApprovalsDocLimitEntity> GetAllApproversforGridBind()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Same read sequence as `GetDefNotification`, with no inputs and rows mapped
                    // to `POApprovalsDocLimitEntity`.
                    _dBContext.ProcedureName = "GetAllApproversforGridBind";
                    _dBContext.CreateParameters();
                    var result = _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetUsersData
        /// <summary>
        /// Get Users Data.
        /// </summary>
        /// <param name="InActive">bool</param>
        /// <param name="SQApproverType">int</param>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<POApprovalsDocLimitEntity> GetUsersData(bool InActive, int SQApproverType)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetUsersData";
                    _dBContext.CreateParameters();
                    // `InActive` is sent as "SQISInActive" here but as "SQInactive" in
                    // `GetGroupsData`. Each name has to match its own procedure's parameter, so
                    // the two lines are not interchangeable.
                    _dBContext.AddParameters("SQISInActive", InActive);
                    // The approver type int is forwarded unchanged, with no range check in this
                    // method.
                    _dBContext.AddParameters("SQApproverType", SQApproverType);

                    // Rows come back as `POApprovalsDocLimitEntity`, the same type
                    // `GetAllApproversforGridBind` and `GetGroupsData` return, so users and groups
                    // share one row shape.
                    var result = _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetGroupsData
        /// <summary>
        /// Get Groups Data.
        /// </summary>
        /// <param name="InActive">bool</param>
        /// <param name="SQApproverType">int</param>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<POApprovalsDocLimitEntity> GetGroupsData(bool InActive, int SQApproverType)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Mirrors `GetUsersData`: same inputs and entity type, differing only in the
                    // procedure name and the spelling of the inactive flag's parameter name.
                    _dBContext.ProcedureName = "GetGroupsData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQInactive", InActive);
                    _dBContext.AddParameters("SQApproverType", SQApproverType);

                    var result = _dBContext.ExecWithStoreProcedure<POApprovalsDocLimitEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetAllApproversUsers
        /// <summary>
        /// Get All Approvers Users.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<UserEntity> GetAllApproversUsers(int approverType)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetAllApproversUsers";
                    _dBContext.CreateParameters();
                    // This procedure takes the approver type as "ApproverType", without the "SQ"
                    // prefix used by the two methods above.
                    _dBContext.AddParameters("ApproverType", approverType);

                    // Unlike the approver reads above, rows map to `UserEntity`.
                    var result = _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetAllVendorsView
        /// <summary>
        /// Get All Vendors View.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<vw_PO_Vendor_MonthlyEntity> GetAllVendorsView()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // This method and the next three all map rows to `vw_PO_Vendor_MonthlyEntity`.
                    // Vendor and employee lists therefore share one entity shape and differ only
                    // by the procedure called.
                    _dBContext.ProcedureName = "GetAllVendorsView";
                    _dBContext.CreateParameters();

                    // No parameters are added, so `Parameters.ToArray()` passes whatever
                    // `CreateParameters` prepared.
                    var result = _dBContext.ExecWithStoreProcedure<vw_PO_Vendor_MonthlyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetAllVendors
        /// <summary>
        /// Get All Vendors.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<vw_PO_Vendor_MonthlyEntity> GetAllVendors()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Differs from `GetAllVendorsView` only in the procedure name; inputs and
                    // result type are identical.
                    _dBContext.ProcedureName = "GetAllVendors";
                    _dBContext.CreateParameters();

                    var result = _dBContext.ExecWithStoreProcedure<vw_PO_Vendor_MonthlyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetAllEmployeesView
        /// <summary>
        /// Get All Employees View.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<vw_PO_Vendor_MonthlyEntity> GetAllEmployeesView()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Employee rows use the same vendor monthly entity type as the vendor methods
                    // above.
                    _dBContext.ProcedureName = "GetAllEmployeesView";
                    _dBContext.CreateParameters();

                    var result = _dBContext.ExecWithStoreProcedure<vw_PO_Vendor_MonthlyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetAllEmployees
        /// <summary>
        /// Get All Employees.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<vw_PO_Vendor_MonthlyEntity> GetAllEmployees()
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Same shape as `GetAllEmployeesView`, differing only in the procedure name.
                    _dBContext.ProcedureName = "GetAllEmployees";
                    _dBContext.CreateParameters();

                    var result = _dBContext.ExecWithStoreProcedure<vw_PO_Vendor_MonthlyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region InsertUpdateApprovalsDocLimit
        /// <summary>
        /// InsertUpdateApprovalsDocLimit.
        /// </summary>
        /// <returns>string</returns>
        /// <exception cref="System.Exception"></exception>
        public string InsertUpdateApprovalsDocLimit(POApprovalsDocLimitEntity pOApprovalsDocLimitEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // One method serves both insert and update. `IsInsert` is forwarded with the
                    // other fields, and nothing here branches on it.
                    _dBContext.ProcedureName = "InsertUpdateApprovalsDocLimit";
                    _dBContext.CreateParameters();
                    // Each field of the entity is read directly, so a null entity fails here with
                    // an exception before any call is made.
                    _dBContext.AddParameters("UserName", pOApprovalsDocLimitEntity.UserName);
                    _dBContext.AddParameters("DocLimitIncl", pOApprovalsDocLimitEntity.DocLimitIncl);
                    _dBContext.AddParameters("PreferredNotification", pOApprovalsDocLimitEntity.PreferredNotification);
                    _dBContext.AddParameters("ApproverType", pOApprovalsDocLimitEntity.ApproverType);
                    _dBContext.AddParameters("IsInsert", pOApprovalsDocLimitEntity.IsInsert);

                    // Writes use `ExecuteWithStoreProcedure` rather than
                    // `ExecWithStoreProcedure<T>`. Its result is not read, so no affected-row
                    // count reaches the caller.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    // "done" is returned whenever no exception occurred, regardless of how many
                    // rows the procedure touched.
                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region InsertUpdateApproversVendEmpLimits
        /// <summary>
        /// InsertUpdateApproversVendEmpLimits.
        /// </summary>
        /// <returns>string</returns>
        /// <exception cref="System.Exception"></exception>
        public string InsertUpdateApproversVendEmpLimits(vw_PO_Vendor_MonthlyEntity vw_PO_Vendor_MonthlyEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Like `InsertUpdateApprovalsDocLimit`, insert and update share one call, told
                    // apart only by the forwarded `IsInsert` flag.
                    _dBContext.ProcedureName = "InsertUpdateApproversVendEmpLimits";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("VendorEmpName", vw_PO_Vendor_MonthlyEntity.VendorEmpName);
                    _dBContext.AddParameters("MonthlyDeptLimitIncl", vw_PO_Vendor_MonthlyEntity.MonthlyDeptLimitIncl);
                    _dBContext.AddParameters("ApproverType", vw_PO_Vendor_MonthlyEntity.ApproverType);
                    _dBContext.AddParameters("IsInsert", vw_PO_Vendor_MonthlyEntity.IsInsert);
                    // A null or empty `OldVendorEmpName` is sent as `DBNull.Value`, so "" and null
                    // both reach the procedure as SQL NULL. A non-empty value is passed through as
                    // the string. The `(object)` cast lets both branches of the conditional share
                    // a type.
                    _dBContext.AddParameters("OldVendorEmpName", 
                        !string.IsNullOrEmpty(vw_PO_Vendor_MonthlyEntity.OldVendorEmpName) ?
                            vw_PO_Vendor_MonthlyEntity.OldVendorEmpName : (object)DBNull.Value);

                    // The whole write, including the optional old name, goes through in one
                    // execute inside the scope, so it commits or rolls back as a unit.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeleteApprovalsDocLimit
        /// <summary>
        /// DeleteApprovalsDocLimit.
        /// </summary>
        /// <returns>string</returns>
        /// <exception cref="System.Exception"></exception>
        public string DeleteApprovalsDocLimit(string userName, int approverType, int groupID)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteApprovalsDocLimit";
                    _dBContext.CreateParameters();
                    // All three values are forwarded as given. There is no check here for an empty
                    // user name or a zero group id, so what they match is left to the procedure.
                    _dBContext.AddParameters("Username", userName);
                    _dBContext.AddParameters("ApproverType", approverType);
                    _dBContext.AddParameters("GroupId", groupID);

                    // Same write path as the insert methods: execute, `Save`, `Complete`, then
                    // return "done".
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region DeleteApproversVendEmpLimits
        /// <summary>
        /// DeleteApproversVendEmpLimits.
        /// </summary>
        /// <returns>string</returns>
        /// <exception cref="System.Exception"></exception>
        public string DeleteApproversVendEmpLimits(string VendorEmpName, int approverType)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteApproversVendEmpLimits";
                    _dBContext.CreateParameters();
                    // Vendor or employee name goes out as "VendorEmpName", the same parameter name
                    // used by the insert and count methods for these limits.
                    _dBContext.AddParameters("VendorEmpName", VendorEmpName);
                    _dBContext.AddParameters("ApproverType", approverType);
                   
                    // Only the name and approver type identify what is deleted here; unlike
                    // `DeleteApprovalsDocLimit`, no group id is sent.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();

                    return "done";
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetCurrencySymbolVend
        /// <summary>
        /// GetCurrencySymbolVend.
        /// </summary>
        /// <returns>IEnumerable</returns>
        /// <exception cref="System.Exception"></exception>
        public IEnumerable<CurrencyEntity> GetCurrencySymbolVend(string vendorName)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCurrencySymbolVend";
                    _dBContext.CreateParameters();
                    // `vendorName` is forwarded unchanged; a null value is passed to
                    // `AddParameters` as is, not converted to `DBNull` as in
                    // `InsertUpdateApproversVendEmpLimits`.
                    _dBContext.AddParameters("VendorName", vendorName);

                    // Rows map to `CurrencyEntity` and are returned as a sequence, so callers take
                    // the first row themselves if they want a single symbol.
                    var result = _dBContext.ExecWithStoreProcedure<CurrencyEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).AsEnumerable();
                    _dBContext.Save();
                    ts.Complete();

                    return result;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region UpdateDefNotifications 
        /// <summary>
        /// Update Def Notifications.
        /// </summary>
        /// <param name="approvalsNotificationsEntity"></param>
        /// <returns>string</returns>
        /// <exception cref="System.Exception"></exception>
        public string UpdateDefNotifications(List<ApprovalsNotificationsEntity> approvalsNotificationsEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    // Every item is written inside the single scope opened above. If any call
                    // throws, `Complete` is never reached and the scope rolls back on dispose. An
                    // empty list skips the loop, completes the scope and still returns "done".
                    foreach (var item in approvalsNotificationsEntity)
                    {
                        // The name and `CreateParameters` are set again on each pass, so each
                        // item's four parameters are added after a fresh `CreateParameters` call
                        // before its command is built.
                        _dBContext.ProcedureName = "UpdateDefNotifications";
                        _dBContext.CreateParameters();
                        // Each entity's `NotificationEMAIL` and `NotificationSMS` are sent under
                        // the procedure's names "DefaultEmail" and "DefaultSMS".
                        _dBContext.AddParameters("DefaultEmail", item.NotificationEMAIL);
                        _dBContext.AddParameters("DefaultSMS", item.NotificationSMS);
                        _dBContext.AddParameters("ApproverType", item.ApproverType);
                        _dBContext.AddParameters("NotificationType", item.NotificationType);

                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        // `Save` runs once per item, while `Complete` runs only once after the
                        // loop, so the loop's work is completed as one scope.
                        _dBContext.Save();
                    }

                    // Reached only when every item succeeded; a list of three items means three
                    // executes and three saves before this line.
                    ts.Complete();

                    return "done";

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetOrdersDocPPOApprovalsGroupUsedCount
        /// <summary>
        /// Gets how many order documents use the approvals group.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public int GetOrdersDocPPOApprovalsGroupUsedCount(int groupId)
        {
            try
            {
                // No `TransactionScope` is opened here and `Save` is not called. The read runs in
                // whatever ambient transaction the caller already has, if any.
                _dBContext.ProcedureName = "GetOrdersDocPPOApprovalsGroupUsedCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupID", groupId);

                // `FirstOrDefault` takes the first row's int. If the procedure returns no rows the
                // result is 0, the same value as a group used by no documents.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetOrdersDocApprovalsGroupUsedCount
        /// <summary>
        /// Gets how many order documents use the approvals group.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public int GetOrdersDocApprovalsGroupUsedCount(int groupId)
        {
            try
            {
                // Same as the method above apart from the procedure name; both send the group as
                // "GroupID".
                _dBContext.ProcedureName = "GetOrdersDocApprovalsGroupUsedCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupID", groupId);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetGLDocApprovalsGroupUsedCount
        /// <summary>
        /// Gets how many GL documents use the approvals group.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public int GetGLDocApprovalsGroupUsedCount(int groupId)
        {
            try
            {
                // Same count pattern, here against the procedure for GL documents; no rows also
                // gives 0.
                _dBContext.ProcedureName = "GetGLDocApprovalsGroupUsedCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupID", groupId);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region GetApproversVendEmpLimitsCount
        /// <summary>
        /// Gets the count of approver limits for the vendor or employee.
        /// </summary>
        /// <param name="vendorName">The vendor or employee name.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public int GetApproversVendEmpLimitsCount(string vendorName)
        {
            try
            {
                // The procedure name has no "Get" prefix, unlike the method name. The vendor name
                // is sent as "VendorEmpName", matching the insert and delete methods for vendor
                // and employee limits.
                _dBContext.ProcedureName = "ApproversVendEmpLimitsCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorEmpName", vendorName);

                // `FirstOrDefault` on an int sequence returns 0 for an empty result, so a name
                // with no limits and a missing row both read as 0.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
