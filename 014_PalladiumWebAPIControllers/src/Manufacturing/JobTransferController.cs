/*
 * Web API endpoints for moving manufacturing jobs between work centres, each forwarding to one
 * ManufactureTransferJobsService held per controller instance. The POST actions take their
 * arguments as a positional list, so the client must send values in the exact index order each
 * action reads, and a shorter list throws inside the HandleException delegate.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using Palladium.BusinessService.Manufacturing;
using Palladium.Common;
using Palladium.Entities.Inventory;
using Palladium.Entities.Manufacturing;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Manufacturing
{
    public class JobTransferController : Common.ApiController
    {
        /// <summary>
        /// Defines the service used to transfer manufacturing jobs
        /// </summary>
        private readonly ManufactureTransferJobsService _jobTransferService = new ManufactureTransferJobsService();

        [HttpGet]
        public HttpResponseMessage GetWorkCentres()
        {
            // A fixed false is passed as the service's only argument.
            return HandleException(() => _jobTransferService.GetWorkCentres(false));
        }
        [HttpPost]
        public HttpResponseMessage GetJobsbyWorkCentre(List<object> paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString turns the untyped element into a string, and a null element
                // becomes an empty string rather than null.
                string pWorkCentre = Convert.ToString(paramList[0]);
                return _jobTransferService.GetJobsbyWorkCentre(pWorkCentre);
            });
        }
         
        [HttpPost]
        public HttpResponseMessage ValidateJobNumbersUpdate(List<string> paramList)
        {
            return HandleException(() =>
            {
                // Here the work centre comes first and the job numbers second, the reverse of the
                // order UpdateWorkCentre reads.
                string pWorkCentre = paramList[0];
                string pWorkJobNumbers = paramList[1];
                return _jobTransferService.ValidateJobNumbersUpdate(pWorkCentre, pWorkJobNumbers);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateWorkCentre(List<string> paramList)
        {
            return HandleException(() =>
            {
                // Expected order is job numbers, source work centre, target work centre, then user
                // name.
                string pWorkJobNumbers = paramList[0];
                string pFromWorkCentre = paramList[1];
                string pToWorkCentre = paramList[2];
                string pUserName = paramList[3];
                return _jobTransferService.UpdateWorkCentre(pWorkJobNumbers,pFromWorkCentre,pToWorkCentre,pUserName);
            });
        }
    }
}
