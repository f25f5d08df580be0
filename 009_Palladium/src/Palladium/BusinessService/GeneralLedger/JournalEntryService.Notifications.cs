/*
 * Records journal-entry approval decisions and raises the notification for the next approver,
 * using stored procedures on the shared _dBContext. Each method follows the same sequence: set
 * ProcedureName, call CreateParameters, add the named parameters, then run the command built by
 * GetExecuteSqlCommand. Because of this, calls on one context must not interleave.
 * JournalEntryApproveNotificationRaise ties the private lookups together: it finds the next
 * approver and the entry's creator before it stores the rewritten notification payload. The other
 * public methods either read a single row for a document or update one approver's status.
 */
using System;
using System.Linq;
using System.Data.Common;
using Palladium.Model.DBContext;
using Palladium.Entities.Inventory;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Newtonsoft.Json;
using Palladium.Entities.GeneralLedger;
using System.Data.SqlClient;
using Palladium.Common;

namespace Palladium.BusinessService.GeneralLedger
{
    public partial class JournalEntryService : BaseService
    {
        /// <summary>
        /// Sends the document number, approver group, user name and new status to
        /// UpdateApproverStatusJE. The fixed "Done" comes back only when execution does not throw,
        /// so callers learn of a failure through the exception, not through the returned string.
        /// </summary>
        public string UpdateApproverStatusJournalEntry(JEApprovalsUserTracking jeApprovalsUserTracking)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateApproverStatusJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("SqlDocNumber", jeApprovalsUserTracking.OrdDocID);
                _dBContext.AddParameters("SqlGroupId", jeApprovalsUserTracking.GroupId);
                _dBContext.AddParameters("SqlUserName", jeApprovalsUserTracking.UserName);
                _dBContext.AddParameters("SqlStatus", jeApprovalsUserTracking.ApprovalStatus);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                _dBContext.Parameters.ToArray());
                return "Done";
            }
            catch (Exception DALexception)
            {
                throw DALexception;
            }
        }

        /// <summary>
        /// Rewrites the notification payload with the next approver and the entry's creator, then
        /// stores it only when an approver name is known.
        /// </summary>
        public string JournalEntryApproveNotificationRaise(AuthorizeApproveRejectEntity auth)
        {
            // NotificationJsonData must hold a JSON object, because fields on the result are
            // assigned below. A null string makes JsonConvert throw before any database call is
            // made.
            var notificationData = JsonConvert.DeserializeObject<NotificationData>(auth.NotificationJsonData);
            string notificationJsonData;
            // Adjusting entries, and calls without JENotificationData, skip the lookup and keep
            // whatever ApproverName the caller supplied.
            if (!auth.IsAdjusting && auth.JENotificationData != null)
            {
                // The next approver sits one priority level above the current user. For example, a
                // current priority of "2" looks up level 3 in the same group.
                var nextPriorty = Convert.ToInt32(auth.JENotificationData.CurrentUserPriority) + 1;
                // If no approver exists at that level, the lookup returns null, which later stops
                // the insert.
                auth.ApproverName = GetNextApproverName(Convert.ToString(auth.JENotificationData.GroupId), nextPriorty, false);
                notificationData.POApproverName = auth.ApproverName;
            }
            // The creator is found from the document ID carried inside the payload, not from a
            // field on auth.
            auth.SenderName = GetJERequestCreateUserName(notificationData.PODocumentID);
            notificationData.POCreatedBy = auth.SenderName;

            // Serializing again after both assignments means the stored JSON carries the updated
            // approver and creator names.
            notificationJsonData = JsonConvert.SerializeObject(notificationData);
            auth.NotificationJsonData = notificationJsonData;

            try
            {
                // When the approver is empty or null, nothing is written, yet "Done" is still
                // returned.
                if (!string.IsNullOrEmpty(auth.ApproverName))
                {
                    _dBContext.ProcedureName = "AddUpdateNotificationData";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("NotificationID", auth.NotificationID);
                    _dBContext.AddParameters("SenderName", auth.SenderName);
                    _dBContext.AddParameters("ApproverName", auth.ApproverName);
                    _dBContext.AddParameters("NotificationType", auth.NotificationType);
                    _dBContext.AddParameters("NotificationData", auth.NotificationJsonData);
                    _dBContext.AddParameters("ApprovalStatus", auth.ApprovalStatus);
                    _dBContext.AddParameters("CreatedDateTime", auth.CreatedDateTime);
                    _dBContext.AddParameters("UpdatedDateTime", auth.UpdatedDateTime);
                    _dBContext.AddParameters("IsAdjusting", auth.IsAdjusting);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(),
                        _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }

                return "Done";
            }
            catch (Exception DALexception)
            {
                throw DALexception;
            }
        }

        /// <summary>
        /// Returns the first row for the document, or null when the procedure returns none.
        /// </summary>
        public JournalEntryEntity GetGLEntryDocData(string documentId)
        {
            try
            {
                _dBContext.ProcedureName = "GetGLEntryDocData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocumentId", documentId);

                var result = _dBContext.ExecWithStoreProcedure<JournalEntryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                _dBContext.Save();
                // This is the only method here that clears the parameters after executing.
                _dBContext.ClearParameters();

                return result;
            }
            catch (Exception DALexception)
            {
                throw DALexception;
            }
        }


        /// <summary>
        /// Returns 0 when the procedure gives no row, because FirstOrDefault on int yields the
        /// default value.
        /// </summary>
        int GetJournalEntryNotificationType(string groupId)
        {
            _dBContext.ProcedureName = "GetPurchaseRequisitionNotificationType";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intGroupID", groupId);
            var result = _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Looks up the preferred notification mode for a group and journal-entry document. Returns
        /// null when no row comes back.
        /// </summary>
        string GetPreferredNotificationModeJE(string groupId, string strJEDocID)
        {
            _dBContext.ProcedureName = "GetPreferredNotificationModeJE";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intGroupID", groupId);
            _dBContext.AddParameters("strJEDocID", strJEDocID);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Returns the user name that created the journal entry identified by strJEDocID, or null
        /// when the procedure finds no row. JournalEntryApproveNotificationRaise writes this value
        /// into both SenderName and the payload.
        /// </summary>
        string GetJERequestCreateUserName(string strJEDocID)
        {
            _dBContext.ProcedureName = "GetJECreateUserName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strJEDocID", strJEDocID);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Fetches message text by passing the approver type and the isEmail flag to the procedure.
        /// Returns null when nothing matches.
        /// </summary>
        string GetNotificationMessages(int intApproverType, bool isEmail)
        {
            _dBContext.ProcedureName = "Getnotificationmessages";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverType", intApproverType);
            _dBContext.AddParameters("IsEmail", isEmail);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Returns the first value the procedure gives for the group and priority level, with
        /// isEmail forwarded as a parameter. Returns null when there is no row.
        /// </summary>
        string GetApproverCellOrEmail(string intApproverGroupId, int nextPriorityLevel, bool isEmail)
        {
            _dBContext.ProcedureName = "GetApproverCellOrEmail";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverGroupId", intApproverGroupId);
            _dBContext.AddParameters("nextPriorityLevel", nextPriorityLevel);
            _dBContext.AddParameters("IsEmail", isEmail);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Hands the cell number and message to a stored procedure. This method does not return or
        /// act on the procedure's result.
        /// </summary>
        void SendSMSNotificationForJEApproval(string strCellNumber, string strMessage)
        {
            _dBContext.ProcedureName = "SendSMSNotificationForPOApproval";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("strCellNumber", strCellNumber);
            _dBContext.AddParameters("strMessage", strMessage);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
        }

        /// <summary>
        /// Returns the first approver name at the given priority in the group, or null when there
        /// is none. JournalEntryApproveNotificationRaise treats that null as meaning there is no
        /// next approver.
        /// </summary>
        string GetNextApproverName(string intApproverGroupId, int nextPriorityLevel, bool isEmail)
        {
            _dBContext.ProcedureName = "GetNextApproverName";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("intApproverGroupId", intApproverGroupId);
            _dBContext.AddParameters("nextPriorityLevel", nextPriorityLevel);
            var result = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();
            _dBContext.Save();
            return result;
        }

        /// <summary>
        /// Returns the first notification row for the document number, or null when the procedure
        /// returns no rows.
        /// </summary>
        public NotificationDTEntity GetDataForNotificationForJE(string docNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetDataForNotificationForJE";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("DocNumber", docNumber);

                var result = _dBContext.ExecWithStoreProcedure<NotificationDTEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList().FirstOrDefault();

                _dBContext.Save();
                return result;
            }
            catch (Exception DALexception)
            {
                throw DALexception;
            }
        }
    }
}
