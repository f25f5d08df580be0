/*
 * Backs the workshop work-in-progress report through WSWorkInProgressReportService. Lookup actions
 * for items, technicians and jobs feed the report's filters, and a final action fetches the report
 * rows. Each action unpacks a posted ArrayList by position, casting string elements directly and
 * converting flags and numbers. It then runs the service call in a lambda passed to the inherited
 * HandleException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.Workshop;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.Workshop;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class WSWorkInProgressReportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private WSWorkInProgressReportService _WSWorkInProgressReportService;
        public WSWorkInProgressReportController()
        {
            _WSWorkInProgressReportService = new WSWorkInProgressReportService();
        }

        [HttpPost]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException<IEnumerable<InventoryFilterReportEntity>>(() =>
            {
                // Elements 0 and 3 are cast directly and must be strings or null. Element 2 is an
                // integer cast to FilterItemsEnum without a range check.
                string searchText = (string)paramList[0];
                bool fromCustomer = Convert.ToBoolean(paramList[1]);
                FilterItemsEnum filterItem = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                string storeWhGroupCode = (string)paramList[3];

                return _WSWorkInProgressReportService.LoadItems(searchText, fromCustomer, filterItem, storeWhGroupCode);

            }
            );
        }

        [HttpPost]
        public HttpResponseMessage LoadTechnicians(ArrayList paramList)
        {
            return HandleException<IEnumerable<SalesPersonEntity>>(() =>
            {
                // Element 0 is the search-all flag, element 1 the search text and element 2 the
                // technician-check flag. LoadJobs below uses the first two positions the same way.
                bool SearchAllButtonFlag = Convert.ToBoolean(paramList[0]);
                string SearchText = (string)paramList[1];
                bool SearchTechnicianCheckEvent = Convert.ToBoolean(paramList[2]);

                return _WSWorkInProgressReportService.LoadTechnicians(SearchAllButtonFlag, SearchText, SearchTechnicianCheckEvent);
            }
            );
        }

        [HttpPost]
        public HttpResponseMessage LoadJobs(ArrayList paramList)
        {
            return HandleException<IEnumerable<ProcessDocEntity>>(() =>
            {
                bool SearchAllButtonFlag = Convert.ToBoolean(paramList[0]);
                string SearchText = (string)paramList[1];

                return _WSWorkInProgressReportService.LoadJobs(SearchAllButtonFlag, SearchText);

            }
            );
        }

        [HttpPost]
        public HttpResponseMessage GetWSWorkInprogressReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WorkshopWIPReportEntity>>(() =>
            {
                // Nine elements arrive in fixed order: 0 and 1 the item number range, 2 technician
                // code, 3 job document number, 4 date flag, 5 and 6 the date range, 7 the filter
                // enum and 8 the from-customer flag. The date range is converted even when the
                // date flag is false, so elements 5 and 6 must still hold convertible values or
                // null.
                string ItemNumberFrom = (string)paramList[0];
                string ItemNumberTo = (string)paramList[1];
                string TechnicianCode = (string)paramList[2];
                string JobDocNumber = (string)paramList[3];
                bool UseDate = Convert.ToBoolean(paramList[4]);
                DateTime FromDate = Convert.ToDateTime(paramList[5]);
                DateTime ToDate = Convert.ToDateTime(paramList[6]);
                FilterItemsEnum FilterItems = (FilterItemsEnum)Convert.ToInt32(paramList[7]);
                bool IsFromCustomer = Convert.ToBoolean(paramList[8]);

                return _WSWorkInProgressReportService.GetWSWorkInprogressReportData(ItemNumberFrom, ItemNumberTo, TechnicianCode, JobDocNumber, UseDate, FromDate, ToDate, FilterItems, IsFromCustomer);
            }
            );
        }

    }
}
