/*
 * Exposes job-transfer operations over HTTP: listing work centres, reading the jobs held at a work
 * centre, checking a target work centre for a job, and moving a job from one work centre to
 * another. Every action hands its arguments to the single ManufactureTransferJobsService instance
 * the controller holds. Each call is wrapped in HandleException, which builds the
 * HttpResponseMessage from the value returned. GET actions bind simple query values, while the
 * POST actions unpack a positional list, so callers must send the elements in the order each
 * method reads them.
 */
using System.Net.Http;
using System;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.Manufacturing;
using System.Collections.Generic;
using Palladium.Entities.Manufacturing;

namespace Palladium.WebAPI.Controllers.JobTransfer
{
    public class JobTransferController : ApiController
    {
           private readonly ManufactureTransferJobsService _jobTransferService = new ManufactureTransferJobsService();
        public JobTransferController()
        {
           
        }


        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetWorkCentres(bool id)
        {
            return HandleException(() =>
            {
                return _jobTransferService.GetWorkCentres(id);
            });
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetWorkCentreCount(string WCCodeTo, string JBDocID)
        {
            return HandleException(() =>
            {
                return _jobTransferService.GetWorkCentreCount(WCCodeTo, JBDocID);
            });
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage UpdateJobWorkCentre(string fromWorkCentre, string toWorkCentre, string jbDocID, string userName)
        {
            return HandleException(() =>
            {
                return _jobTransferService.UpdateJobWorkCentre(fromWorkCentre, toWorkCentre, jbDocID, userName);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetJobsbyWorkCentre(List<object> paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString turns a null first element into an empty string rather than
                // throwing, but an empty list still throws an index error inside HandleException.
                string workCentreCode = Convert.ToString(paramList[0]);

                return _jobTransferService.GetJobsbyWorkCentre(workCentreCode);
            });
        }


		[System.Web.Http.HttpPost]
		public HttpResponseMessage ValidateJobNumbersUpdate(List<string> paramList)
		{
			return HandleException(() =>
			{
				string strWCCodeTo = paramList[0];
				string strJBDocID = paramList[1];

				return _jobTransferService.ValidateJobNumbersUpdate(strWCCodeTo, strJBDocID);
			});
		}

		[System.Web.Http.HttpPost]
		public HttpResponseMessage UpdateWorkCentre(List<string> paramList)
		{
			return HandleException(() =>
			{
				// Elements are expected in the order from, to, document id, user name; a list with
				// fewer than four entries throws before the service is reached.
				string strWCCodeFrom = paramList[0];
				string strWCCodeTo = paramList[1];
				string strJBDocID = paramList[2];
				string ItUserName = paramList[3];

				return _jobTransferService.UpdateWorkCentre(strWCCodeFrom, strWCCodeTo, strJBDocID, ItUserName);
			});
		}

	}
}
