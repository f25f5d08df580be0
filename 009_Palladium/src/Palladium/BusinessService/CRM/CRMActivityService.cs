/*
 * Reads and writes CRM activities, their actions, user-defined fields, attached documents,
 * notifications and tracking rows by calling named stored procedures through the inherited
 * _dBContext. Every call follows the same sequence on that shared context: set ProcedureName, call
 * CreateParameters, add named parameters, execute, then usually Save. Because the procedure name
 * and parameter list live on the context, the steps of one call must not interleave with
 * another's. Write methods wrap their work in a TransactionScope and call Complete only after
 * every step. Helper methods they call either open nested scopes or run in the caller's. Files
 * named in a FileList are read from disk as bytes and stored through the document procedures,
 * replacing the previous set.
 */
using Microsoft.SqlServer.Types;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.IO;
using System.Linq;
using System.Transactions;


namespace Palladium.BusinessService.CRM
{
    /// <summary>
    /// Service over the CRM activity procedures, derived from BaseService, which supplies
    /// _dBContext and MobileDatabaseVersion. One instance holds one context, so ProcedureName and
    /// Parameters stay set from one call until the next call overwrites them. Overlapping calls on
    /// the same instance would share that state.
    /// </summary>
    public class CRMActivityService : BaseService
    {
        public CRMActivityService() : base(false)
        {
        }

        /// <summary>
        /// Function to Get User List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetUserListCRMActivity()
        {
            try
            {
                // Reads tblUser through the repository and keeps only rows whose blnIsLockedOut is
                // false, projecting just strUserName. ToList runs the query here, so the list is
                // fully filled before the method returns. Locked-out users are left out, and
                // duplicate names appear as often as they are stored.
                return (from a in _dBContext.Repository<tblUser>().Table().Where(x => x.blnIsLockedOut == false) select a.strUserName).ToList();
            }
            catch (Exception e)
            {
                // Rethrows the caught exception without wrapping or logging it. Callers therefore
                // see the repository or database error itself, which is the pattern used by every
                // catch in this class.
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity customer contact list
        /// </summary>
        /// <returns></returns>
        public IEnumerable<string> GetActivityCustomerContactList(string customerName)
        {
            try
            {
                // Runs GetActivityCustomerContactList with customerName sent as strCustName. The
                // result is typed as a sequence of strings rather than entities, so each row is
                // read as a single text value.
                _dBContext.ProcedureName = "GetActivityCustomerContactList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("strCustName", customerName);
                var _list = _dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                // Save follows the read as it does after most procedure calls in this class. The
                // list returned is the one produced by the execute call just above.
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity Vendor contact list
        /// </summary>
        /// <returns></returns>
        public IEnumerable<VendorContactsEntity> GetActivityVendorContactList(string vendorName)
        {
            try
            {
                // Vendor contacts come from GetVendorContacts. Whatever the caller passes as
                // vendorName is sent as the VendorNumber parameter and mapped into
                // VendorContactsEntity rows.
                _dBContext.ProcedureName = "GetVendorContacts";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorName);
                var _list = _dBContext.ExecWithStoreProcedure<VendorContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Next Activity ID
        /// </summary>
        /// <returns></returns>
        public string GetNextCRMActivityID()
        {
            try
            {
                // Runs GetNextCRMActivityID with no parameters of its own. CreateParameters still
                // runs first, as it does before every procedure call here. The result is read as a
                // DataTable rather than mapped to an entity.
                _dBContext.ProcedureName = "GetNextCRMActivityID";
                _dBContext.CreateParameters();
                var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                _dBContext.Save();
                // Rows[0][0] assumes the procedure returns at least one row; an empty result
                // throws IndexOutOfRangeException. A DBNull cell becomes an empty string through
                // ToString.
                return _dt.Rows[0][0].ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Insert CRM Activity Data
        /// </summary>
        /// <returns></returns>
        public string InsertCRMActivityData(CRMActivityEntity entity)
        {
            // Inserts the activity, then its user fields, documents, actions with their documents,
            // and owner and group notifications, all inside one TransactionScope. Insert tracking
            // is written in the same scope before it is completed.
            try
            {
                // If any step below throws, Complete is never reached, and disposing the scope
                // rolls back the ambient transaction. A failed file read or procedure call
                // therefore undoes the activity row along with every other write enlisted in it.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertCRMActivities";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityName", entity.ActivityName);
                    // Optional text fields are trimmed, and a null, empty or whitespace-only value
                    // is sent as an empty string, never as null. For example "  North  " is sent
                    // as "North" and "   " as "". The same rule applies to each trimmed parameter
                    // below.
                    _dBContext.AddParameters("ActivityDescription", (!string.IsNullOrWhiteSpace(entity.ActivityDescription) ? entity.ActivityDescription.Trim() : ""));
                    _dBContext.AddParameters("ActivityGroupName", entity.ActivityGroupName);
                    _dBContext.AddParameters("ActivityStatus", entity.ActivityStatus);
                    _dBContext.AddParameters("ActivityPriority", entity.ActivityPriority);
                    _dBContext.AddParameters("ActivityCreatedDate", entity.ActivityCreatedDate);
                    _dBContext.AddParameters("ActivityDueDate", entity.ActivityDueDate);
                    _dBContext.AddParameters("IsNotifyOwnerofActions", entity.IsNotifyOwnerofActions);
                    _dBContext.AddParameters("IsNotifyGroupofActivity", entity.IsNotifyGroupofActivity);
                    _dBContext.AddParameters("CustomerNumber", (!string.IsNullOrWhiteSpace(entity.CustomerNumber) ? entity.CustomerNumber.Trim() : ""));
                    _dBContext.AddParameters("VendorNumber", (!string.IsNullOrWhiteSpace(entity.VendorNumber) ? entity.VendorNumber.Trim() : ""));
                    _dBContext.AddParameters("InventoryItemNumber", (!string.IsNullOrWhiteSpace(entity.InventoryItemNumber) ? entity.InventoryItemNumber.Trim() : ""));
                    _dBContext.AddParameters("ProjectNumber", (!string.IsNullOrWhiteSpace(entity.ProjectNumber) ? entity.ProjectNumber.Trim() : ""));
                    // Contact numbers, TransactionType, status, priority, dates and flags are
                    // passed as they are. Unlike the trimmed text fields around them, they get no
                    // trimming and no null replacement.
                    _dBContext.AddParameters("CustomerContactNo", entity.CustomerContactNo);
                    _dBContext.AddParameters("VendorContactNo", entity.VendorContactNo);
                    _dBContext.AddParameters("TransactionType", entity.TransactionType);
                    _dBContext.AddParameters("TransactionNumber", (!string.IsNullOrWhiteSpace(entity.TransactionNumber) ? entity.TransactionNumber.Trim() : ""));
                    _dBContext.AddParameters("CreatedUser", entity.CreatedUser);
                    _dBContext.AddParameters("CreatedDate", entity.CreatedDate);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("IsSalesGroup", entity.IsSalesGroup);
                    _dBContext.AddParameters("SalesPipelineText", (!string.IsNullOrWhiteSpace(entity.SalesPipelineText) ? entity.SalesPipelineText.Trim() : ""));
                    _dBContext.AddParameters("SalesPipelinePercentage", entity.SalesPipelinePercentage);
                    _dBContext.AddParameters("ActivityCreatedUser", entity.ActivityCreatedUser);
                    _dBContext.AddParameters("ValueText", entity.ValueText);
                    _dBContext.AddParameters("CustomerProspect", entity.CustomerProspect);
                    _dBContext.AddParameters("ProsCompanyName", (!string.IsNullOrWhiteSpace(entity.ProsCompanyName) ? entity.ProsCompanyName.Trim() : ""));
                    _dBContext.AddParameters("ProsContactNo", (!string.IsNullOrWhiteSpace(entity.ProsContactNo) ? entity.ProsContactNo.Trim() : ""));
                    _dBContext.AddParameters("ProsEmailId", (!string.IsNullOrWhiteSpace(entity.ProsEmailId) ? entity.ProsEmailId.Trim() : ""));
                    _dBContext.AddParameters("ProsAddress", (!string.IsNullOrWhiteSpace(entity.ProsAddress) ? entity.ProsAddress.Trim() : ""));
                    _dBContext.AddParameters("CustPhoneNo", (!string.IsNullOrWhiteSpace(entity.CustPhoneNo) ? entity.CustPhoneNo.Trim() : ""));
                    _dBContext.AddParameters("CustMobileNo", (!string.IsNullOrWhiteSpace(entity.CustMobileNo) ? entity.CustMobileNo.Trim() : ""));
                    _dBContext.AddParameters("CustEmailId", (!string.IsNullOrWhiteSpace(entity.CustEmailId) ? entity.CustEmailId.Trim() : ""));
                    _dBContext.AddParameters("CustAddress", (!string.IsNullOrWhiteSpace(entity.CustAddress) ? entity.CustAddress.Trim() : ""));
                    _dBContext.AddParameters("ProsName", (!string.IsNullOrWhiteSpace(entity.ProsName) ? entity.ProsName.Trim() : ""));

                    // GeoCoord is a SqlParameter typed as Udt with UdtTypeName geography, which
                    // SQL Server needs in order to receive a SqlGeography value. It is appended
                    // directly to _dBContext.Parameters after all the named parameters.
                    SqlParameter _sqlparam = new SqlParameter();
                    _sqlparam.ParameterName = "GeoCoord";
                    _sqlparam.SqlDbType = SqlDbType.Udt;
                    _sqlparam.UdtTypeName = "geography";
                    // A location counts as present only when both values are non-zero; if either
                    // is 0 the parameter gets DBNull. For example, Latitude 51.5 with Longitude 0
                    // stores no location, even though 0 is a valid longitude.
                    if (entity.Latitude != 0 && entity.Longitude != 0)
                    {
                        // The pair is converted by ConvertLatLngToGeography. Its AsText result is
                        // then parsed by SqlGeography.Parse into the value the Udt parameter
                        // carries.
                        _sqlparam.Value = SqlGeography.Parse(CommonFunctions.ConvertLatLngToGeography(entity.Latitude, entity.Longitude).AsText());
                    }
                    else
                    {
                        _sqlparam.Value = DBNull.Value;
                    }
                    _dBContext.Parameters.Add(_sqlparam);

                    // The first cell of the first row returned by InsertCRMActivities is taken as
                    // the new activity's ID. Every later step reuses it: user fields, documents,
                    // actions, notifications, tracking and the return value. The tracking call
                    // always reads it, so a result with no row throws there at the latest and the
                    // whole scope rolls back.
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();

                    // User fields are optional: a null list skips them and an empty list inserts
                    // nothing. Each field is inserted with the new activity ID and the activity's
                    // group name, one procedure call per item, in list order.
                    if (entity.CRMItemTypeOptFieldsEntities != null)
                    {
                        foreach (var item in entity.CRMItemTypeOptFieldsEntities)
                        {

                            _dBContext.ProcedureName = "InsertCRMActivitiesUserFields";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                            _dBContext.AddParameters("FieldType", item.FieldType);
                            // FieldName falls back to an empty string when blank, while Value
                            // becomes DBNull when it is null or empty. A whitespace Value such as
                            // " " is kept as sent, since IsNullOrEmpty does not treat it as empty.
                            _dBContext.AddParameters("FieldName", (string.IsNullOrWhiteSpace(item.FieldName) ? "" : item.FieldName));
                            _dBContext.AddParameters("Description", item.Description);
                            _dBContext.AddParameters("IsMandatory", item.IsMandatory);
                            _dBContext.AddParameters("DisplayOrder", item.DisplayOrder);
                            _dBContext.AddParameters("ItemList", item.ItemList);
                            _dBContext.AddParameters("CreatedDate", item.CreatedDate);
                            _dBContext.AddParameters("CreatedBy", item.CreatedBy);
                            _dBContext.AddParameters("Value", !string.IsNullOrEmpty(item.Value) ? item.Value : (object)DBNull.Value);
                            _dBContext.AddParameters("ActivityGroupName", entity.ActivityGroupName);
                            _dBContext.AddParameters("IsCustomField", item.isCustomField);

                            var _dtt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }

                    // A non-null FileList replaces the activity's documents: the delete runs
                    // first, then each path is inserted. An empty list still runs the delete and
                    // adds nothing, while a null list leaves documents untouched.
                    if (entity.FileList != null)
                    {
                        _dBContext.ProcedureName = "DeleteCRMActivityDocuments";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        foreach (var file in entity.FileList)
                        {
                            // The whole file is loaded into memory from the given path. A missing
                            // or unreadable file throws here, inside the scope, which rolls back
                            // the entire insert.
                            byte[] _document = System.IO.File.ReadAllBytes(file);

                            _dBContext.ProcedureName = "InsertCRMActivityDocuments";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                            // FileName stores the path exactly as passed, and FileExtension is
                            // taken from it with Path.GetExtension. For example "plans/site.PDF"
                            // gives ".PDF", and a name with no dot gives an empty string. FileSize
                            // is the number of bytes read, and Description is stored as null.
                            _dBContext.AddParameters("FileName", file);
                            _dBContext.AddParameters("Description", DBNull.Value);
                            _dBContext.AddParameters("FileExtension", System.IO.Path.GetExtension(file));
                            _dBContext.AddParameters("FileSource", _document);
                            // ModifiedDate is the local time on the machine running this code,
                            // taken per file. It is not any date carried on the entity.
                            _dBContext.AddParameters("ModifiedDate", DateTime.Now);
                            _dBContext.AddParameters("FileSize", _document.Length);
                            _dBContext.AddParameters("UserName", entity.CreatedUser);
                            _dBContext.AddParameters("IsEnc", false);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    // Actions are inserted in list order under the new activity ID. Each action's
                    // own ID is the first cell of its insert result and is used only for that
                    // action's documents.
                    if (entity.CRMActivityActionEntities != null)
                    {
                        foreach (CRMActivityActionEntity item in entity.CRMActivityActionEntities)
                        {
                            // MobileDatabaseVersion is read once per action. At 1345 or above the
                            // IsCalendar, StartTime and EndTime parameters are added; below it,
                            // for example at 1344, they are left off and the call carries three
                            // fewer parameters.
                            int _mobileDatabaseVersion = MobileDatabaseVersion;
                            _dBContext.ProcedureName = "InsertCRMActivitiesActions";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                            _dBContext.AddParameters("ActionDescription", item.ActionDescription);
                            _dBContext.AddParameters("DueDate", item.DueDate);
                            _dBContext.AddParameters("AssignTo", item.AssignTo);
                            _dBContext.AddParameters("ActionStatus", item.ActionStatus);
                            _dBContext.AddParameters("CreatedDate", item.CreatedDate);
                            _dBContext.AddParameters("CreatedUser", item.CreatedUser);
                            _dBContext.AddParameters("IsInactive", item.IsInactive);
                            _dBContext.AddParameters("ActionType", item.ActionType);
                            _dBContext.AddParameters("EmailId", item.EmailId);
                            _dBContext.AddParameters("IsActionReopened", item.IsActionReopened);
                            _dBContext.AddParameters("ActionReopenedUserName", item.ActionReopenedUserName);
                            _dBContext.AddParameters("IsNotifyOnSalesDocuments", item.IsNotifyOnSalesDocuments);
                            // SignText is sent as an empty string when blank but otherwise
                            // untrimmed, unlike the trimmed activity text fields.
                            _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(item.SignText) ? item.SignText : ""));
                            if (_mobileDatabaseVersion >= 1345)
                            {
                                _dBContext.AddParameters("IsCalendar", item.IsCalendar);
                                _dBContext.AddParameters("StartTime", item.StartTime);
                                _dBContext.AddParameters("EndTime", item.EndTime);
                            }
                            var _dtt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();

                            // Action documents follow the same replace rule as activity documents.
                            // When FileList is non-null, all documents for the new action ID are
                            // deleted and then each file is inserted; a null FileList skips both
                            // steps.
                            if (item.FileList != null)
                            {
                                _dBContext.ProcedureName = "DeleteCRMActionsDocuments";
                                _dBContext.CreateParameters();
                                _dBContext.AddParameters("ActivityActionID", _dtt.Rows[0][0].ToString());
                                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                _dBContext.Save();

                                foreach (var file in item.FileList)
                                {
                                    byte[] _document = System.IO.File.ReadAllBytes(file);

                                    _dBContext.ProcedureName = "InsertCRMActionsDocuments";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("ActivityActionID", _dtt.Rows[0][0].ToString());
                                    _dBContext.AddParameters("FileName", file);
                                    _dBContext.AddParameters("Description", DBNull.Value);
                                    _dBContext.AddParameters("FileExtension", System.IO.Path.GetExtension(file));
                                    _dBContext.AddParameters("FileSource", _document);
                                    _dBContext.AddParameters("ModifiedDate", DateTime.Now);
                                    _dBContext.AddParameters("FileSize", _document.Length);
                                    // The document's UserName is the action's CreatedUser, not the
                                    // activity's, so each action's files are attributed to whoever
                                    // created that action.
                                    _dBContext.AddParameters("UserName", item.CreatedUser);
                                    _dBContext.AddParameters("IsEnc", false);
                                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                                    _dBContext.Save();
                                }
                            }
                        }
                    }
                    // Owner notifications need both IsNotifyOwnerofActions and a non-null action
                    // list. One Actions-type row, unread and with IsUpdate false, is written per
                    // action for its AssignTo user. If two actions share an assignee, that user
                    // gets two rows. ReadDate is set to the activity's CreatedDate.
                    if (entity.IsNotifyOwnerofActions && entity.CRMActivityActionEntities != null)
                    {
                        foreach (var action in entity.CRMActivityActionEntities)
                        {
                            _dBContext.ProcedureName = "InsertCRMActivityNotificationData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                            _dBContext.AddParameters("UserName", action.AssignTo);
                            _dBContext.AddParameters("ReadDate", entity.CreatedDate);
                            _dBContext.AddParameters("IsRead", false);
                            _dBContext.AddParameters("IsUpdate", false);
                            _dBContext.AddParameters("NotificationsType", "Actions");
                            var _dtt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }

                    // Group notification is sent only when the activity also has a non-null action
                    // list, even though it targets group members rather than assignees. The
                    // allowed users for ActivityGroupName are fetched first, and ToList fills the
                    // list before the loop changes ProcedureName and parameters on the same
                    // context.
                    if (entity.IsNotifyGroupofActivity && entity.CRMActivityActionEntities != null)
                    {
                        _dBContext.ProcedureName = "GetActivityGroupAllowedUserList";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ActivityGroupName", entity.ActivityGroupName);
                        var _list = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                        foreach (var obj in _list)
                        {
                            // Each allowed user gets one Activity-type row, unread and with
                            // IsUpdate false. An empty user list writes no rows.
                            _dBContext.ProcedureName = "InsertCRMActivityNotificationData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                            _dBContext.AddParameters("UserName", obj);
                            _dBContext.AddParameters("ReadDate", entity.CreatedDate);
                            _dBContext.AddParameters("IsRead", false);
                            _dBContext.AddParameters("IsUpdate", false);
                            _dBContext.AddParameters("NotificationsType", "Activity");
                            var _dtt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }
                    // Tracking is written inside this scope, before it is completed; its own
                    // TransactionScope joins this one.
                    InsertCRMActivityandActionsTrackingBulkData("Insert", entity.CreatedUser, _dt.Rows[0][0].ToString());
                    // Complete marks the outer transaction to commit when the scope is disposed.
                    // The return then hands back the new activity ID as text, the same value read
                    // from the first insert's result.
                    scope.Complete();
                    return _dt.Rows[0][0].ToString();
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Get Geography coord by activity id
        /// </summary>
        /// <param name="activityId"></param>
        /// <returns></returns>
        public LatitudeLongitudeEntity GetGeoCoordByCRMActivityId(long activityId)
        {
            // There is no TransactionScope or try block here, so an exception from the procedure
            // or from the conversion goes straight to the caller.
            _dBContext.ProcedureName = "GetGeoCoordByCRMActivityId";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ActivityId", activityId);
            var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
            _dBContext.Save();


            return new LatitudeLongitudeEntity(Convert.ToDouble(_dt.Rows[0]["Latitude"].ToString()), Convert.ToDouble(_dt.Rows[0]["Longitude"].ToString()));
        }

        /// <summary>
        /// Get user tracking activate status
        /// </summary>
        /// <returns></returns>
        public int IsUserTrackingActivate()
        {
            // Returns intUserTrackingActivate from the first tblCoOpt row the query yields. The
            // table must have a row: when it is empty, FirstOrDefault returns null and the member
            // access throws NullReferenceException.
            return _dBContext.Repository<tblCoOpt>().Table().FirstOrDefault().intUserTrackingActivate;
        }
        /// <summary>
        /// Runs GetCustomerDetailsbyNumber with the argument sent as CustomerName. All matching
        /// rows are materialised into a list, which may be empty but is not null when the mapping
        /// call returns a sequence.
        /// </summary>
        public IEnumerable<CustomerEntity> GetCustomerDetailsbyNumber(string customerName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCustomerDetailsbyNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerName", customerName);
                var _list = _dBContext.ExecWithStoreProcedure<CustomerEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public VendorEntity GetVendorDetailsbyNumber(string vendorName)
        {
            try
            {
                _dBContext.ProcedureName = "GetVendorDetailsbyNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("VendorNumber", vendorName);
                var _list = _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                // When there is at least one row, the first vendor is returned. With a null list
                // the lifted comparison null > 0 is false, and with no rows Count is 0, so both
                // cases give null. The sequence is enumerated once for Count and again for First.
                return _list?.Count() > 0 ? _list.First() : null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Follows the same lookup rule as vendor details, with the number sent as ItemNumber. It
        /// returns the first matching item, or null when the procedure returns nothing.
        /// </summary>
        public InventoryEntity GetItemDetailsbyNumber(string itemNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetItemDetailsbyNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ItemNumber", itemNumber);
                var _list = _dBContext.ExecWithStoreProcedure<InventoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _list?.Count() > 0 ? _list.First() : null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Deletes by ActivityID alone inside its own scope. The returned "Done" is constant and
        /// reached only after Complete, so a failure surfaces as an exception, never as a different
        /// string.
        /// </summary>
        public string DeleteCRMActivtiy(CRMActivityEntity selectedCRMActivityEntity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "DeleteCRMActivtiy";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityID", selectedCRMActivityEntity.ActivityID);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Maps newDocNumber to TransactionNumber and oldDocNumber to OldTransactionNumber, with
        /// docType, custName and userName as TransactionType, CustomerNumber and UpdatedUser. The
        /// arguments go through unchanged, with no trimming or blank replacement, and "Done" is
        /// returned after the scope completes.
        /// </summary>
        public string UpdateCRMDocumentDetails(string newDocNumber, string oldDocNumber, string docType, string custName, string userName)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateCRMDocumentDetails";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("TransactionNumber", newDocNumber);
                    _dBContext.AddParameters("TransactionType", docType);
                    _dBContext.AddParameters("CustomerNumber", custName);
                    _dBContext.AddParameters("UpdatedUser", userName);
                    _dBContext.AddParameters("OldTransactionNumber", oldDocNumber);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    scope.Complete();
                    return "Done";
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Update CRM Activity Data
        /// </summary>
        /// <returns></returns>
        public string UpdateCRMActivityData(CRMActivityEntity entity)
        {
            try
            {
                // Runs the whole update in one TransactionScope. The steps are the activity row,
                // its user fields (deleted, then reinserted), documents, per-action insert or
                // update, activity tracking and notifications. The action tracking helper opens
                // its own scope within this one. If anything throws before Complete, all of it
                // rolls back.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateCRMActivities";
                    _dBContext.CreateParameters();
                    // ActivityID identifies the row to update. The remaining parameters mirror the
                    // insert and use the same trimming rules, but UpdatedUser and UpdatedDate take
                    // the place of CreatedUser and CreatedDate.
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActivityName", entity.ActivityName);
                    _dBContext.AddParameters("ActivityDescription", (!string.IsNullOrWhiteSpace(entity.ActivityDescription) ? entity.ActivityDescription.Trim() : ""));
                    _dBContext.AddParameters("ActivityGroupName", entity.ActivityGroupName);
                    _dBContext.AddParameters("ActivityStatus", entity.ActivityStatus);
                    _dBContext.AddParameters("ActivityPriority", entity.ActivityPriority);
                    _dBContext.AddParameters("ActivityCreatedDate", entity.ActivityCreatedDate);
                    _dBContext.AddParameters("ActivityDueDate", entity.ActivityDueDate);
                    _dBContext.AddParameters("IsNotifyOwnerofActions", entity.IsNotifyOwnerofActions);
                    _dBContext.AddParameters("IsNotifyGroupofActivity", entity.IsNotifyGroupofActivity);
                    _dBContext.AddParameters("CustomerNumber", (!string.IsNullOrWhiteSpace(entity.CustomerNumber) ? entity.CustomerNumber.Trim() : ""));
                    _dBContext.AddParameters("VendorNumber", (!string.IsNullOrWhiteSpace(entity.VendorNumber) ? entity.VendorNumber.Trim() : ""));
                    _dBContext.AddParameters("InventoryItemNumber", (!string.IsNullOrWhiteSpace(entity.InventoryItemNumber) ? entity.InventoryItemNumber.Trim() : ""));
                    _dBContext.AddParameters("ProjectNumber", (!string.IsNullOrWhiteSpace(entity.ProjectNumber) ? entity.ProjectNumber.Trim() : ""));
                    _dBContext.AddParameters("CustomerContactNo", entity.CustomerContactNo);
                    _dBContext.AddParameters("VendorContactNo", entity.VendorContactNo);
                    _dBContext.AddParameters("TransactionType", entity.TransactionType);
                    _dBContext.AddParameters("TransactionNumber", (!string.IsNullOrWhiteSpace(entity.TransactionNumber) ? entity.TransactionNumber.Trim() : ""));
                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                    _dBContext.AddParameters("UpdatedDate", entity.UpdatedDate);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("IsSalesGroup", entity.IsSalesGroup);
                    _dBContext.AddParameters("SalesPipelineText", (!string.IsNullOrWhiteSpace(entity.SalesPipelineText) ? entity.SalesPipelineText.Trim() : ""));
                    _dBContext.AddParameters("SalesPipelinePercentage", entity.SalesPipelinePercentage);
                    _dBContext.AddParameters("ActivityCreatedUser", entity.ActivityCreatedUser);
                    _dBContext.AddParameters("ValueText", entity.ValueText);
                    _dBContext.AddParameters("CustomerProspect", entity.CustomerProspect);
                    _dBContext.AddParameters("ProsCompanyName", (!string.IsNullOrWhiteSpace(entity.ProsCompanyName) ? entity.ProsCompanyName.Trim() : ""));
                    _dBContext.AddParameters("ProsContactNo", (!string.IsNullOrWhiteSpace(entity.ProsContactNo) ? entity.ProsContactNo.Trim() : ""));
                    _dBContext.AddParameters("ProsEmailId", (!string.IsNullOrWhiteSpace(entity.ProsEmailId) ? entity.ProsEmailId.Trim() : ""));
                    _dBContext.AddParameters("ProsAddress", (!string.IsNullOrWhiteSpace(entity.ProsAddress) ? entity.ProsAddress.Trim() : ""));
                    _dBContext.AddParameters("CustPhoneNo", (!string.IsNullOrWhiteSpace(entity.CustPhoneNo) ? entity.CustPhoneNo.Trim() : ""));
                    _dBContext.AddParameters("CustMobileNo", (!string.IsNullOrWhiteSpace(entity.CustMobileNo) ? entity.CustMobileNo.Trim() : ""));
                    _dBContext.AddParameters("CustEmailId", (!string.IsNullOrWhiteSpace(entity.CustEmailId) ? entity.CustEmailId.Trim() : ""));
                    _dBContext.AddParameters("CustAddress", (!string.IsNullOrWhiteSpace(entity.CustAddress) ? entity.CustAddress.Trim() : ""));
                    _dBContext.AddParameters("ProsName", (!string.IsNullOrWhiteSpace(entity.ProsName) ? entity.ProsName.Trim() : ""));

                    SqlParameter _sqlparam = new SqlParameter();
                    _sqlparam.ParameterName = "GeoCoord";
                    _sqlparam.SqlDbType = SqlDbType.Udt;
                    _sqlparam.UdtTypeName = "geography";

                    // Follows the same zero rule as on insert: a zero latitude or a zero longitude
                    // sends DBNull for GeoCoord.
                    if (entity.Latitude != 0 && entity.Longitude != 0)
                    {
                        _sqlparam.Value = SqlGeography.Parse(CommonFunctions.ConvertLatLngToGeography(entity.Latitude, entity.Longitude).AsText());
                    }
                    else
                    {
                        _sqlparam.Value = DBNull.Value;
                    }
                    _dBContext.Parameters.Add(_sqlparam);

                    // The first cell of the update result is used below as the activity ID for
                    // user-field deletion and insertion and for activity tracking. Documents,
                    // actions and notifications use entity.ActivityID directly instead.
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();

                    _dBContext.ProcedureName = "DeleteCRMUserFields";
                    _dBContext.CreateParameters();
                    // DeleteCRMUserFields clears the activity's user fields before they are
                    // reinserted. If the update returned no row, DBNull is sent here instead of
                    // throwing. The insert loop and the tracking call below read Rows[0][0] and do
                    // need that row.
                    _dBContext.AddParameters("ActivityID", _dt.Rows.Count > 0 ? _dt.Rows[0][0].ToString() : (object)DBNull.Value);
                    var _dtt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();

                    // Every field in the incoming list is reinserted, so the list has to hold the
                    // full set. A null list leaves the activity with no user fields after the
                    // delete above.
                    if (entity.CRMItemTypeOptFieldsEntities != null)
                    {
                        foreach (var item in entity.CRMItemTypeOptFieldsEntities)
                        {

                            _dBContext.ProcedureName = "InsertCRMActivitiesUserFields";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", _dt.Rows[0][0].ToString());
                            _dBContext.AddParameters("FieldType", item.FieldType);
                            _dBContext.AddParameters("FieldName", (string.IsNullOrWhiteSpace(item.FieldName) ? "" : item.FieldName));
                            _dBContext.AddParameters("Description", item.Description);
                            _dBContext.AddParameters("IsMandatory", item.IsMandatory);
                            _dBContext.AddParameters("DisplayOrder", item.DisplayOrder);
                            _dBContext.AddParameters("ItemList", item.ItemList);
                            _dBContext.AddParameters("CreatedDate", item.CreatedDate);
                            _dBContext.AddParameters("CreatedBy", item.CreatedBy);
                            _dBContext.AddParameters("Value", !string.IsNullOrEmpty(item.Value) ? item.Value : (object)DBNull.Value);
                            _dBContext.AddParameters("ActivityGroupName", entity.ActivityGroupName);
                            _dBContext.AddParameters("IsCustomField", item.isCustomField);

                            _dtt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }

                    // Documents are keyed by entity.ActivityID. A non-null list replaces the
                    // stored documents, so even an empty list clears them, while a null list keeps
                    // them.
                    if (entity.FileList != null)
                    {
                        _dBContext.ProcedureName = "DeleteCRMActivityDocuments";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ActivityID", entity.ActivityID);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        foreach (var file in entity.FileList)
                        {
                            byte[] _document = System.IO.File.ReadAllBytes(file);

                            _dBContext.ProcedureName = "InsertCRMActivityDocuments";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", entity.ActivityID);
                            _dBContext.AddParameters("FileName", file);
                            _dBContext.AddParameters("Description", DBNull.Value);
                            _dBContext.AddParameters("FileExtension", System.IO.Path.GetExtension(file));
                            _dBContext.AddParameters("FileSource", _document);
                            _dBContext.AddParameters("ModifiedDate", DateTime.Now);
                            _dBContext.AddParameters("FileSize", _document.Length);
                            _dBContext.AddParameters("UserName", entity.UpdatedUser);
                            _dBContext.AddParameters("IsEnc", false);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    // Each action's CRMActionUpdateFlag, cast to the enum, decides its handling.
                    // The three insert flags add a new action, Update rewrites an existing one,
                    // and None, Blank or any other value leaves it alone. A fresh DataTable per
                    // item holds that action's procedure result.
                    if (entity.CRMActivityActionEntities != null)
                    {

                        foreach (CRMActivityActionEntity item in entity.CRMActivityActionEntities)
                        {
                            DataTable _dtAction = new DataTable();
                            switch ((CRMActionUpdateFlag)item.CRMActionUpdateFlag)
                            {
                                case CRMActionUpdateFlag.New:
                                case CRMActionUpdateFlag.InsertOneTime:
                                case CRMActionUpdateFlag.InsertIfHasValue:
                                    // Inserted actions are attached to entity.ActivityID, not to
                                    // the item's own ActivityID, and use their own CreatedDate and
                                    // CreatedUser. The calendar parameters follow the same 1345
                                    // version gate as on insert.
                                    int _mobileDatabaseVersion = MobileDatabaseVersion;
                                    _dBContext.ProcedureName = "InsertCRMActivitiesActions";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                                    _dBContext.AddParameters("ActionDescription", item.ActionDescription);
                                    _dBContext.AddParameters("DueDate", item.DueDate);
                                    _dBContext.AddParameters("AssignTo", item.AssignTo);
                                    _dBContext.AddParameters("ActionStatus", item.ActionStatus);
                                    _dBContext.AddParameters("CreatedDate", item.CreatedDate);
                                    _dBContext.AddParameters("CreatedUser", item.CreatedUser);
                                    _dBContext.AddParameters("IsInactive", item.IsInactive);
                                    _dBContext.AddParameters("ActionType", item.ActionType);
                                    _dBContext.AddParameters("EmailId", item.EmailId);
                                    _dBContext.AddParameters("IsActionReopened", item.IsActionReopened);
                                    _dBContext.AddParameters("ActionReopenedUserName", item.ActionReopenedUserName);
                                    _dBContext.AddParameters("IsNotifyOnSalesDocuments", item.IsNotifyOnSalesDocuments);
                                    _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(item.SignText) ? item.SignText : ""));
                                    if (_mobileDatabaseVersion >= 1345)
                                    {
                                        _dBContext.AddParameters("IsCalendar", item.IsCalendar);
                                        _dBContext.AddParameters("StartTime", item.StartTime);
                                        _dBContext.AddParameters("EndTime", item.EndTime);
                                    }
                                    _dtAction = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                                    _dBContext.Save();

                                    // The new action's ID, the first cell of its insert result, is
                                    // what its documents and tracking row are keyed to. Documents
                                    // are touched only when the item carries a non-null FileList,
                                    // which InsertActionFileList then replaces.
                                    if (item.FileList != null)
                                    {
                                        InsertActionFileList(_dtAction.Rows[0][0].ToString(), item.CreatedUser, item.FileList.ToList());
                                    }
                                    InsertCRMActivityActionTrackingData(item, "Insert", item.CreatedUser, entity.ActivityID.ToString(), _dtAction.Rows[0][0].ToString());
                                    break;
                                case CRMActionUpdateFlag.Update:
                                    // Updates key on item.ActivityActionID and item.ActivityID.
                                    // They stamp UpdatedDate with the current local time and take
                                    // UpdatedUser from the activity rather than from the action.
                                    int _mobileDatabaseVersion1 = MobileDatabaseVersion;
                                    _dBContext.ProcedureName = "UpdateCRMActivitiesActions";
                                    _dBContext.CreateParameters();
                                    _dBContext.AddParameters("ActivityActionID", item.ActivityActionID);
                                    _dBContext.AddParameters("ActivityID", item.ActivityID);
                                    _dBContext.AddParameters("ActionDescription", item.ActionDescription);
                                    _dBContext.AddParameters("DueDate", item.DueDate);
                                    _dBContext.AddParameters("AssignTo", item.AssignTo);
                                    _dBContext.AddParameters("ActionStatus", item.ActionStatus);
                                    _dBContext.AddParameters("UpdatedDate", DateTime.Now);
                                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                                    _dBContext.AddParameters("IsInactive", item.IsInactive);
                                    _dBContext.AddParameters("ActionType", item.ActionType);
                                    _dBContext.AddParameters("EmailId", item.EmailId);
                                    _dBContext.AddParameters("IsActionReopened", item.IsActionReopened);
                                    _dBContext.AddParameters("ActionReopenedUserName", item.ActionReopenedUserName);
                                    _dBContext.AddParameters("IsNotifyOnSalesDocuments", item.IsNotifyOnSalesDocuments);
                                    _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(item.SignText) ? item.SignText : ""));
                                    if (_mobileDatabaseVersion1 >= 1345)
                                    {
                                        _dBContext.AddParameters("IsCalendar", item.IsCalendar);
                                        _dBContext.AddParameters("StartTime", item.StartTime);
                                        _dBContext.AddParameters("EndTime", item.EndTime);
                                    }
                                    _dtAction = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                                    _dBContext.Save();

                                    if (item.FileList != null)
                                    {
                                        InsertActionFileList(item.ActivityActionID.ToString(), entity.UpdatedUser, item.FileList.ToList());
                                    }
                                    // The tracking row for an updated action uses
                                    // entity.ActivityID and the item's existing ActivityActionID
                                    // with log type Update. It is written before the loop moves on
                                    // to the next action.
                                    InsertCRMActivityActionTrackingData(item, "Update", entity.UpdatedUser, entity.ActivityID.ToString(), item.ActivityActionID.ToString());
                                    break;
                                // None and Blank do nothing here, so those actions keep their
                                // stored values, get no document changes and no tracking row. They
                                // still receive owner notifications below.
                                case CRMActionUpdateFlag.None:
                                    break;
                                case CRMActionUpdateFlag.Blank:
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // One Update tracking row for the activity is written after all actions are
                    // handled and before notifications. This helper opens no scope of its own, so
                    // it runs directly in this one.
                    InsertCRMActivityTrackingData("Update", entity.UpdatedUser, _dt.Rows[0][0].ToString());

                    // Owner notifications go to the AssignTo of every action in the list, whatever
                    // its update flag, including unchanged ones. The rows are marked as updates,
                    // with IsRead taken from entity.IsNotificationRead and ReadDate from
                    // entity.UpdatedDate.
                    if (entity.IsNotifyOwnerofActions && entity.CRMActivityActionEntities != null)
                    {
                        foreach (var action in entity.CRMActivityActionEntities)
                        {
                            _dBContext.ProcedureName = "InsertCRMActivityNotificationData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", entity.ActivityID);
                            _dBContext.AddParameters("UserName", action.AssignTo);
                            _dBContext.AddParameters("ReadDate", entity.UpdatedDate);
                            _dBContext.AddParameters("IsRead", entity.IsNotificationRead);
                            _dBContext.AddParameters("IsUpdate", true);
                            _dBContext.AddParameters("NotificationsType", "Actions");
                            var _result = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }

                    // Group notifications again require a non-null action list. Each allowed group
                    // user gets an Activity-type update row with the same IsRead and ReadDate as
                    // the owner rows.
                    if (entity.IsNotifyGroupofActivity && entity.CRMActivityActionEntities != null)
                    {
                        _dBContext.ProcedureName = "GetActivityGroupAllowedUserList";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ActivityGroupName", entity.ActivityGroupName);
                        var _list = _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                        foreach (var obj in _list)
                        {
                            _dBContext.ProcedureName = "InsertCRMActivityNotificationData";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", entity.ActivityID);
                            _dBContext.AddParameters("UserName", obj);
                            _dBContext.AddParameters("ReadDate", entity.UpdatedDate);
                            _dBContext.AddParameters("IsRead", entity.IsNotificationRead);
                            _dBContext.AddParameters("IsUpdate", true);
                            _dBContext.AddParameters("NotificationsType", "Activity");
                            var _dtNotification = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }
                    scope.Complete();
                    return _dt.ToString();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Insert Action File List
        /// </summary>
        /// <param name="actionID"></param>
        /// <param name="userName"></param>
        /// <param name="fileList"></param>
        public void InsertActionFileList(string actionID, string userName, List<string> fileList)
        {
            // Always runs the delete first, so every existing document of the action is removed
            // even when fileList is null; only a non-null list adds replacements. Each path is
            // read whole and stored with its extension, byte size and the given user name. The
            // method opens no TransactionScope, so rollback depends on the caller's ambient
            // transaction.
            _dBContext.ProcedureName = "DeleteCRMActionsDocuments";
            _dBContext.CreateParameters();
            _dBContext.AddParameters("ActivityActionID", actionID);
            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            _dBContext.Save();
            if (fileList != null)
            {
                foreach (var file in fileList)
                {
                    byte[] _document = System.IO.File.ReadAllBytes(file);

                    _dBContext.ProcedureName = "InsertCRMActionsDocuments";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityActionID", actionID);
                    _dBContext.AddParameters("FileName", file);
                    _dBContext.AddParameters("Description", DBNull.Value);
                    _dBContext.AddParameters("FileExtension", System.IO.Path.GetExtension(file));
                    _dBContext.AddParameters("FileSource", _document);
                    _dBContext.AddParameters("ModifiedDate", DateTime.Now);
                    _dBContext.AddParameters("FileSize", _document.Length);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("IsEnc", false);
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                }
            }
        }

        /// <summary>
        /// Function to Update CRM Activity Action Data
        /// </summary>
        /// <returns></returns>
        public string UpdateCRMActivityActionData(CRMActivityActionEntity entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Updates one action on its own, outside an activity update. Unlike the Update
                    // branch in UpdateCRMActivityData, UpdatedDate comes from entity.UpdateDate
                    // instead of the current time. The calendar parameters follow the 1345 version
                    // gate.
                    int _mobileDatabaseVersion = MobileDatabaseVersion;
                    _dBContext.ProcedureName = "UpdateCRMActivitiesActions";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityActionID", entity.ActivityActionID);
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActionDescription", entity.ActionDescription);
                    _dBContext.AddParameters("DueDate", entity.DueDate);
                    _dBContext.AddParameters("AssignTo", entity.AssignTo);
                    _dBContext.AddParameters("ActionStatus", entity.ActionStatus);
                    _dBContext.AddParameters("UpdatedDate", entity.UpdateDate);
                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("ActionType", entity.ActionType);
                    _dBContext.AddParameters("EmailId", entity.EmailId);
                    _dBContext.AddParameters("IsActionReopened", entity.IsActionReopened);
                    _dBContext.AddParameters("ActionReopenedUserName", entity.ActionReopenedUserName);
                    _dBContext.AddParameters("IsNotifyOnSalesDocuments", entity.IsNotifyOnSalesDocuments);
                    _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(entity.SignText) ? entity.SignText : ""));
                    if (_mobileDatabaseVersion >= 1345)
                    {
                        _dBContext.AddParameters("IsCalendar", entity.IsCalendar);
                        _dBContext.AddParameters("StartTime", entity.StartTime);
                        _dBContext.AddParameters("EndTime", entity.EndTime);
                    }
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();

                    // Documents are replaced only when FileList is non-null and are keyed to the
                    // entity's existing ActivityActionID. An empty list removes them all.
                    if (entity.FileList != null)
                    {
                        _dBContext.ProcedureName = "DeleteCRMActionsDocuments";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ActivityActionID", entity.ActivityActionID);
                        _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                        _dBContext.Save();

                        foreach (var file in entity.FileList)
                        {
                            byte[] _document = System.IO.File.ReadAllBytes(file);

                            _dBContext.ProcedureName = "InsertCRMActionsDocuments";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityActionID", entity.ActivityActionID);
                            _dBContext.AddParameters("FileName", file);
                            _dBContext.AddParameters("Description", DBNull.Value);
                            _dBContext.AddParameters("FileExtension", System.IO.Path.GetExtension(file));
                            _dBContext.AddParameters("FileSource", _document);
                            _dBContext.AddParameters("ModifiedDate", DateTime.Now);
                            _dBContext.AddParameters("FileSize", _document.Length);
                            _dBContext.AddParameters("UserName", entity.UpdatedUser);
                            _dBContext.AddParameters("IsEnc", false);
                            _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                            _dBContext.Save();
                        }
                    }

                    // Tracking runs inside this scope, before Complete, using the entity's own
                    // ActivityID and ActivityActionID.
                    InsertCRMActivityActionTrackingData(entity, "Update", entity.UpdatedUser, entity.ActivityID.ToString(), entity.ActivityActionID.ToString());
                    scope.Complete();
                    return _dt.ToString();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity Actions List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityActionEntity> GetActivityActionsListByID(long activityID)
        {
            try
            {
                // Returns the procedure's result directly, without the Save call that most other
                // readers here make after executing.
                _dBContext.ProcedureName = "GetActivityActionsListByID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityID", activityID);
                return _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get CRM Activity By ID
        /// </summary>
        /// <returns></returns>
        public CRMActivityEntity GetCRMActivityByID(long activityID)
        {
            try
            {
                _dBContext.ProcedureName = "GetCRMActivityByID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityID", activityID);
                // FirstOrDefault yields the first mapped activity, or null when the ID matches
                // nothing, so callers have to handle null.
                var _activity = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                _dBContext.Save();
                return _activity;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Uses the same GetActivityGroupAllowedUserList procedure that the insert and update paths
        /// use to pick group notification recipients. The result is materialised with ToList before
        /// returning.
        /// </summary>
        public IEnumerable<string> GetActivityGroupUsers(string ActivityGroupName)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityGroupAllowedUserList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityGroupName", ActivityGroupName);
                return _dBContext.ExecWithStoreProcedure<String>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity Actions List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityActionEntity> GetActivityActionsList()
        {
            try
            {
                // Takes no filter, so it returns every action row the procedure yields.
                _dBContext.ProcedureName = "GetActivityActionsList";
                _dBContext.CreateParameters();
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity Actions List with filter
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityActionEntity> GetActivityActionsListFilter(string userName, string customerNumber, string uendorNumber, string inventoryItemNumber, string projectNumber,
                                                                                 string activityGroupName, string actionStatus, string taskStatus, string docNumber)
        {
            try
            {
                // All filter arguments are sent as given, including null or empty values.
                // TransactionNumber alone is left out entirely when docNumber is blank, so the
                // procedure then receives no such parameter.
                _dBContext.ProcedureName = "GetActivityActionsListFilter";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("VendorNumber", uendorNumber);
                _dBContext.AddParameters("InventoryItemNumber", inventoryItemNumber);
                _dBContext.AddParameters("ProjectNumber", projectNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupName);
                _dBContext.AddParameters("ActionStatus", actionStatus);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("TaskStatus", taskStatus);
                if (!string.IsNullOrWhiteSpace(docNumber))
                {
                    _dBContext.AddParameters("TransactionNumber", docNumber);
                }
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CRMActivityActionEntity> GetMyActivityActionsList(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMyActivityActionsList";
                _dBContext.CreateParameters();
                // The userName argument is sent under the parameter name ActionsUserName.
                _dBContext.AddParameters("ActionsUserName", userName);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityEntity> GetActivityListCRM(string userName)
        {
            try
            {
                // The userName argument is sent as ActivityCreatedUser.
                _dBContext.ProcedureName = "GetActivityListCRM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityCreatedUser", userName);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get My Activity List
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityEntity> GetMyActivityListCRM(string userName)
        {
            try
            {
                // Sends the same ActivityCreatedUser parameter as GetActivityListCRM but runs a
                // different procedure, GetMyActivityListCRM.
                _dBContext.ProcedureName = "GetMyActivityListCRM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityCreatedUser", userName);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity List with filter
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityEntity> GetCRMActivityFilter(string userName, string customerNumber, string vendorNumber, string itemNumber, string ProjectNumber,
                                                                   string activityGroupName, string activityStatus, string taskStatus, string docNumber, string activityPriority)
        {
            try
            {
                // Uses the same optional TransactionNumber rule as the action filter.
                // ActivityStatus and ActivityPriority take the place of ActionStatus.
                _dBContext.ProcedureName = "GetCRMActivityFilter";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                _dBContext.AddParameters("InventoryItemNumber", itemNumber);
                _dBContext.AddParameters("ProjectNumber", ProjectNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupName);
                _dBContext.AddParameters("ActivityStatus", activityStatus);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("TaskStatus", taskStatus);
                _dBContext.AddParameters("ActivityPriority", activityPriority);
                if (!string.IsNullOrWhiteSpace(docNumber))
                {
                    _dBContext.AddParameters("TransactionNumber", docNumber);
                }
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity Notification List with filter
        /// </summary>
        /// <returns></returns>
        public IEnumerable<CRMActivityEntity> GetCRMActivityNotificationFilter(string userName, string customerNumber, string vendorNumber, string itemNumber, string ProjectNumber,
                                                                   string activityGroupName, string activityStatus, string taskStatus, string docNumber, string activityPriority, string loginUserName)
        {
            try
            {
                // Sends LoginUserName alongside the UserName filter, so the notification query
                // receives both values. TransactionNumber is again omitted when docNumber is
                // blank.
                _dBContext.ProcedureName = "GetCRMActivitiesNotificationData";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                _dBContext.AddParameters("VendorNumber", vendorNumber);
                _dBContext.AddParameters("InventoryItemNumber", itemNumber);
                _dBContext.AddParameters("ProjectNumber", ProjectNumber);
                _dBContext.AddParameters("ActivityGroupName", activityGroupName);
                _dBContext.AddParameters("ActivityStatus", activityStatus);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("TaskStatus", taskStatus);
                _dBContext.AddParameters("ActivityPriority", activityPriority);
                _dBContext.AddParameters("LoginUserName", loginUserName);
                if (!string.IsNullOrWhiteSpace(docNumber))
                {
                    _dBContext.AddParameters("TransactionNumber", docNumber);
                }
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity List By ID
        /// </summary>
        /// <param name="activityID"></param>
        /// <param name="userName"></param>
        /// <returns></returns>
        public IEnumerable<CRMActivityEntity> GetActivityListByIDCRM(long activityID, string userName)
        {
            try
            {
                // Sends both the activity ID and the user name, the latter as ActivityCreatedUser.
                _dBContext.ProcedureName = "GetActivityListByIDCRM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityID", activityID);
                _dBContext.AddParameters("ActivityCreatedUser", userName);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Function to Get Activity documents
        /// </summary>
        /// <param name="activityID"></param>
        /// <returns></returns>
        public IEnumerable<DocumentsEntity> GetActivityDocuments(long activityID)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityDocuments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityID", activityID);
                var _list = _dBContext.ExecWithStoreProcedure<DocumentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _list;
            }
            catch (Exception)
            {
                // The bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
        }

        public IEnumerable<DocumentsEntity> GetActivityActionDocuments(long ActivityActionID)
        {
            try
            {
                // Documents attached to one action are looked up by ActivityActionID alone.
                _dBContext.ProcedureName = "GetActivityActionDocuments";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityActionID", ActivityActionID);
                var _list = _dBContext.ExecWithStoreProcedure<DocumentsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _list;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Function to Update CRM Activity Action Status
        /// </summary>
        /// <returns></returns>
        public string UpdateCRMActivityActionStatus(CRMActivityActionEntity entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Only the two IDs, the status, the update date and the user are sent. No
                    // documents, tracking or notifications are written for a status change here.
                    _dBContext.ProcedureName = "UpdateCRMActivitiesActionsStatus";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityActionID", entity.ActivityActionID);
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActionStatus", entity.ActionStatus);
                    _dBContext.AddParameters("UpdatedDate", entity.UpdateDate);
                    _dBContext.AddParameters("UpdatedUser", entity.UpdatedUser);
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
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
        /// Function to Delete CRM Activity Action
        /// </summary>
        /// <returns></returns>
        public string DeleteCRMActivityAction(CRMActivityActionEntity entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Deletes one action identified by both ActivityActionID and ActivityID. The
                    // result table is discarded, and "Done" is returned after Complete.
                    _dBContext.ProcedureName = "DeleteCRMActivityAction";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityActionID", entity.ActivityActionID);
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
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

        public string GetUserEmailID(string userName)
        {
            try
            {
                // Reads inside a TransactionScope and returns the first cell of the first row. It
                // returns an empty string when the table is null or when the procedure returns no
                // row, rather than throwing.
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetUserEmailID";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("UserName", userName);
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    scope.Complete();
                    if (_dt != null && _dt.Rows.Count > 0)
                    {
                        return _dt.Rows[0][0].ToString();
                    }
                    return "";
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public string GetCRMCustomerDetails(string customerName)
        {
            try
            {
                // Unlike the other methods, this one goes through HelperService.ADONetOperations
                // with the context's connection string and an explicit @CustomerNumber parameter.
                // The ?. operator guards only a null table, which makes the method return null. A
                // table with zero rows still throws at Rows[0], and a DBNull cell returns "".
                List<SqlParameter> _dbParam = new List<SqlParameter> { new SqlParameter("@CustomerNumber", customerName) };
                return HelperService.ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GetCRMCustomerDetails", _dbParam)?.Rows[0][0]?.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string GetCRMCustomerByDocDetails(string customerName, string docnumber)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "GetCRMCustomerDocDetails";
                    _dBContext.CreateParameters();
                    // Blank customer or document numbers are sent as empty strings. The first cell
                    // of the first row is returned below, which throws when no row comes back.
                    _dBContext.AddParameters("CustomerNumber", (string.IsNullOrWhiteSpace(customerName) ? "" : customerName));
                    _dBContext.AddParameters("TransactionNumber", (string.IsNullOrWhiteSpace(docnumber) ? "" : docnumber));
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    scope.Complete();
                    return _dt.Rows[0][0].ToString();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CRMActivityActionEntity> GetCRMActionCustomerNote(string userName, string customerNumber)
        {
            try
            {
                // Sends both the user name and the customer number and returns the mapped action
                // rows.
                _dBContext.ProcedureName = "GetCRMActionCustomerNote";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("CustomerNumber", customerNumber);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string InsertCRMActionCustomerNote(CRMCustomerNoteEntitiy entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Passes the note fields as given, including PoupModule, and returns "Done"
                    // once the scope completes.
                    _dBContext.ProcedureName = "InsertCRMActionCustomerNote";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActivityActionId", entity.ActivityActionId);
                    _dBContext.AddParameters("CustomerNote", entity.CustomerNote);
                    _dBContext.AddParameters("UserName", entity.UserName);
                    _dBContext.AddParameters("CustomerName", entity.CustomerName);
                    _dBContext.AddParameters("PoupModule", entity.PoupModule);
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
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

        public string UpdateCRMActionCustomerNote(CRMCustomerNoteEntitiy entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Sends only the two IDs and the IsRead flag to UpdateCRMActionCustomerNote.
                    _dBContext.ProcedureName = "UpdateCRMActionCustomerNote";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActivityActionId", entity.ActivityActionId);
                    _dBContext.AddParameters("IsRead", entity.IsRead);
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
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
        public IEnumerable<ContactsEntity> GetContactDetails()
        {
            try
            {
                // Takes no parameters and returns every contact row the procedure yields.
                _dBContext.ProcedureName = "GetContactDetails";
                _dBContext.CreateParameters();
                var _list = _dBContext.ExecWithStoreProcedure<ContactsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CRMItemTypeOptFieldsEntity> GetActivityUserFieldListByID(string activityGroupName, bool isEdit, long activityID)
        {
            try
            {
                // IsEdit and ActivityID are sent alongside the group name to
                // GetActivityUserFieldListByID.
                _dBContext.ProcedureName = "GetActivityUserFieldListByID";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityGroupName", activityGroupName);
                _dBContext.AddParameters("IsEdit", isEdit);
                _dBContext.AddParameters("ActivityID", activityID);
                var _list = _dBContext.ExecWithStoreProcedure<CRMItemTypeOptFieldsEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public string DeleteCRMActivitiesUserFields(long fieldId, long activityId)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Removes one user field by FieldId within the given activity, in its own
                    // scope, and returns "Done".
                    _dBContext.ProcedureName = "DeleteCRMActivitiesUserFields";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("FieldId", fieldId);
                    _dBContext.AddParameters("ActivityID", activityId);
                    var _dt = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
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

        public IEnumerable<CRMFunnelChartEntity> GetSalesGroupFunnelChartListCRM(string groupName)
        {
            try
            {
                // The groupName argument is sent as ActivityGroupName.
                _dBContext.ProcedureName = "GetSalesGroupFunnelChartListCRM";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityGroupName", groupName);
                var _list = _dBContext.ExecWithStoreProcedure<CRMFunnelChartEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes the activity's tracking row and then InsertCRMActivitiesActionsTrackingBulk, both
        /// with the same ActivityID, user and log type. Both run in one scope, so the two rows
        /// commit or roll back together.
        /// </summary>
        public void InsertCRMActivityandActionsTrackingBulkData(string logType, string logUserName, string ActivityID)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    _dBContext.ProcedureName = "InsertCRMActivitiesTracking";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityID", ActivityID);
                    _dBContext.AddParameters("LogUserName", logUserName);
                    _dBContext.AddParameters("LogType", logType);
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();

                    _dBContext.ProcedureName = "InsertCRMActivitiesActionsTrackingBulk";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityID", ActivityID);
                    _dBContext.AddParameters("LogUserName", logUserName);
                    _dBContext.AddParameters("LogType", logType);
                    _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        //For Implementing Delete & Edit Log purpose
        public void InsertCRMActivityTrackingData(string logType, string logUserName, string ActivityID)
        {
            try
            {
                // Writes a single activity tracking row with no scope of its own. It therefore
                // belongs to whatever ambient transaction the caller holds, if any.
                _dBContext.ProcedureName = "InsertCRMActivitiesTracking";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ActivityID", ActivityID);
                _dBContext.AddParameters("LogUserName", logUserName);
                _dBContext.AddParameters("LogType", logType);
                _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                _dBContext.Save();
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Writes one InsertCRMActivitiesActionsTracking row per action of the activity, all inside
        /// one scope, using each item's stored ActivityActionID. A null action list writes nothing
        /// but still completes the scope.
        /// </summary>
        public void InsertCRMActivityActionTrackingData(CRMActivityEntity entity, string logUserName, string ActivityID)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (entity.CRMActivityActionEntities != null)
                    {
                        foreach (CRMActivityActionEntity item in entity.CRMActivityActionEntities)
                        {
                            _dBContext.ProcedureName = "InsertCRMActivitiesActionsTracking";
                            _dBContext.CreateParameters();
                            _dBContext.AddParameters("ActivityID", ActivityID);
                            _dBContext.AddParameters("ActivityActionID", item.ActivityActionID);
                            _dBContext.AddParameters("ActionDescription", item.ActionDescription);
                            _dBContext.AddParameters("DueDate", item.DueDate);
                            _dBContext.AddParameters("AssignTo", item.AssignTo);
                            _dBContext.AddParameters("ActionStatus", item.ActionStatus);
                            _dBContext.AddParameters("CreatedDate", item.CreatedDate);
                            _dBContext.AddParameters("CreatedUser", item.CreatedUser);
                            _dBContext.AddParameters("IsInactive", item.IsInactive);
                            _dBContext.AddParameters("ActionType", item.ActionType);
                            _dBContext.AddParameters("EmailId", item.EmailId);
                            _dBContext.AddParameters("IsActionReopened", item.IsActionReopened);
                            _dBContext.AddParameters("ActionReopenedUserName", item.ActionReopenedUserName);
                            _dBContext.AddParameters("IsNotifyOnSalesDocuments", item.IsNotifyOnSalesDocuments);
                            _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(item.SignText) ? item.SignText : ""));
                            // A null UpdateDate is sent as DBNull.Value, and a blank UpdatedUser
                            // is sent as an empty string.
                            if (item.UpdateDate != null)
                            {
                                _dBContext.AddParameters("UpdatedDate", item.UpdateDate);
                            }
                            else
                            {
                                _dBContext.AddParameters("UpdatedDate", DBNull.Value);
                            }
                            _dBContext.AddParameters("UpdatedUser", (!string.IsNullOrWhiteSpace(item.UpdatedUser) ? item.UpdatedUser : ""));
                            _dBContext.AddParameters("LogUserName", logUserName);
                            // LogType follows the update flag: New, InsertOneTime and
                            // InsertIfHasValue log Insert, while Update, None and Blank log
                            // Update. Any other value adds no LogType parameter at all.
                            switch ((CRMActionUpdateFlag)item.CRMActionUpdateFlag)
                            {
                                case CRMActionUpdateFlag.Blank:
                                    _dBContext.AddParameters("LogType", "Update");
                                    break;
                                case CRMActionUpdateFlag.None:
                                    _dBContext.AddParameters("LogType", "Update");
                                    break;
                                case CRMActionUpdateFlag.New:
                                case CRMActionUpdateFlag.InsertOneTime:
                                case CRMActionUpdateFlag.InsertIfHasValue:
                                    _dBContext.AddParameters("LogType", "Insert");
                                    break;
                                case CRMActionUpdateFlag.Update:
                                    _dBContext.AddParameters("LogType", "Update");
                                    break;
                                default:
                                    break;
                            }
                            // IsCalendar is always sent, but StartTime and EndTime are sent only
                            // when it is true. This gate differs from the MobileDatabaseVersion
                            // check used when actions are saved.
                            _dBContext.AddParameters("IsCalendar", item.IsCalendar);
                            if (item.IsCalendar)
                            {
                                _dBContext.AddParameters("StartTime", item.StartTime);
                                _dBContext.AddParameters("EndTime", item.EndTime);
                            }
                            _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                            _dBContext.Save();
                        }
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Takes the IDs as separate strings, so callers can pass an action ID just read from an
        /// insert result. The log type comes from the argument rather than from the item's flag. A
        /// null crmactivityAction writes nothing but still completes the scope.
        /// </summary>
        public void InsertCRMActivityActionTrackingData(CRMActivityActionEntity crmactivityAction, string logType, string logUserName, string activityID, string activityActionID)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    if (crmactivityAction != null)
                    {
                        _dBContext.ProcedureName = "InsertCRMActivitiesActionsTracking";
                        _dBContext.CreateParameters();
                        _dBContext.AddParameters("ActivityID", activityID);
                        _dBContext.AddParameters("ActivityActionID", activityActionID);
                        _dBContext.AddParameters("ActionDescription", crmactivityAction.ActionDescription);
                        _dBContext.AddParameters("DueDate", crmactivityAction.DueDate);
                        _dBContext.AddParameters("AssignTo", crmactivityAction.AssignTo);
                        _dBContext.AddParameters("ActionStatus", crmactivityAction.ActionStatus);
                        _dBContext.AddParameters("CreatedDate", crmactivityAction.CreatedDate);
                        _dBContext.AddParameters("CreatedUser", crmactivityAction.CreatedUser);
                        _dBContext.AddParameters("IsInactive", crmactivityAction.IsInactive);
                        _dBContext.AddParameters("ActionType", crmactivityAction.ActionType);
                        _dBContext.AddParameters("EmailId", crmactivityAction.EmailId);
                        _dBContext.AddParameters("IsActionReopened", crmactivityAction.IsActionReopened);
                        _dBContext.AddParameters("ActionReopenedUserName", crmactivityAction.ActionReopenedUserName);
                        _dBContext.AddParameters("IsNotifyOnSalesDocuments", crmactivityAction.IsNotifyOnSalesDocuments);
                        _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(crmactivityAction.SignText) ? crmactivityAction.SignText : ""));
                        // A null UpdateDate becomes DBNull.Value and a blank UpdatedUser becomes
                        // an empty string, as in the per-activity overload.
                        if (crmactivityAction.UpdateDate != null)
                        {
                            _dBContext.AddParameters("UpdatedDate", crmactivityAction.UpdateDate);
                        }
                        else
                        {
                            _dBContext.AddParameters("UpdatedDate", DBNull.Value);
                        }
                        _dBContext.AddParameters("UpdatedUser", (!string.IsNullOrWhiteSpace(crmactivityAction.UpdatedUser) ? crmactivityAction.UpdatedUser : ""));
                        _dBContext.AddParameters("LogUserName", logUserName);
                        _dBContext.AddParameters("LogType", logType);
                        _dBContext.AddParameters("IsCalendar", crmactivityAction.IsCalendar);
                        // StartTime and EndTime are added only for calendar actions, while
                        // IsCalendar itself is always sent.
                        if (crmactivityAction.IsCalendar)
                        {
                            _dBContext.AddParameters("StartTime", crmactivityAction.StartTime);
                            _dBContext.AddParameters("EndTime", crmactivityAction.EndTime);
                        }
                        _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                        _dBContext.Save();
                    }
                    scope.Complete();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CRMNotificationEntiry> GetAllCRMNotificationFieldLists()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllCRMNotificationFieldLists";
                _dBContext.CreateParameters();
                // Takes no parameters, and ToList materialises the notification field rows before
                // Save.
                var _list = _dBContext.ExecWithStoreProcedure<CRMNotificationEntiry>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CRMActivityEntity> GetActivityListbyUser(bool isAdmin, string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetActivityListbyUser";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("IsAdmin", isAdmin);
                // A null userName is sent as DBNull.Value; the (object) cast lets ?? combine a
                // string with DBNull. The isAdmin flag is sent as given.
                _dBContext.AddParameters("UserName", (object)userName ?? DBNull.Value);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<CRMActivityActionEntity> GetCRMActivityActionsList(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetCRMActivityActionsList";
                _dBContext.CreateParameters();
                // The userName argument is sent as UserName, and the mapped action rows are
                // returned after Save.
                _dBContext.AddParameters("UserName", userName);
                var _list = _dBContext.ExecWithStoreProcedure<CRMActivityActionEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                _dBContext.Save();
                return _list;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Function to Insert CRM Activity Action Data
        /// </summary>
        /// <returns></returns>
        public string InsertCRMActivityActionData(CRMActivityActionEntity entity)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope())
                {
                    // Adds one action to an existing activity with the same parameters and 1345
                    // version gate as the inserts inside the activity methods. It stores no
                    // documents, writes no tracking row and sends no notifications.
                    int _mobileDatabaseVersion = MobileDatabaseVersion;
                    _dBContext.ProcedureName = "InsertCRMActivitiesActions";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("ActivityID", entity.ActivityID);
                    _dBContext.AddParameters("ActionDescription", entity.ActionDescription);
                    _dBContext.AddParameters("DueDate", entity.DueDate);
                    _dBContext.AddParameters("AssignTo", entity.AssignTo);
                    _dBContext.AddParameters("ActionStatus", entity.ActionStatus);
                    _dBContext.AddParameters("CreatedDate", entity.CreatedDate);
                    _dBContext.AddParameters("CreatedUser", entity.CreatedUser);
                    _dBContext.AddParameters("IsInactive", entity.IsInactive);
                    _dBContext.AddParameters("ActionType", entity.ActionType);
                    _dBContext.AddParameters("EmailId", entity.EmailId);
                    _dBContext.AddParameters("IsActionReopened", entity.IsActionReopened);
                    _dBContext.AddParameters("ActionReopenedUserName", entity.ActionReopenedUserName);
                    _dBContext.AddParameters("IsNotifyOnSalesDocuments", entity.IsNotifyOnSalesDocuments);
                    _dBContext.AddParameters("SignText", (!string.IsNullOrWhiteSpace(entity.SignText) ? entity.SignText : ""));
                    if (_mobileDatabaseVersion >= 1345)
                    {
                        _dBContext.AddParameters("IsCalendar", entity.IsCalendar);
                        _dBContext.AddParameters("StartTime", entity.StartTime);
                        _dBContext.AddParameters("EndTime", entity.EndTime);
                    }
                    var _dtAction = _dBContext.ExecWithStoreProcedureDataTable(_dBContext.ProcedureName, _dBContext.Parameters);
                    _dBContext.Save();
                    scope.Complete();
                    return _dtAction.ToString();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public IEnumerable<ActivityPriorityEntity> CRMLoadActivityPriority()
        {
            try
            {
                // Takes no parameters and returns the priority rows without calling Save.
                _dBContext.ProcedureName = "CRMLoadActivityPriority";
                _dBContext.CreateParameters();
                return _dBContext.ExecWithStoreProcedure<ActivityPriorityEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }
}
