/*
 * Reads and writes dashboard data through stored procedures and sends device push notifications.
 * Most methods follow one of two calling styles on the inherited _dBContext. One style sets
 * ProcedureName, clears and fills the context's parameter list, then executes. The other passes
 * command text such as "Proc @A, @B" with SqlParameter objects bound to those placeholders. A few
 * readers reshape the result, turning minute totals into "hh:mm" text. For notifications,
 * SendMessage loads recipients, SendBulkPushNotification posts to each one through
 * SendPushNotification, and it records the bulletin through CompanyBulletinsService only when
 * every recipient's log flag is set.
 */
using Palladium.BusinessService.Home;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using CompanyBulletinsEntity = Palladium.Entities.CompanyBulletinsEntity;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;

namespace Palladium.BusinessService.Dashboard
{
    /// <summary>
    /// Write methods return the literal "Done" on success and report failure only by throwing. Read
    /// methods return whatever rows the procedure yields, with no checks added here.
    /// </summary>
    public class DashboardService : BaseService
    {
        /// <summary>
        /// Created with each service instance and used only by SendBulkPushNotification, after all
        /// sends have finished.
        /// </summary>
        private readonly CompanyBulletinsService _companyBulletinsService = new CompanyBulletinsService();

        public DashboardService() : base(false)
        { }

        public string strFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase).Remove(0, 6) + "\\ErrorLog.txt";
        /// <summary>
        /// The four steps must run in this order because the execute call reads the procedure name
        /// and the parameter list back from the same shared context that the earlier steps set.
        /// Calls on one instance should therefore not overlap. isCustomView is sent under the name
        /// bitCustomCube.
        /// </summary>
        public string InsertDashboardView(string strViewDefinition, string viewDecription, string newViewName, bool isCustomView)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashInsertDashboard";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Add parameters with value
                _dBContext.AddParameters("strViewName", newViewName);
                _dBContext.AddParameters("strDesc", viewDecription);
                _dBContext.AddParameters("bitCustomCube", isCustomView);
                _dBContext.AddParameters("strViewDefinition", strViewDefinition);

                 // Execute procedure with params so we can avoid sql injections
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception e)
            {
                // Check if HTTP (400) Bad request
                if (e.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    // The message is tested by substring, in order, so a message containing
                    // several of the texts is mapped by the first match. The not-found and
                    // unresolved-name cases both surface as the same SetCorrectURL message.
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                }
                else
                    // Check if DNS name is wrong/ not found
                    if (e.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                    }
                    else
                        // Check if invalid credentials
                        if (e.Message.Contains(ExceptionMessage.InvalidCredentials))
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);
                        }
                // A message matching none of the three texts is rethrown unchanged, so callers can
                // still receive raw database or network exceptions.
                throw e;
            }
        }

        /// <summary>
        /// Both values are passed straight to the procedure. Which views come back for admins and
        /// non-admins is decided inside dashGetDashboardViewList, not here.
        /// </summary>
        public IEnumerable<DashboardViewEntity> GetDashboardViewList(string userName,bool isAdmin)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetDashboardViewList";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Add parameters with value
                _dBContext.AddParameters("strUserName", userName);
                _dBContext.AddParameters("isAdmin", isAdmin);

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<DashboardViewEntity>(_dBContext.GetExecuteSqlCommand(),
                    _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the whole sequence the procedure yields even though a single name is the key. An
        /// unknown name returns whatever the procedure produces; nothing here checks for zero or
        /// for several matches.
        /// </summary>
        public IEnumerable<DashboardViewEntity> GetDashboardViewByViewName(string viewName)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetDashboardViewByViewName";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Add parameters with value
                _dBContext.AddParameters("strViewName", viewName);

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<DashboardViewEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// CreateParameters is still called even though nothing is added. This leaves
        /// Parameters.ToArray() empty, so no parameter left over from an earlier call on this
        /// instance is sent.
        /// </summary>
        public IEnumerable<VendorEntity> GetVendorCategoryList()
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetVendorCategoryList";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The category name goes to the procedure as VendCategory. A name that matches nothing
        /// yields whatever the procedure returns, with no check here.
        /// </summary>
        public IEnumerable<VendorEntity> GetDashVendorList(string categoryName)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetVendorDetailsList";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                //Add parameters with value
                _dBContext.AddParameters("VendCategory", categoryName);

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<VendorEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same parameterless pattern as GetVendorCategoryList, mapped to CustomerCategoriesEntity
        /// rows.
        /// </summary>
        public IEnumerable<CustomerCategoriesEntity> GetCustomerCategoryList()
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetCustomerCatList";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<CustomerCategoriesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The category is sent as CustCategory. The rows are mapped to CustomerDetailEntity.
        /// </summary>
        public IEnumerable<CustomerDetailEntity> GetDashCustomerList(string categoryName)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetCustomerDetailsList";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                //Add parameters with value
                _dBContext.AddParameters("CustCategory", categoryName);

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<CustomerDetailEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Parameterless, so CreateParameters alone empties the list before the call.
        /// </summary>
        public IEnumerable<SalesPersonEntity> GetDashSalesPersonsList()
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashGetSalesPerson";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Execute procedure with params so we can avoid sql injections
                return _dBContext.ExecWithStoreProcedure<SalesPersonEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The view name is the key and only the definition is replaced. The description and custom
        /// flag set by InsertDashboardView are not sent, so this call does not change them.
        /// </summary>
        public string UpdateDashboardView(string strViewDefinition, string viewName)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashUpdateDashboard";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Add parameters with value
                _dBContext.AddParameters("strViewName", viewName);
                _dBContext.AddParameters("strViewDefinition", strViewDefinition);

                // Execute procedure with params so we can avoid sql injections
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception e)
            {
                // Check if HTTP (400) Bad request
                if (e.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                }
                else
                    // Check if DNS name is wrong/ not found
                    if (e.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                    }
                    else
                        // Check if invalid credentials
                        if (e.Message.Contains(ExceptionMessage.InvalidCredentials))
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);
                        }
                // Exceptions are mapped exactly as in InsertDashboardView; anything unmatched is
                // rethrown.
                throw e;
            }
        }

        /// <summary>
        /// sysDate is passed as a DateTime value rather than as formatted text, so its time of day
        /// reaches the procedure. tType goes as intType.
        /// </summary>
        public string InsertTrackingDashboardView(string viewName,string userName, DateTime sysDate,int tType)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashInsertDashboardTracking";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Add parameters with value
                _dBContext.AddParameters("strViewName", viewName);
                _dBContext.AddParameters("dteSystemDate", sysDate);
                _dBContext.AddParameters("strUserName", userName);
                _dBContext.AddParameters("intType", tType);

                // Execute procedure with params so we can avoid sql injections
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception e)
            {
                // Check if HTTP (400) Bad request
                if (e.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                }
                else
                    // Check if DNS name is wrong/ not found
                    if (e.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                    }
                    else
                        // Check if invalid credentials
                        if (e.Message.Contains(ExceptionMessage.InvalidCredentials))
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);
                        }
                throw e;
            }
        }

        /// <summary>
        /// Deletion is keyed by view name only. Whether a missing name raises an error depends on
        /// dashDeleteDashboard; the method returns "Done" whenever no exception occurs.
        /// </summary>
        public string DeleteDashboardView(string viewName)
        {
            try
            {
                // Initialize store procedure name
                _dBContext.ProcedureName = "dashDeleteDashboard";

                // Clear previously allocated parameters
                _dBContext.CreateParameters();

                // Add parameters with value
                _dBContext.AddParameters("strViewName", viewName);

                // Execute procedure with params so we can avoid sql injections
                _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

                return "Done";
            }
            catch (Exception e)
            {
                // Check if HTTP (400) Bad request
                if (e.Message.Contains(ExceptionMessage.HTTPstatusNotFoundMessage))
                {
                    throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                }
                else
                    // Check if DNS name is wrong/ not found
                    if (e.Message.Contains(ExceptionMessage.RemoteNameNotResolved))
                    {
                        throw new InvalidUserOperationException(ExceptionMessage.SetCorrectURL);
                    }
                    else
                        // Check if invalid credentials
                        if (e.Message.Contains(ExceptionMessage.InvalidCredentials))
                        {
                            throw new InvalidUserOperationException(ExceptionMessage.InvalidUsernamePassword);
                        }
                throw e;
            }
        }
        /// <summary>
        /// Uses the command-text style: the string names the procedure, followed by placeholders
        /// whose names match the SqlParameter objects passed alongside.
        /// </summary>
        public List<UserTimeAndDistanceEntity> GetUserTimeAndDistanceDetails(DateTime FromDate, DateTime ToDate)
        {
            try
            {
                // The date is sent as "yyyy-MM-dd" text into a DateTime-typed parameter, so the
                // time part is dropped. A FromDate at 3:45 PM reaches the procedure as midnight of
                // that day.
                var objsp1 = new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = FromDate.ToString("yyyy-MM-dd") };
                var objsp2 = new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = ToDate.ToString("yyyy-MM-dd") };
                // ToList runs the query here, so any database error surfaces inside this try
                // block.
                return _dBContext.ExecWithStoreProcedure<UserTimeAndDistanceEntity>("GetUserTimeAndDistanceDetails  @FromDate ,@ToDate", objsp1, objsp2).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Unlike the command-text readers, both bounds keep the time of day down to the second.
        /// The procedure's result sets come back unchanged as a DataSet.
        /// </summary>
        public DataSet GetUserDetailsGrid(DateTime FromDate, DateTime ToDate, string userList)
        {
            try
            {
                string username = "";
                username = userList;

                _dBContext.ProcedureName = "GetUserDetailsGrid";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("startDate", FromDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("endDate", ToDate.ToString("yyyy-MM-dd HH:mm:ss"));
                _dBContext.AddParameters("UserName", username);

                // Passes the parameter list itself rather than an array, with the procedure name
                // just stored on the context.
                return _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Counts sales documents for the user list and date range, then adds an "hh:mm" rendering
        /// of the worked-minutes total.
        /// </summary>
        public SalesDocumentCountEntity GetTotalInvoices(DateTime FromDate, DateTime ToDate, string userList)
        {
            try
            {
                string username = "";
                username = userList;

                // No SqlDbType is set, so the parameter type is inferred from the string value.
                var user = new SqlParameter();
                user.ParameterName = "@user_name_list";
                user.Value = username;

                var objsp1 = new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = FromDate.ToString("yyyy-MM-dd") };
                var objsp2 = new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = ToDate.ToString("yyyy-MM-dd") };

                // FirstOrDefault gives null when the procedure returns no row. In that case the
                // next line throws, and the catch rethrows that exception.
                SalesDocumentCountEntity obj = _dBContext.ExecWithStoreProcedure<SalesDocumentCountEntity>("GetSalesMetroBlockDocumentCount @user_name_list, @FromDate ,@ToDate", user, objsp1, objsp2).ToList().FirstOrDefault();

                // TotalWorkedHour is read as a count of minutes. For example, 135 minutes becomes
                // a TimeSpan of 2 hours 15 minutes.
                TimeSpan t = TimeSpan.FromMinutes(Convert.ToDouble(obj.TotalWorkedHour));
                // TotalHours is truncated to an int and is not wrapped at 24. For example, 1500
                // minutes formats as "25:00" and 135 formats as "02:15".
                string answer = string.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes);
                obj.TotalWorked_Hour = answer;
                return obj;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<BarChartEntity> GetBarChartData(DateTime FromDate, DateTime ToDate,int docType, string userlist)
        {
            try
            {
                string username = "";
                username = userlist;
                var doc = new SqlParameter();
                doc.ParameterName = "@DocType";
                doc.Value = docType;

                var objsp1 = new SqlParameter("@FromDate", SqlDbType.DateTime) { Value = FromDate.ToString("yyyy-MM-dd") };
                var objsp2 = new SqlParameter("@ToDate", SqlDbType.DateTime) { Value = ToDate.ToString("yyyy-MM-dd") };
                // Calling ToString on a null userlist throws before the procedure runs, so callers
                // must pass a string, even an empty one.
                var objsp3 = new SqlParameter("@user_name_list", SqlDbType.VarChar) { Value = username.ToString() }; 
                // The order of the parameter objects matches the order of the placeholders in the
                // command text.
                return _dBContext.ExecWithStoreProcedure<BarChartEntity>("GetBarChartData @DocType, @FromDate ,@ToDate,@user_name_list", doc,objsp1, objsp2,objsp3).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Takes no parameters and returns every row GetUserName yields, as a list.
        /// </summary>
        public List<UserInfoEntity> GetUserName()
        {
            try
            {
                return _dBContext.ExecWithStoreProcedure<UserInfoEntity>("GetUserName").ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public List<ClockHistoryEntity> GetReport(DateTime FromDate, DateTime ToDate, string userList)
        {
            try
            {

                string username = "";
                username = userList;
                var user = new SqlParameter();
                user.ParameterName = "@user_name_list";
                user.Value = username;

              
                var objsp1 = new SqlParameter("@StartDate", SqlDbType.DateTime) { Value = FromDate.ToString("yyyy-MM-dd") };
                var objsp2 = new SqlParameter("@EndDate", SqlDbType.DateTime) { Value = ToDate.ToString("yyyy-MM-dd") };
                return _dBContext.ExecWithStoreProcedure<ClockHistoryEntity>("GetClockingTimeHistoryReportData @StartDate ,@EndDate,@user_name_list", objsp1,objsp2,user).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The procedure returns two tables. Table 0 supplies the company name and table 1 holds
        /// one row per user with minute totals.
        /// </summary>
        public List<ClockHistorySummaryReportEntity> GetSummaryReport(DateTime FromDate, DateTime ToDate, string userList)
        {
            try
            {
                // This starting list is replaced by the mapped result below.
                List<ClockHistorySummaryReportEntity> lstSumReport = new List<ClockHistorySummaryReportEntity>();
                string username = "";
                username = userList;

                _dBContext.ProcedureName = "GetUserLoginSummaryReport";
                _dBContext.CreateParameters();
                // The dates are passed as DateTime values, so times of day are kept, unlike the
                // "yyyy-MM-dd" text used by GetReport.
                _dBContext.AddParameters("StartDate", FromDate);
                _dBContext.AddParameters("EndDate", ToDate);
                _dBContext.AddParameters("user_name_list", username);
                // Execute procedure with params so we can avoid sql injections
                DataSet ds = _dBContext.ExecWithStoreProcedureDataset(_dBContext.ProcedureName, _dBContext.Parameters);

                
                // Field<int> throws if a minute column holds DBNull. Each row reads the
                // "ComapnyName" column, spelled as the procedure returns it, from the first row of
                // table 0. That lookup throws if table 0 is empty while table 1 has rows. Minutes
                // are stored as text first and reformatted below.
                lstSumReport = ds.Tables[1].AsEnumerable().Select(x => new ClockHistorySummaryReportEntity
                {
                    strName = x.Field<string>("strName"),
                    strUserName = x.Field<string>("strUserName"),
                    TotalHour = x.Field<int>("TotalWorkingMinutes").ToString(),
                    TotalBreak = x.Field<int>("TotalBreakMinutes").ToString(),
                    FromDate = FromDate,
                    ToDate = ToDate,
                    Companyname = ds.Tables[0].Rows[0]["ComapnyName"].ToString()
                }).ToList();

                // Rewrites both minute totals in place as "hh:mm". For example, TotalHour "480"
                // becomes "08:00" and TotalBreak "45" becomes "00:45".
                foreach(var data in lstSumReport)
                {
                    TimeSpan t = TimeSpan.FromMinutes(Convert.ToDouble(data.TotalHour));
                    string answer = string.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes);
                    data.TotalHour = answer;
                     t = TimeSpan.FromMinutes(Convert.ToDouble(data.TotalBreak));
                     answer = string.Format("{0:00}:{1:00}", (int)t.TotalHours, t.Minutes);
                    data.TotalBreak = answer;
                }

                return lstSumReport;
               
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Records a change from one status to another for the login. The rows the procedure
        /// returns are mapped to UserInfoEntity.
        /// </summary>
        public List<UserInfoEntity> UpdateStatus(DateTime Date, string statusFrom,string statusTo, string username, int loginId)
        {
            try
            {
                
                var objsp1 = new SqlParameter() { ParameterName = "@username", Value = username };
                // Calling ToString on a null statusFrom or statusTo throws before any database
                // call.
                var objsp2 = new SqlParameter("@statusFrom", SqlDbType.VarChar) { Value = statusFrom.ToString() };
                var objsp3 = new SqlParameter("@statusTo", SqlDbType.VarChar) { Value = statusTo.ToString() };
                var objsp4 = new SqlParameter("@loginId", SqlDbType.Int) { Value = loginId };
                // The time is sent to the second, so milliseconds are dropped.
                var objsp5 = new SqlParameter("@DateTime", SqlDbType.DateTime) { Value = Date.ToString("yyyy-MM-dd HH:mm:ss") };
                return _dBContext.ExecWithStoreProcedure<UserInfoEntity>("UserStatusChange @username, @statusFrom ,@statusTo, @loginId,@DateTime", objsp1, objsp2, objsp3, objsp4, objsp5).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Loads the push recipients for the user. Each entity carries the device token, sender
        /// text, message and log flag that the push methods read.
        /// </summary>
        public List<PushNotificationEntity> SendMessage(string username)
        {
            try
            {
                var objsp1 = new SqlParameter() { ParameterName = "@username", Value = username };
                return _dBContext.ExecWithStoreProcedure<PushNotificationEntity>("SendMessage @username", objsp1).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Sends one request per recipient, in list order. An exception from any send stops the
        /// loop and is rethrown, so later recipients get nothing and no bulletin is saved.
        /// </summary>
        public bool SendBulkPushNotification(List<PushNotificationEntity> pushNotificationEntity, CompanyBulletinsEntity companyBulletinsEntity)
        {
            try
            {
                foreach (PushNotificationEntity obj in pushNotificationEntity)
                {
                    SendPushNotification(obj);
                }
                // The log flags come from the entities as passed in, since SendPushNotification
                // does not change them. For an empty list, All returns true, so the bulletin is
                // saved even though nothing was sent.
                if(pushNotificationEntity.All(x=>x.log))
                   _companyBulletinsService.SavePUSHNotification(companyBulletinsEntity);
                return true;
        }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Posts one JSON notification for a single device token. It returns true once a response
        /// is read; any failure surfaces as an exception.
        /// </summary>
        public bool SendPushNotification(PushNotificationEntity pushNotificationEntity)
        {
            try
            {
                #region PUSH
                String result = "-1";
                // The endpoint URL and key come from the FBNotificationURL and FBAppID app
                // settings. A missing setting makes WebRequest.Create or the header line fail.
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["FBNotificationURL"]);
                httpWebRequest.ContentType = "application/json";
                // The key is sent in the Authorization header in the form "key=<value>".
                httpWebRequest.Headers.Add("Authorization:key=" + ConfigurationManager.AppSettings["FBAppID"]);
                httpWebRequest.Method = "POST";
                string ApproverToken = pushNotificationEntity.ApproverDeviceToken;
                // registration_ids is built as an array holding just this one token.
                string[] ListRegistrationToken = new string[1] { ApproverToken };
                var title = "Palladium";
                var body = pushNotificationEntity.user_ + " " + pushNotificationEntity.Message;
                // The title is fixed, and the body is the sender text and the message joined by a
                // space. The anonymous object's property names become the JSON field names, so
                // renaming them changes the payload.
                var serializer = Newtonsoft.Json.JsonConvert.SerializeObject(new
                {
                    registration_ids = ListRegistrationToken,
                    priority = "high",
                    content_available = true,
                    notification = new
                    {
                        title, body
                    }
                });

                // The body must be written and the stream closed before GetResponse is called,
                // because the request is sent then.
                using (StreamWriter streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Write(serializer);
                    streamWriter.Flush();

                }
                // For an error status code, GetResponse throws WebException, which the catch
                // rethrows, so the false outcome is never returned.
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (StreamReader streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                return true;
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes one user name and returns that user's CRM calendar rows as mapped by the
        /// procedure.
        /// </summary>
        public List<AppointmentDetailsEntity> GetAppointmentDetails(string username)
        {
            try
            {
              
                var objsp = new SqlParameter();
                objsp.ParameterName = "@UserName";
                objsp.Value = username;
                return _dBContext.ExecWithStoreProcedure<AppointmentDetailsEntity>("GetCRMCalendarDetailsUserTracking @UserName", objsp).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
