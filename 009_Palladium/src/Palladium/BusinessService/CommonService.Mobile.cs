/*
 * Provides data access for the mobile app and other callers: user data, location tracking
 * preferences, notifications, device tokens, documents, bins, lot numbers, OCR of expense images
 * and GL lists, mostly through SQL Server stored procedures. Most methods follow one sequence on
 * the shared _dBContext: set ProcedureName, call CreateParameters, add named parameters, then
 * execute GetExecuteSqlCommand() with Parameters.ToArray(). The procedure name and parameter list
 * are state on the context, so these steps must run in that order before the execute call. Other
 * methods use a table-valued parameter with a command string, LINQ over repositories, or
 * ADONetOperations with a connection string. RemoteAuthorize stores a notification through
 * AddUpdateNotificationData before sending a push request over HTTP, and each try block rethrows
 * what it catches.
 */
namespace Palladium.BusinessService
{
    #region Using Directives

    using Palladium.Entities;
    using Palladium.Entities.CommonEntity;
    using Palladium.Model;
    using Palladium.Model.DBContext;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.IO;
    using System.Web;
    using Palladium.BusinessService.HelperService;
    using Newtonsoft.Json;
    using Microsoft.SqlServer.Server;
    using Palladium.Common;
    using Newtonsoft.Json.Linq;

    #endregion

    public partial class CommonService : BaseService
    {
        /// <summary>
        /// Runs POPIActUpdatePassword with the entity's Password and UserName exactly as given. The
        /// method returns true whenever the execute call returns, because any failure leaves
        /// through the catch as an exception, never as false.
        /// </summary>
        public bool SetPassword(UserEntity userEntity)
        {
            try
            {
                _dBContext.ProcedureName = "POPIActUpdatePassword";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Password", userEntity.Password);
                _dBContext.AddParameters("UserName", userEntity.UserName);
                // No result from the procedure is read back, and no Save follows this call.
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the GetPaymentDocuments rows for one document number, mapped to
        /// DocumentViewEntity. The rows are materialised with ToList before Save is called.
        /// </summary>
        public IEnumerable<DocumentViewEntity> GetPaymentDocuments(string documentNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "GetPaymentDocuments";
                this._dBContext.CreateParameters();
                // A null document number is sent as DBNull.Value. The object cast gives both
                // branches of the conditional one common type.
                _dBContext.AddParameters("docuNumber", documentNumber == null ? DBNull.Value : (object)documentNumber);
                List<DocumentViewEntity> _returnValue = this._dBContext.ExecWithStoreProcedure<DocumentViewEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();
                // Save runs only after the rows are already copied into the list, so the returned
                // list does not depend on the save step.
                _dBContext.Save();

                return _returnValue;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        /// <summary>
        /// Returns the first UserEntity row from Mobile_UserDataByUserName for this user name and
        /// app version. FirstOrDefault returns the type's default when the procedure gives no row.
        /// </summary>
        public UserEntity MobileUserDataByUserName(string userName, int version)
        {
            try
            {
                _dBContext.ProcedureName = "Mobile_UserDataByUserName";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Version", version);
                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        /// <summary>
        /// This method is get user's location prefences
        /// </summary>
        /// <param name="userName">userName</param>
        /// <returns></returns>
        public IEnumerable<UserLocationTrackingPreferenceEntity> GetUserLocationTrackingPreference(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetUserLocationTrackingPreference";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("userName", userName);
                var result = _dBContext.ExecWithStoreProcedure<UserLocationTrackingPreferenceEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
                // When the procedure returns no rows, a default week of seven entries is built.
                // For each entry, i is cast to DayOfWeek, where 0 is Sunday and 6 is Saturday.
                if (result == null || result.Count == 0)
                {
                    result = new List<UserLocationTrackingPreferenceEntity>();
                    for (int i = 0; i < 7; i++)
                    {
                        // Substring(0, 3) keeps the first three letters of the enum name; for
                        // example, (DayOfWeek)3 is Wednesday, which becomes Wed. Every default
                        // runs from 08:00 to 17:00. TrackLoc is true only when i is between 1 and
                        // 5, Monday to Friday, so Sun and Sat default to off.
                        result.Add(new UserLocationTrackingPreferenceEntity { Day = Convert.ToString(((DayOfWeek)i)).Substring(0, 3), StartTime = new TimeSpan(8, 0, 0), EndTime = new TimeSpan(17, 0, 0), TrackLoc = (i > 0 && i < 6 ? true : false), UserName = userName });
                    }
                }
                // Save runs for stored rows and for defaults alike. This method passes the default
                // rows to no procedure, so they reach the database only if the caller saves them.
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        /// <summary>
        /// This method to save user's location tracking preferences
        /// </summary>
        /// <param name="userLocationTrackingPreferences">userLocationTrackingPreferences</param>
        public bool SaveUserLocationTrackingPreference(List<UserLocationTrackingPreferenceEntity> userLocationTrackingPreferences)
        {
            try
            {
                // Create a SqlParameter object which uses the defined SQL meta data, and pass over the incoming data
                SqlParameter sqlParameter = new SqlParameter();
                // The parameter is Structured, so SQL Server receives the rows as a table-valued
                // parameter of the user-defined type named in TypeName. The columns produced by
                // CreateSqlDataRecords must match that type in order and kind.
                sqlParameter.ParameterName = "@LocationTrackingPreferenceTableType";
                sqlParameter.SqlDbType = System.Data.SqlDbType.Structured;
                // CreateSqlDataRecords is an iterator, so no record is built until the command
                // enumerates this value during execution. A null list fails only at that point,
                // inside the execute call.
                sqlParameter.Value = CreateSqlDataRecords(userLocationTrackingPreferences);
                sqlParameter.TypeName = "LocationTrackingPreferenceTableType";
                // This overload takes the command text, the procedure name followed by the
                // parameter placeholder, plus the single SqlParameter. It does not use
                // ProcedureName or the context's parameter list.
                _dBContext.ExecuteWithStoreProcedure("SaveUserLocationTrackingPreference @LocationTrackingPreferenceTableType", sqlParameter);
                _dBContext.Save();
                return true;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        /// <summary>
        /// This method to get customer locations
        /// </summary>
        /// <returns>list of customer location</returns>
        public List<CustomerLocationList> GetCustomerLocations()
        {
            //Get all customer's cordinates and build into collection
            try
            {

                var Sqlparameter = new SqlParameter();

                // Calls GetCustomerGeoCoordinates by name with no parameters and returns every row
                // as a CustomerLocationList entry. No Save follows.
                List<CustomerLocationList> GetCustomerLocations =
                    _dBContext.ExecWithStoreProcedure<CustomerLocationList>("GetCustomerGeoCoordinates").ToList();

                return GetCustomerLocations;
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// This method to convert LocationPreferencesList into SQLDataRecord
        /// </summary>
        /// <param name="userLocationTrackingPreferences">userLocationTrackingPreferences</param>
        /// <returns> IEnumerable<SqlDataRecord></returns>
        private static IEnumerable<SqlDataRecord> CreateSqlDataRecords(IEnumerable<UserLocationTrackingPreferenceEntity> userLocationTrackingPreferences)
        {
            // Create an SqlMetaData object that describes our table type
            var fileRow = new SqlDataRecord(

                       new SqlMetaData("strUserName", SqlDbType.NVarChar, 40),
                       new SqlMetaData("strDay", SqlDbType.NVarChar, 8),
                       new SqlMetaData("tmeStartDate", SqlDbType.Time),
                       new SqlMetaData("tmeEndDate", SqlDbType.Time),
                       new SqlMetaData("bitTrackLoc", SqlDbType.Bit)
                   );
            // One SqlDataRecord instance is reused for every element: each pass overwrites its
            // five columns and yields the same object. A consumer must therefore read each record
            // before moving to the next, as TVP streaming does. Collecting the yielded records
            // with ToList would give a list of identical references holding the last element's
            // values.
            foreach (UserLocationTrackingPreferenceEntity _userLocationTrackingPreference in userLocationTrackingPreferences)
            {
                // Set values for each column based on the item in the List
                // Notice that all 5 values in the row must be set before passing the row back

                fileRow.SetSqlString(0, _userLocationTrackingPreference.UserName);
                // Day goes into an NVarChar column of length 8, which fits three-letter names such
                // as Mon from the default week. UserName goes into a 40-character column.
                fileRow.SetSqlString(1, _userLocationTrackingPreference.Day);
                fileRow.SetTimeSpan(2, _userLocationTrackingPreference.StartTime);
                fileRow.SetTimeSpan(3, _userLocationTrackingPreference.EndTime);
                // Column indexes 0 to 4 follow the order of the SqlMetaData array above, and all
                // five are set before each yield.
                fileRow.SetSqlBoolean(4, _userLocationTrackingPreference.TrackLoc);
                yield return fileRow;
            }
        }

        /// <summary>
        /// This method gets defualt term for customer
        /// </summary>
        /// <returns></returns>
        public string GetDefaultTerm()
        {
            try
            {
                // Returns strTerm from the first tblTerm row whose bitDefCustomers is true, or
                // null when no row is flagged. No ordering is applied, so if several rows are
                // flagged, which one comes first is up to the database.
                return _dBContext.Repository<tblTerm>().Table().Where(_ => _.bitDefCustomers == true).Select(_ => _.strTerm).FirstOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This method provide logged in user authority for app
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="version"></param>
        /// <returns></returns>
        public UserEntity MobileUserAccessRights(string userName, int version)
        {
            try
            {
                // Takes the same user name and version parameters as MobileUserDataByUserName but
                // calls the MobileUserAccessRights procedure. It returns the first row or the
                // type's default.
                _dBContext.ProcedureName = "MobileUserAccessRights";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("Version", version);

                return _dBContext.ExecWithStoreProcedure<UserEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        public IEnumerable<AuthorizationReasonEntity> GetAllAuthorizeReasons()
        {
            try
            {
                _dBContext.ProcedureName = "GetAllAuthorizeReasons";
                _dBContext.CreateParameters();
                // Only the command is passed, with no parameter array. The rows are listed before
                // Save runs.
                List<AuthorizationReasonEntity> returnValue = _dBContext.ExecWithStoreProcedure<AuthorizationReasonEntity>(_dBContext.GetExecuteSqlCommand()).ToList();
                _dBContext.Save();
                return returnValue;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        /// <summary>
        /// This method get signature documents for a document number.
        /// </summary>
        /// <param name="documentNumber">Document number</param>
        /// <returns>Returns signature documents for a document number.</returns>
        public IEnumerable<DocumentsEntity> GetDocuments(string documentNumber)
        {
            try
            {
                // Builds a deferred query that keeps rows for this document number whose file name
                // is exactly Signature.png or NoSignature.png, then projects them to
                // DocumentsEntity. The query is returned unenumerated, so the database is read
                // when the caller enumerates it. Errors at that point do not pass through this
                // catch block.
                return _dBContext.Repository<tblDocument>().Table()
                    .Where(d => d.strDocumentNumber == documentNumber && (d.strFileName == "Signature.png" || d.strFileName == "NoSignature.png"))
                    .Select(document => new DocumentsEntity
                    {
                        DocumentNumber = document.strDocumentNumber,
                        FileName = document.strFileName,
                        File = document.varFile,
                    });
            }
            catch (Exception)
            {
                throw;
            }
        }


        #region "Commondata"

        #region "GetAllCategoriesData"

        /// <summary>
        /// This method get All Categories from Database
        /// </summary>
        /// <returns>List of All Categories.</returns>
        public List<InvCatEntity> GetAllCategoriesData()
        {
            try
            {



                this._dBContext.ProcedureName = "GetAllCategoriesData";
                // Executes GetAllCategoriesData with the command alone and no parameter array, and
                // returns the rows as a list.
                return this._dBContext.ExecWithStoreProcedure<InvCatEntity>(this._dBContext.GetExecuteSqlCommand()).ToList();
                   
               
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        #endregion

        #endregion

        #region "COMMON FUNCTION FOR APPROVE/ REJECT AND AUTHORIZE IN MOBILE AND PALLADIUM"

        public bool RemoteAuthorize(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            try
            {


                // The push target starts as the approver's device token. When IsAdminAction is the
                // string "1", it switches to the user's device token. A non-admin call therefore
                // notifies the approver, and an admin call notifies the user.
                string serverKey = authorizeApproveRejectEntity.ApproverDeviceToken;

                if (authorizeApproveRejectEntity.IsAdminAction == "1")
                {
                    serverKey = authorizeApproveRejectEntity.UserDeviceToken;
                }

                // The endpoint comes from the FBNotificationURL app setting and the Authorization
                // key from FBAppID. A missing URL setting makes WebRequest.Create throw before
                // anything is sent or saved.
                var tRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["FBNotificationURL"]);

                tRequest.ContentType = "application/json";
                tRequest.Headers.Add("Authorization:key=" + System.Configuration.ConfigurationManager.AppSettings["FBAppID"]);

                tRequest.Method = "POST";

                // The chosen device token is the only recipient placed in registration_ids.
                string[] array = new string[] { serverKey };

                // These defaults remain only when NotificationType is neither 0 nor 1, because
                // every branch below overwrites both title and text for those two types.
                var notificationTitle = "Price Change Request";
                var notificationDetail = "Palladium User wants to change the item price.";
                // There are three outcomes: admin with ApprovalStatus 1 (approved), admin with
                // ApprovalStatus 2 (rejected), and everything else, including admin calls with any
                // other status. For example, IsAdminAction "1", ApprovalStatus 2 and
                // NotificationType 1 give the title PO Approval Request and the text PO Approve
                // request is rejected.
                if (authorizeApproveRejectEntity.IsAdminAction == "1" && authorizeApproveRejectEntity.ApprovalStatus == 1)
                {
                    //Approved
                    switch (authorizeApproveRejectEntity.NotificationType)
                    {
                        case 0:
                            notificationTitle = "Price Change Request";
                            notificationDetail = "Price change request is approved.";
                            break;
                        case 1:
                            notificationTitle = "PO Approval Request";
                            notificationDetail = "PO Approve request is approved.";
                            break;
                        default:
                            break;
                    }
                    // IsAdjusting is set to true only in the two admin outcomes. In the request
                    // case it keeps whatever value the caller sent. AddUpdateNotificationData
                    // stores it below.
                    authorizeApproveRejectEntity.IsAdjusting = true;
                }
                else if (authorizeApproveRejectEntity.IsAdminAction == "1" && authorizeApproveRejectEntity.ApprovalStatus == 2)
                {
                    switch (authorizeApproveRejectEntity.NotificationType)
                    {
                        case 0:
                            notificationTitle = "Price Change Request";
                            notificationDetail = "Price change request is rejected.";
                            break;
                        case 1:
                            notificationTitle = "PO Approval Request";
                            notificationDetail = "PO Approve request is rejected.";
                            break;
                        default:
                            break;
                    }
                    //Rejected
                    authorizeApproveRejectEntity.IsAdjusting = true;
                }
                else
                {
                    // This branch is for requests awaiting a decision. The text asks the approver
                    // to act instead of reporting a result.
                    switch (authorizeApproveRejectEntity.NotificationType)
                    {
                        case 0:
                            notificationTitle = "Price Change Request";
                            notificationDetail = "Palladium User request to approve item price change.";
                            break;
                        case 1:
                            notificationTitle = "PO Approval Request";
                            notificationDetail = "Palladium User request to approve purchase requisition document.";
                            break;
                        default:
                            break;
                    }
                }

                // NotificationJsonData must hold JSON for a NotificationData object. If it
                // deserializes to null, the member accesses that follow throw, and nothing is
                // saved or sent.
                var _NotificationData = JsonConvert.DeserializeObject<NotificationData>(authorizeApproveRejectEntity.NotificationJsonData);

                // Only types 0 and 1 write the new title and description into the data object. Any
                // other type keeps the title and description it arrived with, even though the push
                // below still uses the local title and text.
                switch (authorizeApproveRejectEntity.NotificationType)
                {
                    case 0:
                        _NotificationData.NotificationTitle = notificationTitle;
                        _NotificationData.Description = notificationDetail;
                        break;
                    case 1:
                        _NotificationData.NotificationTitle = notificationTitle;
                        _NotificationData.Description = notificationDetail;
                        break;
                }
                // The rewritten JSON replaces NotificationJsonData on the entity. The database
                // save and the push payload then both carry the updated title and description.
                string notificationJson = JsonConvert.SerializeObject(_NotificationData);
                authorizeApproveRejectEntity.NotificationJsonData = notificationJson;

                // The notification is saved before the HTTP request is made. A failed push still
                // leaves the saved row, while an exception from the save stops the push.
                AddUpdateNotificationData(authorizeApproveRejectEntity);

                // The payload places the recipients, high priority and content_available at the
                // top level, with item and approval details inside the notification object.
                // CostPrice is filled from SellingPrice, and NotificationData carries the
                // rewritten JSON.
                string pushRequestJson = JsonConvert.SerializeObject(new
                {
                    registration_ids = array,
                    priority = "high",
                    content_available = true,
                    notification = new
                    {
                        notificationType = notificationTitle,
                        message = notificationDetail,
                        Itempartnumber = _NotificationData.ItemPartNumber,
                        ItemDescription = _NotificationData.ItemDescription,
                        CostPrice = _NotificationData.SellingPrice,
                        ChangedPrice = _NotificationData.ChangedPrice,
                        NotificationID = authorizeApproveRejectEntity.NotificationID,
                        SenderName = authorizeApproveRejectEntity.SenderName,
                        ApproverName = authorizeApproveRejectEntity.ApproverName,
                        ApprovalStatus = authorizeApproveRejectEntity.ApprovalStatus,
                        IsAdminAction = authorizeApproveRejectEntity.IsAdminAction,
                        UserDeviceToken = authorizeApproveRejectEntity.UserDeviceToken,
                        ApproverDeviceToken = authorizeApproveRejectEntity.ApproverDeviceToken,
                        NotificationData = authorizeApproveRejectEntity.NotificationJsonData
                    }
                }).ToString();

                Byte[] byteArray = Encoding.UTF8.GetBytes(pushRequestJson);

                // The JSON is written as text to the request stream. Disposing the writer closes
                // that stream before the response is requested.
                using (StreamWriter strmWriter = new StreamWriter(tRequest.GetRequestStream()))

                {
                    strmWriter.Write(pushRequestJson);
                    strmWriter.Flush();
                }

                //Response 
               
                using (Stream responseStream = ((HttpWebResponse)(tRequest.GetResponse())).GetResponseStream())
                using (StreamReader sr = new StreamReader(responseStream))
                    sr.ReadToEnd();
                // The response body is read and discarded. HttpWebRequest.GetResponse throws
                // WebException for error statuses, so returning true only means the call did not
                // throw.
                return true;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        #endregion

        #region "Mobile Token"
        /// <summary>
        /// Calls UpdateMobileUserToken with the token and user name only. Only the three-argument
        /// overload adds a DeviceType parameter.
        /// </summary>
        public bool UpdateMobileUserToken(string userToken,string userName)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateMobileUserToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MobileUserToken", userToken);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        /// <summary>
        /// Same procedure as the two-argument overload, plus DeviceType passed as given.
        /// </summary>
        public bool UpdateMobileUserToken(string userToken, string userName,string deviceType)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateMobileUserToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("MobileUserToken", userToken);
                _dBContext.AddParameters("UserName", userName);
                _dBContext.AddParameters("DeviceType", deviceType);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                return true;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        public string GetMobileUserToken(string userName)
        {
            try
            {
                _dBContext.ProcedureName = "GetMobileUserToken";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", userName);
               // The procedure result is read as a sequence of strings, and the first is returned,
               // or null when no row comes back.
               return _dBContext.ExecWithStoreProcedure<string>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
               
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        #endregion

        #region "Notifications"

        /// <summary>
        /// Sends every stored field of the entity to AddUpdateNotificationData, with the created
        /// and updated times exactly as the caller set them. RemoteAuthorize calls this after
        /// rewriting NotificationJsonData and IsAdjusting.
        /// </summary>
        public void AddUpdateNotificationData(AuthorizeApproveRejectEntity auth)
        {
            try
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

                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        public IEnumerable<AuthorizeApproveRejectEntity> GetNotificationsList(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetNotificationsList";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("UserName", username);

                // Returns the notification rows for one user name, materialised as a list with no
                // Save.
                return _dBContext.ExecWithStoreProcedure<AuthorizeApproveRejectEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).ToList();
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        public int GetNextNotificationID()
        {
            try
            {
                _dBContext.ProcedureName = "GetNextNotificationID";
                _dBContext.CreateParameters();

                // Reads a single int from the procedure. FirstOrDefault returns 0 when no row
                // comes back.
                return _dBContext.ExecWithStoreProcedure<int>(_dBContext.GetExecuteSqlCommand()).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }

        #endregion

        #region Get API list
        public IEnumerable<string> GetApiList()
        {
            try
            {
                // Returns a fixed array of two API base addresses, host and path without a scheme.
                // No database is read.
                return new string[] { "apihost-one.example:61027/api", "apihost-two.example/PalladiumAPI/api" };
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        #endregion

        public List<InvExtBinEntity> BinExt_Search(InvExtBinEntity invBinExt, string searchText = "")
        {
            List<InvExtBinEntity> invBinsExtLists = new List<InvExtBinEntity>();
            try
            {
                List<SqlParameter> sqlParams = new List<SqlParameter>();
                // Each text filter is sent as DBNull when it is null, empty or whitespace, so a
                // blank filter reaches the procedure the same way as a missing one. IsAllowed and
                // IsDefault are always sent as their values. invBinExt itself must not be null.
                sqlParams.Add(new SqlParameter() { ParameterName = "LocationName", Value = string.IsNullOrWhiteSpace(invBinExt.LocName) ? (object)DBNull.Value : invBinExt.LocName });
                sqlParams.Add(new SqlParameter() { ParameterName = "BinCode", Value = string.IsNullOrWhiteSpace(invBinExt.BinCode) ? (object)DBNull.Value : invBinExt.BinCode });
                sqlParams.Add(new SqlParameter() { ParameterName = "PartNumber", Value = string.IsNullOrWhiteSpace(invBinExt.PartNumber) ? (object)DBNull.Value : invBinExt.PartNumber });
                sqlParams.Add(new SqlParameter() { ParameterName = "UserName", Value = string.IsNullOrWhiteSpace(invBinExt.UserName) ? (object)DBNull.Value : invBinExt.UserName });
                sqlParams.Add(new SqlParameter() { ParameterName = "SearchText", Value = string.IsNullOrWhiteSpace(searchText) ? (object)DBNull.Value : searchText });
                sqlParams.Add(new SqlParameter() { ParameterName = "IsAllowed", Value = invBinExt.IsAllowed });
                sqlParams.Add(new SqlParameter() { ParameterName = "IsDefault", Value = invBinExt.IsDefault });
                // ADONetOperations runs InvBin_Search against the context's connection string and
                // maps the DataTable rows to InvExtBinEntity.
                invBinsExtLists = ADONetOperations.ConvertToList<InvExtBinEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "InvBin_Search", sqlParams)).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }


            return (invBinsExtLists);
        }

        /// <summary>
        /// update next auto lot number for a serial type
        /// </summary>
        /// <returns></returns>
        public bool UpdateAutoLotNumber(string serialType, int nextLotNumber)
        {
            try
            {
                _dBContext.ProcedureName = "UpdateAutoLotNumber";
                _dBContext.CreateParameters();
                // A null or empty serial type is sent as an empty string, not DBNull.
                _dBContext.AddParameters("InvSerialType", (string.IsNullOrEmpty(serialType) ? string.Empty : serialType));
                _dBContext.AddParameters("NextLotNumber", nextLotNumber);
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {

                throw ex;
            }

            // true is returned once the procedure call completes; failures surface as exceptions.
            return true;
        }

        #region "ExpensesProcess"

        #region "GetOCRResponse"

        public ExpenseClaimOCREntity GetOCRResponse(ExpenseClaimOCREntity expenseClaimOCREntity)
        {
            try
            {
                #region "Save Byte Array Image to file"

                // Image must hold bytes that System.Drawing can decode. Image.FromStream throws on
                // anything else, before any file is written.
                var Image = expenseClaimOCREntity.Image;
                string path = "~/ImagesOCR";

                //Creating image folder
                string FolderPath = HttpContext.Current.Server.MapPath(path);

                // The folder comes from HttpContext.Current, so this method must run inside a web
                // request. The folder is created on first use.
                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                }

                // A new GUID names each image, so concurrent calls write separate files.
                string guid = Convert.ToString(System.Guid.NewGuid());
                string filePath = FolderPath + "/" + guid + ".png";

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                // The MemoryStream must stay open for the Image's lifetime. The nested using
                // blocks dispose the image before the stream.
                using (MemoryStream ms = new MemoryStream(Image, 0, Image.Length))
                {

                    using (var image = System.Drawing.Image.FromStream(ms))
                    {
                        image.Save(filePath);
                    }
                }
                #endregion

                #region "Call exe for OCR"

                // The OCR executable is expected in the same folder as the saved images. The path
                // handed to it, however, is not local: it is WebAPIUrl followed by ImagesOCR/ and
                // the file name. WebAPIUrl must therefore end with a slash and serve that folder.
                string OCRpath = FolderPath + "/MicrosoftAzureOCR.exe";
                filePath = expenseClaimOCREntity.WebAPIUrl + "ImagesOCR/" + guid + ".png";
                string result = string.Empty;
                string logfilepath = FolderPath + "/OCRLog.txt";
                // Each log write opens OCRLog.txt in append mode and closes it again. The log
                // grows across calls and is never held open while the process runs.
                using (StreamWriter ot = new StreamWriter(logfilepath, true))
                {
                    ot.WriteLine("API OCR Process path: " + OCRpath);
                    ot.WriteLine("API Image path: " + filePath);
                }

                string ff = guid + ".png";
                // Quotes inside the URL are stripped, and the whole URL is wrapped in quotes so it
                // reaches the executable as one argument, followed by /LogOCR.txt.
                string myCommand = "\"" + filePath.Replace("\"", string.Empty) + "\" /LogOCR.txt";

                var p = new System.Diagnostics.Process();

                using (StreamWriter ot = new StreamWriter(logfilepath, true))
                {
                    ot.WriteLine("Process Start:" + DateTime.Now.ToString());
                }
                // UseShellExecute must be false for RedirectStandardOutput to work. CreateNoWindow
                // keeps the child process hidden.
                p.StartInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = OCRpath,
                    Arguments = myCommand,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                };

                p.Start();
                // Every output line is appended to the log, but result keeps only the last line
                // read. The executable's JSON answer must therefore be its final line. The loop
                // ends when the child closes its standard output.
                while (!p.StandardOutput.EndOfStream)
                {
                    result = p.StandardOutput.ReadLine();
                    using (StreamWriter ot = new StreamWriter(logfilepath, true))
                    {
                        ot.WriteLine("Response:" + result);
                    }
                }
                using (StreamWriter ot = new StreamWriter(logfilepath, true))
                {
                    ot.WriteLine("Process End:" + DateTime.Now.ToString());
                }
                #endregion

                // If the process printed nothing, result stays empty and an empty
                // ExpenseClaimOCREntity is returned. A last line that is not valid JSON throws
                // through the catch.
                if (!string.IsNullOrEmpty(result))
                {
                    return JsonConvert.DeserializeObject<ExpenseClaimOCREntity>(result);
                }


            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }

            return new ExpenseClaimOCREntity();
        }
        #endregion

        #endregion

        #region "GL"

        #region "Accounts"

        #region "Accounts_SelectAll"
        /// <summary>
        /// This method to get Accounts
        /// </summary>
        /// <returns>result collection.</returns>
        public List<Account> Accounts_SelectAll()
        {
            try
            {
                _dBContext.ProcedureName = "prAccounts_SelectAll";
                _dBContext.CreateParameters();
                // Reads prAccounts_SelectAll with no parameter array into Account objects.
                var result = _dBContext.ExecWithStoreProcedure<Account>(_dBContext.GetExecuteSqlCommand()).ToList();
                return result;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        #endregion

        #region "Users_SelectAll"
        /// <summary>
        /// This method to get Users
        /// </summary>
        /// <returns>result collection.</returns>
        public List<UserEntity> Users_SelectAll()
        {
            try
            {
                this._dBContext.ProcedureName = "GetUserDetails";
                this._dBContext.CreateParameters();

                // Calls GetUserDetails with whatever Parameters holds after CreateParameters; no
                // parameters are added here.
                List<UserEntity> _returnValue = this._dBContext.ExecWithStoreProcedure<UserEntity>(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray()).ToList();

                return _returnValue;
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        #endregion

        #region "Accounts_Select"
        /// <summary>
        /// This method to select an Account
        /// </summary>
        /// <returns>Returns status message.</returns>
        public string Accounts_Select(string intGLNumber)
        {
            try
            {
                this._dBContext.ProcedureName = "prAccounts_Select";
                this._dBContext.CreateParameters();
                this._dBContext.AddParameters("intGLNumber", intGLNumber);
                // Runs prAccounts_Select with the GL number as a string, ignores any rows it
                // returns, then calls Save. Failures leave as exceptions, so done is the only
                // value this method ever returns.
                this._dBContext.ExecuteWithStoreProcedure(this._dBContext.GetExecuteSqlCommand(), this._dBContext.Parameters.ToArray());
                this._dBContext.Save();
                return "done";
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        #endregion

        #region "GLAllSegmentFormatSetup ADO"
        /// <summary>
        /// This method to get GL segment format setups
        /// </summary>
        /// <returns>result collection.</returns>
        public IEnumerable<GLSegmentFormatSetupEntity> GLAllSegmentFormatSetupADO()
        {
            try
            {
                // Calls the same GLAllSegmentFormatSetup procedure as
                // GLSegmentFormatSetup_SelectAll, but takes its connection from
                // manageConnectionString.GetConnection with an empty string, not from the context.
                return ADONetOperations.ConvertToList<GLSegmentFormatSetupEntity>(ADONetOperations.GetDataInDataTable(manageConnectionString.GetConnection(""), "GLAllSegmentFormatSetup", null));
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        #endregion

        #region "GLSegmentFormatSetupDb_GetAll"
        /// <summary>
        /// This method to get GL segment format setups
        /// </summary>
        /// <returns>result collection.</returns>
        public IEnumerable<GLSegmentFormatSetupEntity> GLSegmentFormatSetup_SelectAll()
        {
            try
            {
                // Uses _dBContext.ConnectionString, so the rows come from the database the context
                // is connected to.
                return ADONetOperations.ConvertToList<GLSegmentFormatSetupEntity>(ADONetOperations.GetDataInDataTable(_dBContext.ConnectionString, "GLAllSegmentFormatSetup", null));
            }
            catch (Exception ex)
            {
                // throw custom exception to caller.
                throw ex;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
