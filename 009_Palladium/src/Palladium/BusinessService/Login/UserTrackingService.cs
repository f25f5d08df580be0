/*
 * Reads and records user login history and working-time summaries through stored procedures on the
 * inherited _dBContext. GetLoginHistoryList reads the history for one user. GetUserTotalWorkedHour
 * returns a date-range summary and chooses between two procedures based on MobileDatabaseVersion.
 * AddUserLoginHistory and UpdateUserLoginHistory each wrap execute, Save and Complete inside one
 * TransactionScope. An exception before Complete therefore leaves the scope uncompleted and the
 * work is rolled back. Named-procedure calls share the context's single procedure name and
 * parameter list, which each call resets.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using DbContext = Palladium.Model.DBContext.DbContext;
using System.Data;
using Palladium.Common.Helpers;
using System.Data.SqlTypes;
using System.Transactions;

namespace Palladium.BusinessService.Login
{
    public class UserTrackingService : BaseService
    {
        public UserTrackingService() : base(false) { }
        /// <summary>
        /// get login history of the given user
        /// </summary>
        /// <param name="username">SQL user name</param>
        /// <returns>login history entries</returns>
        public IEnumerable<UserLoginHistoryEntity> GetLoginHistoryList(string username)
        {
            try
            {
                _dBContext.ProcedureName = "GetLoginHistoryList";
                _dBContext.CreateParameters();
                // The parameter is named SQUserName, and the name must match the procedure's
                // parameter exactly.
                _dBContext.AddParameters("SQUserName", username);
                return _dBContext.ExecWithStoreProcedure<UserLoginHistoryEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }


        public SalesDocumentCountEntity GetSalesMetroBlockDocumentCount(string username, DateTime FromDate, DateTime ToDate)
        {
            try
            {
                SqlParameter userNameListParam = new SqlParameter();
                userNameListParam.ParameterName = "user_name_list";
                userNameListParam.Value = username;
                // The dates are formatted as yyyy-MM-dd before going into DateTime parameters, so
                // the time of day is dropped. A ToDate at 17:45 is sent as midnight of that day.
                // The SqlParameter names must match the @ placeholders in the command text.
                SalesDocumentCountEntity _SalesDocumentCountEntity = _dBContext.ExecWithStoreProcedure<SalesDocumentCountEntity>("GetSalesMetroBlockDocumentCount @user_name_list, @FromDate ,@ToDate", userNameListParam, new SqlParameter("FromDate", SqlDbType.DateTime) { Value = FromDate.ToString("yyyy-MM-dd") }, new SqlParameter("ToDate", SqlDbType.DateTime) { Value = ToDate.ToString("yyyy-MM-dd") }).ToList().FirstOrDefault();
                return _SalesDocumentCountEntity;

            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        public SalesDocumentCountEntity GetUserTotalWorkedHour(string username, DateTime FromDate, DateTime ToDate)
        {
            try
            {
                // Versions below 1403 fall back to the sales-count query with the same arguments
                // and result type. For example, version 1402 runs GetSalesMetroBlockDocumentCount,
                // while 1403 runs GetUserTotalWorkedHour.
                if (MobileDatabaseVersion < 1403)
                {
                    return GetSalesMetroBlockDocumentCount(username, FromDate, ToDate);
                }
                else
                {
                    SqlParameter userNameListParam = new SqlParameter();
                    userNameListParam.ParameterName = "user_name_list";
                    userNameListParam.Value = username;
                    // Uses the same parameter shape and date truncation as
                    // GetSalesMetroBlockDocumentCount, so both procedures receive identical
                    // inputs.
                    SalesDocumentCountEntity _SalesDocumentCountEntity = _dBContext.ExecWithStoreProcedure<SalesDocumentCountEntity>("GetUserTotalWorkedHour @user_name_list, @FromDate ,@ToDate", userNameListParam, new SqlParameter("FromDate", SqlDbType.DateTime) { Value = FromDate.ToString("yyyy-MM-dd") }, new SqlParameter("ToDate", SqlDbType.DateTime) { Value = ToDate.ToString("yyyy-MM-dd") }).ToList().FirstOrDefault();
                    return _SalesDocumentCountEntity;
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>
        /// add user login history detail. record user login details
        /// </summary>
        /// <param name="userLoginHistoryEntity">login details to record</param>
        /// <returns>true when saved</returns>
        public bool AddUserLoginHistory(UserLoginHistoryEntity userLoginHistoryEntity)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "AddUserLoginHistory";
                    _dBContext.CreateParameters();
                    _dBContext.AddParameters("LoginID", userLoginHistoryEntity.LoginID);
                    _dBContext.AddParameters("UserName", userLoginHistoryEntity.UserName);
                    _dBContext.AddParameters("LoginDate", userLoginHistoryEntity.LoginDate);
                    _dBContext.AddParameters("TimeIn", userLoginHistoryEntity.TimeIn);

                    // TimeOut is sent as a database null unless IsEdit is set. In that case the
                    // entity's TimeOut value is converted to a DateTime and sent instead.
                    SqlDateTime logTimeOut = SqlDateTime.Null;
                    if (userLoginHistoryEntity.IsEdit)
                    {
                        logTimeOut = Convert.ToDateTime(userLoginHistoryEntity.TimeOut);
                    }
                    _dBContext.AddParameters("TimeOut", logTimeOut);

                    _dBContext.AddParameters("IsEdit", userLoginHistoryEntity.IsEdit);

                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    // Complete is reached only after both the procedure and Save succeed, so any
                    // exception rolls back everything done inside the scope.
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Success is reported only by reaching this line, because failures surface as
            // exceptions rather than false.
            return true;
        }

        /// <summary>
        /// Updates the login entry of the user with clock-in, clock-out and break times
        /// </summary>
        /// <returns>true when saved</returns>
        public bool UpdateUserLoginHistory(string userName, string loginID = null, bool IsClockIn = false, bool IsClockOut = false, bool IsStartBreak = false, bool IsEndBreak = false, DateTime? logDate = null, DateTime? logTimeIn = null, DateTime? logTimeOut = null, DateTime? logStartBreak = null, DateTime? logEndBreak = null, DateTime? logCreateDate = null, DateTime? logUpdateDate = null)
        {
            try
            {
                using (TransactionScope ts = new TransactionScope())
                {
                    _dBContext.ProcedureName = "UpdateUserLoginHistory";
                    _dBContext.CreateParameters();
                    // loginID is passed as given, even when null, whereas the time fields below
                    // are converted to DBNull explicitly.
                    _dBContext.AddParameters("LoginID", loginID);
                    _dBContext.AddParameters("UserName", userName);
                    _dBContext.AddParameters("IsClockIn", IsClockIn);
                    _dBContext.AddParameters("IsClockOut", IsClockOut);
                    _dBContext.AddParameters("IsStartBreak", IsStartBreak);
                    _dBContext.AddParameters("IsEndBreak", IsEndBreak);
                    _dBContext.AddParameters("LoginDate", logDate);
                    // Each missing time is sent as DBNull.Value so that every parameter is still
                    // present. A clock-out-only call, for example, supplies TimeOut and sends
                    // nulls for TimeIn, BreakStart, BreakEnd, CreatedDate and UpdatedDate.
                    if (logTimeIn == null)
                    {
                        _dBContext.AddParameters("TimeIn", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("TimeIn", logTimeIn);
                    }
                    if (logTimeOut == null)
                    {
                        _dBContext.AddParameters("TimeOut", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("TimeOut", logTimeOut);
                    }
                    if (logStartBreak == null)
                    {
                        _dBContext.AddParameters("BreakStart", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("BreakStart", logStartBreak);
                    }
                    if (logEndBreak == null)
                    {
                        _dBContext.AddParameters("BreakEnd", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("BreakEnd", logEndBreak);
                    }
                    if (logCreateDate == null)
                    {
                        _dBContext.AddParameters("CreatedDate", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("CreatedDate", logCreateDate);
                    }
                    if (logUpdateDate == null)
                    {
                        _dBContext.AddParameters("UpdatedDate", DBNull.Value);
                    }
                    else
                    {
                        _dBContext.AddParameters("UpdatedDate", logUpdateDate);
                    }
                    // The IsClockIn, IsClockOut, IsStartBreak and IsEndBreak flags travel with the
                    // times, and the procedure receives all of them in a single call.
                    _dBContext.ExecuteWithStoreProcedure(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                    _dBContext.Save();
                    ts.Complete();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return true;
        }
    }
}
