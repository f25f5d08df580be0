/*
 * Serves the lookup lists and the result rows for the workshop job profitability and job cost
 * variance reports through a JobProfitabilityReportService created per controller instance. Each
 * POST action reads positional values from an ArrayList, converts them by index, and hands them to
 * the service inside a delegate given to the inherited HandleException. The two report actions
 * share the same six-value layout.
 */
using Palladium.BusinessService.Workshop;
using Palladium.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Workshop
{
    public class JobProfitabilityReportController : Common.ApiController
    {
        private JobProfitabilityReportService _jobProfitabilityReportService;
        public JobProfitabilityReportController()
        {
            _jobProfitabilityReportService = new JobProfitabilityReportService();
        }

        [HttpPost]
        public HttpResponseMessage LoadServiceableItems(ArrayList paramList)
        {
            return HandleException<IEnumerable<ServiceableItemsEntity>>(() =>
            {
                bool isEmpty = Convert.ToBoolean(paramList[0]);
                // Index 1 is cast rather than converted, so it must already be a string or null.
                // Any other type throws InvalidCastException, while null passes through as null.
                string EmptyPlaceHolder = (string)paramList[1];
                bool includeAll = Convert.ToBoolean(paramList[2]);
                return _jobProfitabilityReportService.LoadServiceableItems(isEmpty, EmptyPlaceHolder, includeAll);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadCustomers(ArrayList paramList)
        {
            return HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                bool isEmpty = Convert.ToBoolean(paramList[0]);
                string EmptyPlaceHolder = (string)paramList[1];
                bool includeAll = Convert.ToBoolean(paramList[2]);
                return _jobProfitabilityReportService.LoadCustomers(isEmpty, EmptyPlaceHolder, includeAll);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJobProfitabilityReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WSJobProfitabilityReportEntity>>(() =>
            {
                // The order is string, string, DateTime, DateTime, bool, bool. Convert.ToDateTime
                // parses text with the server's current culture, so a value like 03/04 can be read
                // as day/month or month/day. A null becomes DateTime.MinValue.
                return _jobProfitabilityReportService.GetJobProfitabilityReportData(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDateTime(paramList[2]),
                    Convert.ToDateTime(paramList[3]), Convert.ToBoolean(paramList[4]), Convert.ToBoolean(paramList[5]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetJobCostVarianceReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WSJobCostVarianceReportEntity>>(() =>
            {
                // This action uses the same six-value layout and conversions as the profitability
                // report above.
                return _jobProfitabilityReportService.GetJobCostVarianceReportData(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDateTime(paramList[2]),
                    Convert.ToDateTime(paramList[3]), Convert.ToBoolean(paramList[4]), Convert.ToBoolean(paramList[5]));
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadOwners(ArrayList paramList)
        {
            return HandleException<IEnumerable<Palladium.Entities.Workshop.OwnerEntity>>(() =>
            {
                // Unlike the two loaders above, the placeholder at index 1 goes through
                // Convert.ToString, so a non-string element is converted instead of throwing.
                return _jobProfitabilityReportService.LoadOwners(Convert.ToBoolean(paramList[0]), Convert.ToString(paramList[1]), Convert.ToBoolean(paramList[2]));
            });
        }
    }
}
