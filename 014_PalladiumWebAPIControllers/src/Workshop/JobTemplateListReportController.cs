/*
 * Supplies the drop-down sources and the listing rows for the workshop job template list report.
 * Each POST is forwarded to a JobTemplateListReportService built in the constructor, with the
 * positional ArrayList converted by index inside the delegate given to HandleException.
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
    public class JobTemplateListReportController : Common.ApiController
    {
        private readonly JobTemplateListReportService _jobTemplateListReportService;

        public JobTemplateListReportController()
        {
            _jobTemplateListReportService = new JobTemplateListReportService();
        }

        [HttpPost]
        public HttpResponseMessage LoadJobTempleteList(ArrayList paramList)
        {
            return HandleException<IEnumerable<JobTemplateEntity>>(() =>
            {
                bool isEmpty = Convert.ToBoolean(paramList[0]);
                // This is a direct cast, so index 1 must be a string or null; any other type
                // throws InvalidCastException.
                string EmptyPlaceHolder = (string)paramList[1];
                bool includeAll = Convert.ToBoolean(paramList[2]);
                return _jobTemplateListReportService.LoadJobTempleteList(isEmpty, EmptyPlaceHolder, includeAll);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadServiceableItemTypeList(ArrayList paramList)
        {
            return HandleException<IEnumerable<ServiceableItemTypesEntity>>(() =>
            {
                bool isEmpty = Convert.ToBoolean(paramList[0]);
                string EmptyPlaceHolder = (string)paramList[1];
                bool includeAll = Convert.ToBoolean(paramList[2]);
                return _jobTemplateListReportService.LoadServiceableItemTypeList(isEmpty, EmptyPlaceHolder, includeAll);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetJobTemplateListReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<WSJobTemplateListingReportEntity>>(() =>
            {
                // The order is string, string, bool. Null strings become empty and a null flag
                // becomes false.
                return _jobTemplateListReportService.GetJobTemplateListReportData(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToBoolean(paramList[2]));
            });
        }
    }
}
