/*
 * Reads and writes approval data for purchase, internal requisition, credit request, sales and
 * journal entry documents. This covers approver groups and their document limits, approver
 * assignments and statuses, decline tracking records, reason codes and per-user contact details.
 * Most methods follow one sequence on the shared _dBContext inherited from BaseService: set
 * ProcedureName, call CreateParameters, add named parameters, then execute. They run
 * ExecWithStoreProcedure<T> for typed rows, ExecWithStoreProcedureDataTable for a DataTable, or
 * ExecuteWithStoreProcedure when no rows are returned. The rest query tables directly through
 * _dBContext.Repository<T>().Table() with LINQ. Because the procedure name and parameter list live
 * on that one context, calls on one instance from several threads at once would share them.
 */
using Newtonsoft.Json;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.ControlPanel;
using Palladium.Model;
using NorreLio.Obberen.Common.Settings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using IsolationLevel = System.Transactions.IsolationLevel;

namespace Palladium.BusinessService
{
    /// <summary>
    /// Each public method is one self-contained database round trip. The methods only share the
    /// context set up by the base class and the public fields below, which no method in this class
    /// reads or writes.
    /// </summary>
    public class POApproversService : BaseService
    {
        public POApproversService()
            : base(false)
        {

        }
        /// <summary>
        /// Backing store for Username; callers may set this field directly or through the property,
        /// since both are public.
        /// </summary>
        public string m_strUserName;
        /// <summary>
        /// Holds an int despite its prefix and backs IntDept.
        /// </summary>
        public int m_strIntDept;
        /// <summary>
        /// Backs LimitLimitIncl, a decimal limit value held on the instance for callers; nothing in
        /// this class uses it in a query.
        /// </summary>
        public decimal m_DeclimitValueIncl;
        /// <summary>
        /// Backs StrMonthlylimitValueIncl, which returns this decimal even though its name starts
        /// with Str.
        /// </summary>
        public decimal m_DecMonthlylimitValueIncl;
        /// <summary>
        /// Backs PreffererredNotificationMethod; the property name keeps its spelling, and renaming
        /// it changes the public surface callers bind to.
        /// </summary>
        public string m_PreferredNotification;
        /// <summary>
        /// Backs VendorName.
        /// </summary>
        public string m_StrVendorName;
        public bool m_blnUseVendorLimit;
        public bool m_blnUseDocLimit;
        /// <summary>
        /// Plain pass-through property; it adds no validation, so null is stored and returned as
        /// given.
        /// </summary>
        public string VendorName
        {
            get { return m_StrVendorName; }
            set { m_StrVendorName = value; }
        }        
        public decimal StrMonthlylimitValueIncl
        {
            get { return m_DecMonthlylimitValueIncl; }
            set { m_DecMonthlylimitValueIncl = value; }
        }
        public string PreffererredNotificationMethod
        {
            get { return m_PreferredNotification; }
            set { m_PreferredNotification = value; }
        }
        public decimal LimitLimitIncl
        {
            get { return m_DeclimitValueIncl; }
            set { m_DeclimitValueIncl = value; }
        }
        public int IntDept
        {
            get { return m_strIntDept; }
            set { m_strIntDept = value; }
        }
        public string Username
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// Runs GetPOApprovalsSettings without parameters and keeps only the first row. If the
        /// procedure returns no rows, FirstOrDefault gives null, so callers must check before
        /// reading settings.
        /// </summary>
        public POApprovalsSettingsEntity GetPOApprovalsSettings()
        {
            try
            {

                // Setting the name before CreateParameters matters because the command built by
                // GetExecuteSqlCommand is taken from the context's current state.
                _dBContext.ProcedureName = "GetPOApprovalsSettings";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<POApprovalsSettingsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Same pattern as the purchase settings read, but for internal requisition approvals. The
        /// result is the first row of GetIRApprovalsSettings, or null when there is none.
        /// </summary>
        public IRApprovalsSettingsEntity GetIRApprovalsSettings()
        {
            try
            {

                _dBContext.ProcedureName = "GetIRApprovalsSettings";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<IRApprovalsSettingsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }


        /// <summary>
        /// Returns true only when the first value returned for the document is exactly "Approved".
        /// The comparison is ordinal and case-sensitive. No rows gives null and therefore false,
        /// and so does "approved" or "Pending".
        /// </summary>
        public bool CheckIRRequisitionAlreadyApproved(string docId)
        {
            try
            {

                _dBContext.ProcedureName = "CheckIRRequisitionAlreadyApproved";
                _dBContext.CreateParameters();
                // The document id is sent under the parameter name Number; the name is passed
                // exactly as written.
                _dBContext.AddParameters("Number", docId);
                string approvalStatus = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                // The null test is redundant with the equality check, since null == "Approved" is
                // already false, but it makes the empty-result case explicit.
                if (approvalStatus != null && approvalStatus == "Approved")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Identical logic to the requisition check, with a different procedure: an exact
        /// "Approved" gives true, and anything else, including no row, gives false.
        /// </summary>
        public bool CheckCreditRequestAlreadyApproved(string crNumber)
        {
            try
            {
                _dBContext.ProcedureName = "CheckCreditRequestAlreadyApproved";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Number", crNumber);

                string approvalStatus = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();

                if (approvalStatus != null && approvalStatus == "Approved")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads bitCleared for the matching requisition document under a read-uncommitted
        /// transaction, so rows written by other transactions that have not yet committed can be
        /// seen.
        /// </summary>
        public bool CheckICRDeleted(string docNumber)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                   , new TransactionOptions
                                                                                   {
                                                                                       IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                   }))
                {
                    // Projecting to bool? means FirstOrDefault returns null both when no document
                    // matches and when the matching row's bitCleared is null; the code cannot tell
                    // these two cases apart.
                    bool? approvalStatus = _dBContext.Repository<tblInvIntReqDoc>().Table().Where(s => s.strInvIntReqDocID == docNumber).Select(s => s.bitCleared).FirstOrDefault();

                    // Complete is called before the result is inspected; the query has already
                    // run, so only the return value depends on the branch below.
                    transaction.Complete();


                    // A missing document or a null flag is reported as true. For example, an id
                    // that does not exist returns true, a row with bitCleared = false returns
                    // false, and a row with bitCleared = true returns true.
                    if (approvalStatus == null)
                    {
                        return true;
                    }
                    else
                    {
                        return approvalStatus.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Looks up one user's document limit for an approver type passed as a string. Because the
        /// element type is decimal, an empty result gives 0 rather than null. A caller cannot tell
        /// "no limit row" from a stored limit of 0.
        /// </summary>
        public decimal GetApproverDocLimit(string userName, string approverType)
        {
            try
            {
                _dBContext.ProcedureName = "GetApproverDocLimit";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("Username", userName);
                _dBContext.AddParameters("ApproverType", approverType);

                return _dBContext.ExecWithStoreProcedure<decimal>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns every row from PQValidateControlsData for a group name. The sequence is returned
        /// as produced by ExecWithStoreProcedure, so whether it is already materialised depends on
        /// that method.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> PQValidateControlsData(string SQLGroupName)
        {
            try
            {
                _dBContext.ProcedureName = "PQValidateControlsData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLGroupName", SQLGroupName);

                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Variant of the group-name check that also sends EditGroupId, so the procedure can take
        /// the group being edited into account when validating the name.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> PQValidateControlsDataID(string SQLGroupName, int EditGroupId)
        {
            try
            {
                _dBContext.ProcedureName = "PQValidateControlsDataID";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SQLGroupName", SQLGroupName);
                _dBContext.AddParameters("EditGroupId", EditGroupId);

                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the rows of DsGetAllPQApproversPQ with no filter parameters.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> DsGetAllPQApproversPQ()
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllPQApproversPQ";

                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns approver rows from GetApproversnameUsername, mapped onto the same grid entity
        /// type as the other approver lists.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> GetApproversnameUsername()
        {
            try
            {
                _dBContext.ProcedureName = "GetApproversnameUsername";

                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); 
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs the same procedure, DsGetAllPQApproversPQ, with the same empty parameter list as
        /// DsGetAllPQApproversPQ above. Both methods therefore return the same rows.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> DsGetAllPQApproversPQCR()
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllPQApproversPQ";

                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the group's control data rows for EditGroupId. A group id with no rows gives an
        /// empty sequence.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> LoadControlsData(int EditGroupId)
        {
            try
            {
                _dBContext.ProcedureName = "LoadControlsData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("EditGroupId", EditGroupId);

                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Creates an approval group from the limit range, notification order, inactive flag and
        /// approver type, and returns whatever rows the procedure selects back. There is no
        /// try/catch and no transaction here, so any failure goes straight to the caller, and Save
        /// is not called.
        /// </summary>
        public IEnumerable<InsertPQEntity> InsertPQOkclick(string SqlGroupName, decimal SqlDocLimitFrom, decimal SqlDocLimitTo, int SqlNotifiactionOrder, bool sqlInactive,int sqlApproverType )
        {
            _dBContext.ProcedureName = "InsertPQOkclick";

            _dBContext.CreateParameters();
            _dBContext.AddParameters("SqlGroupName", SqlGroupName);
            _dBContext.AddParameters("SqlDocLimitFrom", SqlDocLimitFrom);
            _dBContext.AddParameters("SqlDocLimitTo", SqlDocLimitTo);
            // The parameter name SqlNotifiactionOrder is sent exactly as spelled; changing the
            // spelling changes the name bound on the call.
            _dBContext.AddParameters("SqlNotifiactionOrder", SqlNotifiactionOrder);
            _dBContext.AddParameters("sqlInactive", sqlInactive);
            _dBContext.AddParameters("sqlApproverType", sqlApproverType);

            return _dBContext.ExecWithStoreProcedure<InsertPQEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
        }

        /// <summary>
        /// Adds a document-limit row for a user within a group. Execution and Save happen inside
        /// one TransactionScope. If either throws, Complete is skipped and disposing the scope
        /// rolls back any work enlisted in it.
        /// </summary>
        public string InsertApprovalsDocLimit(string SqlUserName, decimal SqlDocLimitIncl, string SqlNotification, int sqlApproverType,int SqlGroupId,int SqlPriorityLevel )
        {
            using (TransactionScope transaction = new TransactionScope())
            {
                _dBContext.ProcedureName = "InsertApprovalsDocLimit";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlUserName", SqlUserName);
                _dBContext.AddParameters("SqlDocLimitIncl", SqlDocLimitIncl);
                _dBContext.AddParameters("SqlNotification", SqlNotification);              
                _dBContext.AddParameters("sqlApproverType", sqlApproverType);
                _dBContext.AddParameters("SqlGroupId", SqlGroupId);
                _dBContext.AddParameters("SqlPriorityLevel", SqlPriorityLevel);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // Save runs after the procedure and before Complete, so anything it persists is
                // committed together with the procedure's changes.
                _dBContext.Save();
                transaction.Complete();

            }

            // The fixed "Done" carries no status; failure is only ever reported by an exception.
            return "Done";
        }

        /// <summary>
        /// Updates an existing group identified by SqlGroupId with new name, limits, order,
        /// inactive flag and approver type, inside a transaction that commits only if both the
        /// procedure and Save succeed.
        /// </summary>
        public string UpdatePQOkclick(string SqlGroupName, decimal SqlDocLimitFrom, decimal SqlDocLimitTo, int SqlNotifiactionOrder, bool sqlInactive, int SqlGroupId, int SqlApproverType)
        {
            using (TransactionScope transaction = new TransactionScope())
            {

                _dBContext.ProcedureName = "UpdatePQOkclick";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlGroupName", SqlGroupName);
                _dBContext.AddParameters("SqlDocLimitFrom", SqlDocLimitFrom);
                _dBContext.AddParameters("SqlDocLimitTo", SqlDocLimitTo);
                _dBContext.AddParameters("SqlNotifiactionOrder", SqlNotifiactionOrder);
                _dBContext.AddParameters("sqlInactive", sqlInactive);
                _dBContext.AddParameters("SqlGroupId", SqlGroupId);
                // This call names the approver type parameter SqlapproverType, while the insert
                // and delete calls use sqlApproverType.
                _dBContext.AddParameters("SqlapproverType", SqlApproverType);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                transaction.Complete();

            }

            return "Done";
        }

        /// <summary>
        /// Deletes a group identified by both approver type and group id; both values are sent, so
        /// a group id paired with the wrong type is passed as given.
        /// </summary>
        public string DeletePQOkclick(int sqlApproverType, int SqlGroupId)
        {
            using (TransactionScope transaction = new TransactionScope())
            {
                _dBContext.ProcedureName = "DeletePQOkclick";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("sqlApproverType", sqlApproverType);
                _dBContext.AddParameters("SqlGroupId", SqlGroupId);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                transaction.Complete();
            }

            return "Done";
        }

        /// <summary>
        /// Same parameters and transactional sequence as InsertApprovalsDocLimit, but through a
        /// different procedure and wrapped in a try/catch that passes any exception on to the
        /// caller.
        /// </summary>
        public string InsertAddNewApproverPQOkclick(string SqlUserName, decimal SqlDocLimitIncl, string SqlNotification, int sqlApproverType, int SqlGroupId, int SqlPriorityLevel)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertAddNewApproverPQOkclick";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SqlUserName", SqlUserName);
                    _dBContext.AddParameters("SqlDocLimitIncl", SqlDocLimitIncl);
                    _dBContext.AddParameters("SqlNotification", SqlNotification);

                    _dBContext.AddParameters("sqlApproverType", sqlApproverType);
                    _dBContext.AddParameters("SqlGroupId", SqlGroupId);
                    _dBContext.AddParameters("SqlPriorityLevel", SqlPriorityLevel);


                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the grid rows for one group. This is a separate procedure from LoadControlsData,
        /// which takes the same EditGroupId.
        /// </summary>
        public IEnumerable<POApprovalGridEntity> LoadControlsGridData(int EditGroupId)
        {
            try
            {
                _dBContext.ProcedureName = "LoadControlsGridData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("EditGroupId", EditGroupId);

                return _dBContext.ExecWithStoreProcedure<POApprovalGridEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns decPODefaultDocLimit from the first tblCoOpt row the source yields, with no
        /// ordering applied. With no rows the decimal default of 0 is returned.
        /// </summary>
        public decimal GetDefaultDocLimit()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                  , new TransactionOptions
                                                                                  {
                                                                                      IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                  }))
                {
                    transaction.Complete();
                }
                // This query runs after the using block above has ended, so it executes outside
                // that read-uncommitted scope.
                return _dBContext.Repository<tblCoOpt>().Table().Select(a => a.decPODefaultDocLimit).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first notification method string for a user and numeric approver type. It
        /// returns null when no row matches, so callers need a fallback.
        /// </summary>
        public string GetApproverNotificationMethod(string userName, int approverType)
        {
            try
            {
                _dBContext.ProcedureName = "GetApproverNotificationMethod";
                _dBContext.CreateParameters();

                _dBContext.AddParameters("Username", userName);
                _dBContext.AddParameters("ApproverType", approverType);

                return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Members have no explicit values, so they are 0, 1 and 2 in declaration order. Inserting
        /// or reordering members changes those numbers anywhere they are stored or passed as ints,
        /// for example as notificationType.
        /// </summary>
        public enum ApproverNotificationType
        {
            None
            , Request_Message
            , Response_Message
        }

        /// <summary>
        /// Implicitly numbered Pending = 0, Approved = 1, Rejected = 2. The same reordering caution
        /// applies if these are passed as the int status values used by the status update methods.
        /// </summary>
        public enum PQUserApprovalStatus
        {
            Pending
            , Approved
            , Rejected
        }

        /// <summary>
        /// Returns the rows that NotifyApproversSimultaneously produces for a document number,
        /// typed as budget info entities.
        /// </summary>
        public IEnumerable<InvPurchaseTargetBudgetInfoEntity> NotifyApproversSimultaneously(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "NotifyApproversSimultaneously";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);


                return _dBContext.ExecWithStoreProcedure<InvPurchaseTargetBudgetInfoEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()); ;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fetches the message template row for an approver type and notification type. Both are
        /// plain ints, so a caller passing ApproverNotificationType must cast, for example
        /// Request_Message becomes 1. It returns null when nothing matches.
        /// </summary>
        public NotificationMessagesEntity GetNotificationMessagesDT(int approverType, int notificationType)
        {
            try
            {
                _dBContext.ProcedureName = "GetNotificationMessagesDT";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ApproverType", approverType);
                _dBContext.AddParameters("NotificationType", notificationType);

                return _dBContext.ExecWithStoreProcedure<NotificationMessagesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records an approver against a requisition document with a numeric status. Unlike the
        /// group writes, this runs without a TransactionScope and without Save, so it relies
        /// entirely on what the procedure itself commits.
        /// </summary>
        public string InsertIRApproverAssignment(string docid, string approverUsername, int postatus)
        {
            try
            {
                _dBContext.ProcedureName = "InsertIRApproverAssignment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocId", docid);
                _dBContext.AddParameters("ApproverUsername", approverUsername);
                _dBContext.AddParameters("POstatus", postatus);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                // The fixed "success" is returned whenever the call does not throw.
                return "success";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns strCellNumber for the first user whose strUserName equals the argument, or null
        /// when no user matches.
        /// </summary>
        public string GetApproverCellNumber(string userName)
        {
            try
            {

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                   , new TransactionOptions
                                                                                   {
                                                                                       IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                   }))
                {
                    transaction.Complete();
                }
                // The name comparison is evaluated by whatever provider backs Table(), so case
                // sensitivity follows that source rather than C# string rules.
                return _dBContext.Repository<tblUser>().Table().Where(s => s.strUserName == userName).Select(a => a.strCellNumber).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns approver groups for one approver type as a DataTable. The type is sent under the
        /// parameter name Number, not ApproverType.
        /// </summary>
        public DataTable DsGetAllApproversGroups(int approverType)
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllApproversGroups";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Number", approverType);

                // The DataTable overload takes the procedure name and the parameter collection
                // itself, not a built command and an array as the typed calls do.
                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the internal requisition approvers for grid binding, with no parameters.
        /// </summary>
        public DataTable DsGetAllIRApproversforGridBind()
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllIRApproversforGridBind";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the user names offered for internal requisition approval, with no parameters.
        /// </summary>
        public DataTable DSGetUserNamesForIR()
        {
            try
            {
                _dBContext.ProcedureName = "DSGetUserNamesForIR";
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Selects sales approver groups by the size of the document total.
        /// </summary>
        public DataTable DsGetAllApproversGroupsSales( decimal documenTotal)
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllApproversGroupsSales";

                _dBContext.CreateParameters();
                // Math.Abs makes credits and invoices of the same size select the same groups; for
                // example, -250.75 and 250.75 are both sent as 250.75.
                _dBContext.AddParameters("DocumenTotal", Math.Abs(documenTotal));


                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns strEmail for the first user whose strUserName matches, or null when no user
        /// matches. The lookup runs after the read-uncommitted scope has been disposed.
        /// </summary>
        public string GetApproverEmailAddress(string userName)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                   , new TransactionOptions
                                                                                   {
                                                                                       IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                   }))
                {
                    transaction.Complete();
                }
                return _dBContext.Repository<tblUser>().Table().Where(s => s.strUserName == userName).Select(a => a.strEmail).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first limit calculation row for an employee number, or null when the
        /// procedure returns nothing.
        /// </summary>
        public VendorCalculationEntity GetIRLimitCalculations(string empNumber)
        {
            try
            {

                _dBContext.ProcedureName = "GetIRLimitCalculations";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("EmpNumber", empNumber);



                return _dBContext.ExecWithStoreProcedure<VendorCalculationEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the user's limits as a DataTable without any vendor filter; pairs with
        /// GetCurrentUserLimits, which adds one.
        /// </summary>
        public DataTable GetCurrentUserLimitsNoVendor(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrentUserLimitsNoVendor";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", username);


                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same lookup as the no-vendor variant, with the vendor sent alongside the user name.
        /// </summary>
        public DataTable GetCurrentUserLimits(string username,string vendor)
        {
            try
            {
                _dBContext.ProcedureName = "GetCurrentUserLimits";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", username);
                _dBContext.AddParameters("vendor",vendor);


                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds purchase approvers for a document total. Unlike the sales lookup, the total is
        /// sent as given, so -250.75 stays negative here.
        /// </summary>
        public DataTable GetApprovalPurchases (decimal documenTotal)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalPurchases";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumenTotal", documenTotal);
                

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Finds journal entry approvers. The approver type sent is always
        /// mEntEnums.PL_ApproverType.GLAppprover, whatever the caller intends, and isGL and
        /// debitvalue are sent alongside the total.
        /// </summary>
        public DataTable GetApprovalJE(decimal documenTotal, bool isGL, decimal debitvalue)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalJE";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumenTotal", documenTotal);
                _dBContext.AddParameters("ApproverType", mEntEnums.PL_ApproverType.GLAppprover);
                _dBContext.AddParameters("IsGL", isGL);
                _dBContext.AddParameters("DebitValue", debitvalue);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns sales group data for the given approver type as a DataTable.
        /// </summary>
        public DataTable GetPQApprovalsSalesGroupData(int appType)
        {
            try
            {
                _dBContext.ProcedureName = "GetPQApprovalsSalesGroupData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("AppType", appType);

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Despite its name, documenTotal is a string and is sent as the RequisiotionNO parameter,
        /// so callers pass the requisition number here.
        /// </summary>
        public DataTable GetApprovalTrackingPurchases(string documenTotal)
        {
            try
            {
                _dBContext.ProcedureName = "GetApprovalTrackingPurchases";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("RequisiotionNO", documenTotal);
              

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns reason codes with their descriptions as a DataTable, built entirely by the
        /// procedure; the stray second semicolon on the name assignment is an empty statement.
        /// </summary>
        public DataTable GetDeclineResaonCodesWithDescription()
        {
            try
            {
                _dBContext.ProcedureName = "GetDeclineResaonCodesWithDescription"; ;
                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the users that DsGetAllCRGLApprovers selects, mapped to UserEntity.
        /// </summary>
        public IEnumerable<UserEntity> DsGetAllCRGLApprovers()
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllCRGLApprovers";

                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the users that DsGetAllPQApprovers selects, mapped to UserEntity; this is a
        /// different procedure and entity type from DsGetAllPQApproversPQ.
        /// </summary>
        public IEnumerable<UserEntity> DsGetAllPQApprovers()
        {
            try
            {
                _dBContext.ProcedureName = "DsGetAllPQApprovers";

                _dBContext.CreateParameters();

                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads active authorization reason codes under read uncommitted and returns them as a
        /// list, so the rows are fetched before the scope completes.
        /// </summary>
        public IEnumerable<string> GetDeclineResaonCodes()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                                  , new TransactionOptions
                                                                                                  {
                                                                                                      IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                                  }))
                {
                    // Distinct collapses repeated codes; for example, two active rows both coded
                    // DUP give one DUP entry. No ordering is applied, unlike
                    // GetPurchaseRequisitionReasonCodes1.
                    var List = _dBContext.Repository<tblAuthorizeReason>().Table().Where(a => a.bitInactive == false).Select(a => a.strAuthReasonCode).Distinct().ToList();

                    transaction.Complete();
                    return List;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets one user's approval status for a document and group by running
        /// UpdateApproverStatusFromWPF. The procedure and Save share one TransactionScope.
        /// </summary>
        public string UpdateApproverStatus(string strDocNumber, int intGroupId, int intStatus, string UserName)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateApproverStatusFromWPF";


                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", strDocNumber);
                    _dBContext.AddParameters("GroupId", intGroupId);
                    _dBContext.AddParameters("Status", intStatus);
                    _dBContext.AddParameters("UserName", UserName);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sales counterpart of UpdateApproverStatus with the same four parameters and the same
        /// commit sequence, running UpdateApproverStatusFromWPFSales.
        /// </summary>
        public string UpdateApproverStatusFromWPFSales(string strDocNumber, int intGroupId, int intStatus, string UserName)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateApproverStatusFromWPFSales";


                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocNumber", strDocNumber);
                    _dBContext.AddParameters("GroupId", intGroupId);
                    _dBContext.AddParameters("Status", intStatus);
                    _dBContext.AddParameters("UserName", UserName);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes a decline record for a document, with the total, creator, approver, creation date
        /// and reason text, then saves and commits as one transaction.
        /// </summary>
        public string DeclineTrackingDatarecord(string strDocNumber, decimal nudTotal, string CreatorUser, string UserName, DateTime dtpDocDate, string strReasonCode)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {


                    _dBContext.ProcedureName = "DeclineTrackingDatarecord";


                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQDocID", strDocNumber);
                    _dBContext.AddParameters("SQdecDocTotalIncl", nudTotal);
                    _dBContext.AddParameters("SQstrDocCreatorUsername", CreatorUser);
                    _dBContext.AddParameters("SQstrApproverUsername", UserName);
                    _dBContext.AddParameters("SQdteDocCreationDate", dtpDocDate);
                    // The approval date comes from DateTime.Now on the machine running this code,
                    // in local time, not from the caller or the database.
                    _dBContext.AddParameters("SQdteDateofApproval", DateTime.Now);
                    _dBContext.AddParameters("SQstrDeclineReasonCodeText", strReasonCode);
                    // The show-status flag is always sent as true; callers have no way to pass
                    // false.
                    _dBContext.AddParameters("SQblnShowStatus", true);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sales version of the decline record. It takes the same parameters with the SQ-prefixed
        /// names but runs a different procedure.
        /// </summary>
        public string DeclineTrackingDatarecordSales(string strDocNumber, decimal nudTotal, string CreatorUser, string UserName, DateTime dtpDocDate, string strReasonCode)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {


                    _dBContext.ProcedureName = "DeclineTrackingDatarecordSales";


                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("SQDocID", strDocNumber);
                    _dBContext.AddParameters("SQdecDocTotalIncl", nudTotal);
                    _dBContext.AddParameters("SQstrDocCreatorUsername", CreatorUser);
                    _dBContext.AddParameters("SQstrApproverUsername", UserName);
                    _dBContext.AddParameters("SQdteDocCreationDate", dtpDocDate);
                    _dBContext.AddParameters("SQdteDateofApproval", DateTime.Now);
                    _dBContext.AddParameters("SQstrDeclineReasonCodeText", strReasonCode);
                    _dBContext.AddParameters("SQblnShowStatus", true);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();

                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inventory version of the decline record. Its parameter names have no SQ prefix, and it
        /// adds NewIRDocID.
        /// </summary>
        public string DeclineTrackingDatarecordInventory(string strDocNumber, decimal nudTotal, string CreatorUser, string UserName, DateTime dtpDocDate, string strReasonCode)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeclineTrackingDatarecordInventory";

                    _dBContext.CreateParameters();
                
                        _dBContext.AddParameters("DocID", strDocNumber);
                        // NewIRDocID is always the literal "None", so a decline recorded here
                        // never carries a replacement requisition id.
                        _dBContext.AddParameters("NewIRDocID", "None");
               
                        _dBContext.AddParameters("decDocTotalIncl", nudTotal);
                        _dBContext.AddParameters("strDocCreatorUsername", CreatorUser);
                        _dBContext.AddParameters("strApproverUsername", UserName);
                        _dBContext.AddParameters("dteDocCreationDate", dtpDocDate);
                        _dBContext.AddParameters("dteDateofApproval", DateTime.Now);
                        _dBContext.AddParameters("strDeclineReasonCodeText", strReasonCode);
                        _dBContext.AddParameters("blnShowStatus", true);
                     

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Journal entry version of the decline record. It also sends the originating document
        /// number as ReqQuoteDocID, and its parameter names have no prefix.
        /// </summary>
        public string DeclineTrackingDatarecordJE(string strDocNumber, string OriginaldocNumber, decimal nudTotal, string CreatorUser, string UserName, DateTime dtpDocDate, string strReasonCode)
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope())
                {


                    _dBContext.ProcedureName = "DeclineTrackingDatarecordJE";

                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("DocID", strDocNumber);
                    _dBContext.AddParameters("ReqQuoteDocID", OriginaldocNumber);
                    _dBContext.AddParameters("DocTotalIncl", nudTotal);
                    _dBContext.AddParameters("DocCreatorUsername", CreatorUser);
                    _dBContext.AddParameters("ApproverUsername", UserName);
                    _dBContext.AddParameters("DocCreationDate", dtpDocDate);
                    _dBContext.AddParameters("DateofApproval", DateTime.Now);
                    _dBContext.AddParameters("DeclineReasonCodeText", strReasonCode);
                    _dBContext.AddParameters("ShowStatus", true);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                    _dBContext.Save();
                    transaction.Complete();
                }

                return "Done";
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when tblApprovalsDocLimit holds a row for the user with intApproverType 0
        /// and a non-empty user name.
        /// </summary>
        public bool GetUserApprover(string userName)
        {
            try
            {

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                  , new TransactionOptions
                                                                                  {
                                                                                      IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                  }))
                {
                    string username = _dBContext.Repository<tblApprovalsDocLimit>().Table().Where(s => s.strUserName == userName && s.intApproverType == 0).Select(a => a.strUserName).FirstOrDefault();
                    transaction.Complete();
                    // IsNullOrEmpty covers both no matching row (null) and a stored empty name.
                    // Passing an empty userName therefore returns false even if such a row exists.
                    if (string.IsNullOrEmpty(username))
                    {
                        return false;
                    }
                    else
                        return true;

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Changes the approver assigned to a document. It runs without a TransactionScope or Save
        /// and reports "success" unless the call throws.
        /// </summary>
        public string UpdateApproverAssignment(string docid, string approverUsername)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateApproverAssignment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Docid", docid);
                _dBContext.AddParameters("ApproverUsername", approverUsername);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "success";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true only when an approvals row exists for the order document and its selected
        /// approver name is non-empty.
        /// </summary>
        public bool GetPOAppDocExists(string docid)
        {
            try
            {

                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                   , new TransactionOptions
                                                                                   {
                                                                                       IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                   }))
                {
                    string doc = _dBContext.Repository<tblOrdersDocP_POApprovals>().Table().Where(s => s.strOrdPDocID == docid).Select(a => a.strSelectedApproverUserName).FirstOrDefault();
                    transaction.Complete();

                    // A row whose strSelectedApproverUserName is null or empty is treated the same
                    // as no row. For example, a document inserted with no approver chosen yet
                    // returns false.
                    if (string.IsNullOrEmpty(doc))
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts an approver assignment with a numeric status for a purchase document. The
        /// parameter layout matches InsertIRApproverAssignment, but this runs a different
        /// procedure.
        /// </summary>
        public string InsertApproverAssignment(string docid, string approverUsername, int postatus)
        {
            try
            {
                _dBContext.ProcedureName = "InsertApproverAssignment";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocId", docid);
                _dBContext.AddParameters("ApproverUsername", approverUsername);
                _dBContext.AddParameters("POstatus", postatus);

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return "success";

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the group's notification order, or 0 when the procedure returns no rows; 0
        /// cannot be told apart from a stored order of 0.
        /// </summary>
        public int GetNotificationOrderByGroup(int groupId)
        {
            try
            {
                _dBContext.ProcedureName = "GetNotificationOrderByGroup";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("GroupId", groupId);

                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Despite its name, this returns typed PQApprovalsGroupEntity rows from
        /// GetPQApprovalsGroupData for one document, not a DataSet.
        /// </summary>
        public IEnumerable<PQApprovalsGroupEntity> GetDBRecordsasDataset(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetPQApprovalsGroupData";

                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                return _dBContext.ExecWithStoreProcedure<PQApprovalsGroupEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counts rows in tblApprovalsDocLimit with intApproverType 0. A user with several such
        /// rows, for example in different groups, is counted once per row.
        /// </summary>
        public int GetApproverCount()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                   , new TransactionOptions
                                                                                   {
                                                                                       IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                   }))
                {
                    transaction.Complete();
                }
                // The count query runs after the using block has ended, outside the
                // read-uncommitted scope.
                return _dBContext.Repository<tblApprovalsDocLimit>().Table().Where(s => s.intApproverType == 0).Count();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns active requisition reason codes ordered by code. The query is deferred, so rows
        /// are read only when the caller enumerates the result, after this method and its scope
        /// have finished.
        /// </summary>
        public IEnumerable<string> GetPurchaseRequisitionReasonCodes()
        {
            try
            {
                using (TransactionScope transaction = new TransactionScope(TransactionScopeOption.Required
                                                                                   , new TransactionOptions
                                                                                   {
                                                                                       IsolationLevel = IsolationLevel.ReadUncommitted
                                                                                   }))
                {
                    transaction.Complete();
                }

                // No Distinct is applied, so duplicate codes in the table appear more than once in
                // the result.
                return _dBContext.Repository<tblRequisitionReason>().Table().Where(s => s.bitInactive == false).OrderBy(s => s.strIRReasonCode).Select(s => s.strIRReasonCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads credit note reason codes, not requisition codes. The rows are ordered by
        /// strCNReasonDesc while only strCNReasonCode is returned, so the codes come back in the
        /// order of their descriptions.
        /// </summary>
        public IEnumerable<string> GetPurchaseRequisitionReasonCodes2()
        {
            try
            {
                return _dBContext.Repository<tblCreditNoteReason>().Table().Where(s => s.bitInactive == false).OrderBy(s => s.strCNReasonDesc).Select(s => s.strCNReasonCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the same active authorization codes as GetDeclineResaonCodes, but ordered by
        /// code, without Distinct, and deferred until the caller enumerates.
        /// </summary>
        public IEnumerable<string> GetPurchaseRequisitionReasonCodes1()
        {
            try
            {
                return _dBContext.Repository<tblAuthorizeReason>().Table().Where(s => s.bitInactive == false).OrderBy(s => s.strAuthReasonCode).Select(s => s.strAuthReasonCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
