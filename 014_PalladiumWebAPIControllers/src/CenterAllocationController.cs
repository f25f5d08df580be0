/*
 * Web API endpoints for center allocation. Each action forwards its arguments to the one
 * CenterAllocationService this controller creates and returns the response from HandleException.
 * The GET actions take a long id and a boolean id1 from the request. The two POST actions take a
 * JSON array whose positions carry the lines and the flags.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class CenterAllocationController : Common.ApiController
    {
        private readonly CenterAllocationService _centerAllocationService;

        private CenterAllocationController()
        {
            _centerAllocationService = new CenterAllocationService();
        }

        /// <summary>
        /// id and id1 are bound from the request by those names and are passed through unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage CheckForCenterAllocatedTransaction(long id, bool id1)
        {
            return HandleException(() => _centerAllocationService.CheckForCenterAllocatedTransaction(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage CheckForCenterAllocationAmount(long id, bool id1)
        {
            return HandleException(() => _centerAllocationService.CheckForCenterAllocationAmount(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetActiveCentersTemplates()
        {
            return HandleException(() => _centerAllocationService.GetActiveCentersTemplates());
        }

        [HttpGet]
        public HttpResponseMessage GetCenterLinesForJournal(long id, bool id1)
        {
            return HandleException(() => _centerAllocationService.GetCenterLinesForJournal(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetCentersTemplatesDetails(string id)
        {
            return HandleException(() => _centerAllocationService.GetCentersTemplatesDetails(id));
        }

        [HttpGet]
        public HttpResponseMessage GetLinesCheckSecurity(string id)
        {
            return HandleException(() => _centerAllocationService.GetLinesCheckSecurity(id));
        }

        [HttpPost]
        public HttpResponseMessage CentersEntInsert(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must deserialize as a JArray of line objects. A missing element or an
                // element of another type throws inside the lambda, so the exception reaches
                // HandleException instead of escaping the action.
                var rLines = ((JArray)paramList[0]).ToObject<List<CenterEntEntity>>();
                // Convert.ToBoolean accepts a JSON boolean, the strings "true" or "false", or a
                // number, where any nonzero value gives true.
                var isLastYear = Convert.ToBoolean(paramList[1]);

                return _centerAllocationService.CentersEntInsert(rLines, isLastYear);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCentersJournalData(long id, bool id1)
        {
            return HandleException(() => _centerAllocationService.GetCentersJournalData(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage GetCentersAllocatedTransaction(long id, bool id1)
        {
            return HandleException(() => _centerAllocationService.GetCentersAllocatedTransaction(id, id1));
        }

        [HttpGet]
        public HttpResponseMessage RemoveCentersAllocations(long id, bool id1)
        {
            return HandleException(() => _centerAllocationService.RemoveCentersAllocations(id, id1));
        }

        [HttpPost]
        public HttpResponseMessage RecordCenters(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The layout matches CentersEntInsert with one more flag at position 2. A body
                // such as [[...lines...], false, true] records the lines with isLastYear false and
                // isAdjusting true.
                var rLines = ((JArray)paramList[0]).ToObject<List<CenterEntEntity>>();
                var isLastYear = Convert.ToBoolean(paramList[1]);
                var isAdjusting = Convert.ToBoolean(paramList[2]);

                return _centerAllocationService.RecordCenters(rLines, isLastYear, isAdjusting);
            });
        }
    }
}
