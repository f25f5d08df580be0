/*
 * Exposes user login history, worked hours, sales document counts and clock-in, clock-out and
 * break updates as POST actions. Each action forwards to one UserTrackingService that is created
 * with the controller. Most actions take a positional list, convert each position to the type it
 * needs, and hand a lambda that calls the service to HandleException, whose result is the
 * response. When the list is empty, the read actions fall back to an empty user name and the
 * current UTC time. The two update actions instead skip the service and return null.
 */
using Palladium.BusinessService.Login;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Common
{
    public class UserTrackingController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and used by every action in this controller.
        /// </summary>
        private readonly UserTrackingService _userTrackingService;
        public UserTrackingController()
        {
            _userTrackingService = new UserTrackingService();
        }

        #region Get list of User activity status
        [HttpPost]
        public HttpResponseMessage GetLoginHistoryList(List<string> paramList)
        {
            var userName = string.Empty;

            // An empty list leaves userName as the empty string, and the service receives that
            // value as is.
            if (paramList.Count > 0)
            {
                userName = paramList[0];
            }
            return HandleException(() => _userTrackingService.GetLoginHistoryList(userName));
        }


        #endregion

        #region Get sales document Counts
        [HttpPost]
        public HttpResponseMessage GetSalesMetroBlockDocumentCount(List<string> paramList)
        {
            var userName = string.Empty;
            // With an empty list both dates come from separate UtcNow calls, so the service is
            // asked for a range running from now to now.
            var fromDate = DateTime.UtcNow;
            var toDate = DateTime.UtcNow;

            // Once any value is sent, positions 1 and 2 must also be present, because the list is
            // indexed directly. Convert.ToDateTime parses those strings with the current culture,
            // and this happens before HandleException is reached.
            if (paramList.Count > 0)
            {
                userName = paramList[0];
                fromDate = Convert.ToDateTime(paramList[1]);
                toDate = Convert.ToDateTime(paramList[2]);
            }

            return HandleException(() => _userTrackingService.GetSalesMetroBlockDocumentCount(userName, fromDate, toDate));
        }
        #endregion

        #region Get User wise Total Working hour
        [HttpPost]
        public HttpResponseMessage GetUserTotalWorkedHour(List<string> paramList)
        {
            var userName = string.Empty;
            var fromDate = DateTime.UtcNow;
            var toDate = DateTime.UtcNow;

            // Uses the same positional layout as GetSalesMetroBlockDocumentCount: [userName,
            // fromDate, toDate], with the same defaults when the list is empty.
            if (paramList.Count > 0)
            {
                userName = paramList[0];
                fromDate = Convert.ToDateTime(paramList[1]);
                toDate = Convert.ToDateTime(paramList[2]);
            }

            return HandleException(() => _userTrackingService.GetUserTotalWorkedHour(userName, fromDate, toDate));
        }
        #endregion

        #region  Add User Login History
        [HttpPost]
        public HttpResponseMessage AddUserLoginHistory(UserLoginHistoryEntity userLoginHistoryEntity)
        {
            // The entity is bound from the request body and passed to the service unchanged.
            return HandleException(() => _userTrackingService.AddUserLoginHistory(userLoginHistoryEntity));
        }
        #endregion

        #region Update User Login History
        [HttpPost]
        public HttpResponseMessage UpdateUserLoginHistory(List<string> paramList)
        {
            // Expects six positions: userName, loginID, then the clock-in, clock-out, start-break
            // and end-break flags. Convert.ToBoolean accepts "true" or "false" in any letter case
            // and turns a null entry into false.
            if (paramList.Count > 0)
            {
                var userName = Convert.ToString(paramList[0]);
                var loginID = Convert.ToString(paramList[1]);
                var IsClockIn = Convert.ToBoolean(paramList[2]);
                var IsClockOut = Convert.ToBoolean(paramList[3]);
                var IsStartBreak = Convert.ToBoolean(paramList[4]);
                var IsEndBreak = Convert.ToBoolean(paramList[5]);


                return HandleException(() => _userTrackingService.UpdateUserLoginHistory(userName, loginID, IsClockIn, IsClockOut, IsStartBreak, IsEndBreak));
            }
            // With an empty list the service is never called and the action yields null instead of
            // a built response.
            return null;

        }


        #endregion

        #region Update User Login History UTC
        [HttpPost]
        public HttpResponseMessage UpdateUserLoginHistoryUTC(List<object> paramList)
        {
            // This variant takes objects, so each value keeps the type the body deserializer gave
            // it. The first six positions are required here too.
            if (paramList.Count > 0)
            {
                var userName = Convert.ToString(paramList[0]);
                var loginID = Convert.ToString(paramList[1]);
                var IsClockIn = Convert.ToBoolean(paramList[2]);
                var IsClockOut = Convert.ToBoolean(paramList[3]);
                var IsStartBreak = Convert.ToBoolean(paramList[4]);
                var IsEndBreak = Convert.ToBoolean(paramList[5]);
                // Positions 6 to 12 are optional. Each becomes null when the list is too short or
                // the entry is null, and otherwise goes through Convert.ToDateTime. For example,
                // an eight-item list sets logDate and logTimeIn and leaves the other five null.
                var logDate = paramList.Count() > 6 && paramList[6] != null ? (DateTime?)Convert.ToDateTime(paramList[6]) : null;
                var logTimeIn = paramList.Count() > 7 && paramList[7] != null ? (DateTime?)Convert.ToDateTime(paramList[7]) : null;
                var logTimeOut = paramList.Count() > 8 && paramList[8] != null ? (DateTime?)Convert.ToDateTime(paramList[8]) : null;
                var logStartBreak = paramList.Count() > 9 && paramList[9] != null ? (DateTime?)Convert.ToDateTime(paramList[9]) : null;
                var logEndBreak = paramList.Count() > 10 && paramList[10] != null ? (DateTime?)Convert.ToDateTime(paramList[10]) : null;
                var logCreateDate = paramList.Count() > 11 && paramList[11] != null ? (DateTime?)Convert.ToDateTime(paramList[11]) : null;
                var logUpdateDate = paramList.Count() > 12 && paramList[12] != null ? (DateTime?)Convert.ToDateTime(paramList[12]) : null;


                // Calls the longer UpdateUserLoginHistory overload, passing the seven optional
                // timestamps in list order.
                return HandleException(() => _userTrackingService.UpdateUserLoginHistory(userName, loginID, IsClockIn, IsClockOut, IsStartBreak, IsEndBreak, logDate, logTimeIn, logTimeOut, logStartBreak, logEndBreak, logCreateDate, logUpdateDate));
            }
            return null;

        }


        #endregion

    }
}
