/*
 * Serves the workshop job history report through WSJobHistoryService. Three search actions load
 * customers, serviceable items and owners for picking, and a fourth fetches the report rows. Each
 * action reads positional values from a posted ArrayList, converts them and runs the service call
 * inside a lambda passed to the inherited HandleException.
 */
using System.Web.Http;
using Palladium.BusinessService.Workshop;
using System;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using System.Collections.Generic;
using Palladium.Entities.Workshop;
using System.Net.Http;
using System.Collections;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class WSJobHistoryController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private WSJobHistoryService _wSJobHistoryService;

        public WSJobHistoryController()
        {
            _wSJobHistoryService = new WSJobHistoryService();
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage LoadCustomers(ArrayList paramList)
        {
            return HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                // The three search actions share one layout: element 0 is the job-document flag,
                // element 1 the search text and element 2 the code-or-name flag. A null flag
                // converts to false.
                bool IsJobDoc = Convert.ToBoolean(paramList[0]);
                string SearchText = Convert.ToString(paramList[1]);
                bool SearchByCodeOrName = Convert.ToBoolean(paramList[2]);

                return _wSJobHistoryService.LoadCustomers(IsJobDoc, SearchText, SearchByCodeOrName);
            }
            );
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage LoadServiceableItems(ArrayList paramList)
        {
            return HandleException<IEnumerable<ServiceableItemsEntity>>(() =>
            {
                bool IsJobDoc = Convert.ToBoolean(paramList[0]);
                string SearchText = Convert.ToString(paramList[1]);
                bool SearchByCodeOrName = Convert.ToBoolean(paramList[2]);

                return _wSJobHistoryService.LoadServiceableItems(IsJobDoc, SearchText, SearchByCodeOrName);
            }
         );
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage LoadOwners(ArrayList paramList)
        {
            return HandleException<IEnumerable<OwnerEntity>>(() =>
            {
                bool IsJobDoc = Convert.ToBoolean(paramList[0]);
                string SearchText = Convert.ToString(paramList[1]);
                bool SearchByCodeOrName = Convert.ToBoolean(paramList[2]);

                return _wSJobHistoryService.LoadOwners(IsJobDoc, SearchText, SearchByCodeOrName);
            }
        );
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetJobHistoryReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WSJobHistoryReportEntity>>(() =>
            {
                // Element 0 stays a string here rather than a Boolean, so the service receives
                // exactly the text sent.
                string IsFromCustomer = Convert.ToString(paramList[0]);
                string Code = Convert.ToString(paramList[1]);
                // Elements 2 and 3 accept either a DateTime already parsed by Json.NET or a date
                // string, which Convert.ToDateTime parses with the server's current culture. A
                // null element gives DateTime.MinValue, and both dates are read even when UseDate
                // is false.
                DateTime FromDate = Convert.ToDateTime(paramList[2]);
                DateTime ToDate = Convert.ToDateTime(paramList[3]);
                bool UsedShortDesc = Convert.ToBoolean(paramList[4]);
                bool UseDate = Convert.ToBoolean(paramList[5]);
                
                return _wSJobHistoryService.GetJobHistoryReportData(IsFromCustomer, Code, FromDate, ToDate, UsedShortDesc, UseDate);
            }
        );
        }

    }
}
