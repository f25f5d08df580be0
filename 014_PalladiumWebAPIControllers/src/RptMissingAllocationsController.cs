/*
 * Exposes one POST endpoint that reads a date range and two integer filters from a positional
 * array and returns the missing-allocation rows produced by RptMissingAllocationsService. The
 * service is created in the constructor. The action passes its work to the inherited
 * HandleException as a lambda, and the lambda's return value becomes the HttpResponseMessage.
 */
using Palladium.BusinessService.Business.Reports;
using Palladium.BusinessService.Workshop;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.Business;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http.Headers;
using HttpPostAttribute = System.Web.Mvc.HttpPostAttribute;

namespace Palladium.WebAPI.Controllers
{
    public class RptMissingAllocationsController : ApiController
    {
        private RptMissingAllocationsService _RptMissingAllocationsService;

        public RptMissingAllocationsController()
        {
            _RptMissingAllocationsService = new RptMissingAllocationsService();
        }
        #region Missing Allocation Of Business

        [HttpPost]
        public System.Net.Http.HttpResponseMessage rptBusinessMissingAllocations( ArrayList paramList)
        {
            return HandleException(() =>
            {

                // paramList is read by position: [0] start date, [1] end date, [2] customer, [3]
                // supplier. A list shorter than four elements throws inside the lambda, and a null
                // element converts to DateTime.MinValue or 0.
                DateTime StrDateFrom = Convert.ToDateTime(paramList[0]);

                DateTime StrDateTo = Convert.ToDateTime(paramList[1]);

                int intCustomer = Convert.ToInt32(paramList[2]);

                int intSupplier = Convert.ToInt32(paramList[3]);



                IEnumerable<RptMissingAllocationsEntity> MissingAllocationBusiness = _RptMissingAllocationsService.rptBusinessMissingAllocations(StrDateFrom, StrDateTo, intCustomer, intSupplier);

                return MissingAllocationBusiness;
            });
        }

        #endregion

    }
}
