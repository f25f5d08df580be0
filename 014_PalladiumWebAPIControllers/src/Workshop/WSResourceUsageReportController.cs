/*
 * Supplies the workshop resource usage reports from WSResourceUsageService: a location-section
 * lookup by search text, the summary report and the detail tracking report. Each action reads its
 * inputs by position from a posted ArrayList and runs the service call in a lambda passed to the
 * inherited HandleException.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.Entities;
using Palladium.BusinessService.Workshop;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Common.Enums;
using Palladium.Entities.Workshop;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class WSResourceUsageReportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private WSResourceUsageService _WSResourceUsageService;
        public WSResourceUsageReportController()
        {
            _WSResourceUsageService = new WSResourceUsageService();
        }

        [HttpPost]
        public HttpResponseMessage LoadInvLocSec(ArrayList paramList)
        {
            return HandleException<IEnumerable<InvLocSecEntity>>(() =>
            {
                // The direct cast requires a JSON string or null at element 0; a number there
                // throws InvalidCastException instead of being converted.
                string searchText = (string)paramList[0];
                return _WSResourceUsageService.LoadInvLocSec(searchText);

            }
            );
        }

        [HttpPost]
        public HttpResponseMessage GetResourceUsageReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WSResourceUsageReportEntity>>(() =>
            {
                // Elements 0 and 1 bound the item number range and must be strings or null, as
                // with the lookup above. Element 7 goes through Convert.ToString and so accepts
                // any value.
                string ItemNumberFrom = (string)paramList[0];
                string ItemNumberTo = (string)paramList[1];
                bool IsFromCustomer = Convert.ToBoolean(paramList[2]);
                // Element 3 is cast to FilterItemsEnum without a range check. Convert.ToInt32
                // first rounds a fractional JSON number to even, so 2.5 becomes 2.
                FilterItemsEnum FilterItems = (FilterItemsEnum)Convert.ToInt32(paramList[3]);
                DateTime FromDate = Convert.ToDateTime(paramList[4]);
                DateTime ToDate = Convert.ToDateTime(paramList[5]);
                bool UseDate = Convert.ToBoolean(paramList[6]);
                string locationSectionCode = Convert.ToString(paramList[7]);
                return _WSResourceUsageService.GetResourceUsageReportData(ItemNumberFrom,
                        ItemNumberTo, IsFromCustomer, FilterItems, FromDate, ToDate, UseDate, locationSectionCode);

            }
            );
        }

        [HttpPost]
        public HttpResponseMessage GetResourceUsageDetailTrackingReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WSResourceUsageDetailReportTrackingEntity>>(() =>
            {
                // The detail report takes only the item range and two dates, at elements 0 to 3,
                // with no flags or filter.
                string ItemNumberFrom = (string)paramList[0];
                string ItemNumberTo = (string)paramList[1];
                DateTime FromDate = Convert.ToDateTime(paramList[2]);
                DateTime ToDate = Convert.ToDateTime(paramList[3]);
                return _WSResourceUsageService.GetResourceUsageDetailTrackingReportData(ItemNumberFrom, ItemNumberTo, FromDate, ToDate);

            }
            );
        }
    }
}
