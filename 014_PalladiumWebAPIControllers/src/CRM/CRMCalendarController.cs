/*
 * Serves CRM calendar data by forwarding each request to a CRMCalendarService created in the
 * constructor, with each service call wrapped in the inherited HandleException. The
 * calendar-detail actions apply the caller's role. An admin's requested user name is used together
 * with isAdmin true, and for any other caller that name is replaced by CallerUserName with isAdmin
 * false. The GET detail action and GetCRMCalendarDetailsADO call the service's ADO method, while
 * the POST GetCRMCalendarDetails calls the other detail method.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Formatting;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.CRM
{
    public class CRMCalendarController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        Palladium.BusinessService.CRM.CRMCalendarService _cRMCalendarService;

        public CRMCalendarController()
        {
            _cRMCalendarService = new Palladium.BusinessService.CRM.CRMCalendarService();
        }
        public HttpResponseMessage GetCRMCalendarDetails(string id, string id1)
        {
             return this.HandleException<IEnumerable<CRMCalendarEntity>>(() =>
             {
                  // The id argument is honoured only for admins; otherwise the caller's own name
                  // is sent instead.
                  bool isAdmin = CallerIsAdmin;
                  return _cRMCalendarService.GetCRMCalendarDetailsADO(isAdmin ? id : CallerUserName, isAdmin);
             });
          
        }
        [HttpPost]
        public HttpResponseMessage GetCRMCalendarDetails(ArrayList paramList)
        {
            // The user name is read before HandleException is invoked. As a result, an empty list
            // or a non-string first element throws here rather than inside the wrapped lambda.
            string userName = (string)paramList[0];
            return this.HandleException<IEnumerable<CRMCalendarEntity>>(() =>
            {
                bool isAdmin = CallerIsAdmin;
                return _cRMCalendarService.GetCRMCalendarDetails(isAdmin ? userName : CallerUserName, isAdmin);
            });
        }
        public HttpResponseMessage GetUserListCalendar()
        {
            return this.HandleException<IEnumerable<CRMUserEntity>>(() =>
                _cRMCalendarService.GetUserListCalendar());
        }
        public HttpResponseMessage GetActivityActionsByID(string id)
        {
            // Convert.ToInt64 parses the id text, so a non-numeric value throws FormatException
            // inside the lambda. The POST overload takes the id from the first element instead.
            return this.HandleException<CRMActivityActionEntity>(() =>
                  _cRMCalendarService.GetActivityActionsByID(Convert.ToInt64(id)));
        }
        [HttpPost]
        public HttpResponseMessage GetActivityActionsByID(ArrayList paramList)
        {
            return this.HandleException<CRMActivityActionEntity>(() =>
                 _cRMCalendarService.GetActivityActionsByID(Convert.ToInt64(paramList[0])));
        }

        public HttpResponseMessage LoadCRMNotifitcationDetails(string userName)
        {
            return this.HandleException<IEnumerable<CRMActivityActionEntity>>(() =>
                _cRMCalendarService.LoadCRMNotifitcationDetails(userName));
        }
        
        public HttpResponseMessage GetLastYearCount()
        {
            return this.HandleException<int>(() =>
                  _cRMCalendarService.GetLastYearCount());
        }

        public HttpResponseMessage GetUserListCalendarADO()
        {
            return this.HandleException<IEnumerable<CRMUserEntity>>(() =>
                 _cRMCalendarService.GetUserListCalendarADO());
        }

        /// <summary>
        /// Both DateTime values are bound from the query string and passed through to the service
        /// unchanged, in the order given.
        /// </summary>
        public HttpResponseMessage GetFirstYearDate(DateTime currentYearDate,DateTime lYdate)
        { 
            return this.HandleException<DateTime>(() =>
                 _cRMCalendarService.GetFirstYearDate(currentYearDate, lYdate));
        }
        [HttpPost]
        public HttpResponseMessage GetCRMCalendarDetailsADO(ArrayList paramList)
        {
            // As in the POST detail action, the first element is cast outside the wrapped lambda.
            // The role check then decides whether that name or the caller's own name reaches the
            // ADO method.
            string userName = (string)paramList[0];
            return this.HandleException<IEnumerable<CRMCalendarEntity>>(() =>
            {
                 bool isAdmin = CallerIsAdmin;
                 return _cRMCalendarService.GetCRMCalendarDetailsADO(isAdmin ? userName : CallerUserName, isAdmin);
            });
        }
    }
}
