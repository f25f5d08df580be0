/*
 * Serves the issue-work-in-progress screen. It hands out the next document number, lists work
 * centres, lists the jobs at a work centre, and returns a job's inventory, labour, machinery and
 * recovery-cost lines. It then posts the whole issue as one IssueWIPData object. All actions
 * delegate to one ManufactureIssueWorkInProgressService created with the controller, wrapped in
 * HandleException. The POST lookups take a positional List<object>, so element order matters.
 */
using System.Net.Http;
using System;
using System.Collections.Generic;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.Manufacturing;
using Palladium.BusinessService.Manufacturing;

namespace Palladium.WebAPI.Controllers.Manufacturing
{
    public class IssueWorkInProgressController : ApiController
    {
        private readonly ManufactureIssueWorkInProgressService _manufactureIssueWorkInProgressService = new ManufactureIssueWorkInProgressService();
        public IssueWorkInProgressController()
        {
            
        }


        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetNextWIPDocumentNumber()
        {
            return HandleException(() =>
            {
                return _manufactureIssueWorkInProgressService.GetNextDocumentNumberManufacture();
            });
        }


        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetWorkCentres()
        {
            return HandleException(() =>
            {
                return _manufactureIssueWorkInProgressService.GetWorkCentres();
            });
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetWorkCentresWIP(bool id)
        {
            return HandleException(() =>
            {
                return _manufactureIssueWorkInProgressService.GetWorkCentresWIP(id);
            });
        }
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetJobListWIP(List<object> paramList)
        {
            return HandleException(() =>
            {
                string workCentreCode = Convert.ToString(paramList[0]);
                // Convert.ToInt32 accepts numeric or numeric-string elements: a null element gives
                // 0, a boolean true gives 1, and a non-numeric string throws FormatException
                // inside HandleException.
                int WCId = Convert.ToInt32(paramList[1]);
                int conoCheckbox = Convert.ToInt32(paramList[2]);


                return _manufactureIssueWorkInProgressService.GetJobListWIP(workCentreCode, WCId, conoCheckbox);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInventoryWIPByJobNumber(List<object> paramList)
        {
            return HandleException(() =>
            {
                // For the four per-job queries the job identifier is element 0 and the work centre
                // code is element 1. Swapping them raises no error here; it only passes different
                // lookup keys to the service.
                string strJBDocID = Convert.ToString(paramList[0]);
                string workCentreCode = Convert.ToString(paramList[1]);
                return _manufactureIssueWorkInProgressService.GetInventoryWIPByJobNumber(strJBDocID, workCentreCode);
            });
        }


        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetLabourWIPByJobNumber(List<object> paramList)
        {
            return HandleException(() =>
            {
                string strJobNumber = Convert.ToString(paramList[0]);
                string workCentreCode = Convert.ToString(paramList[1]);
                return _manufactureIssueWorkInProgressService.GetLabourWIPByJobNumber(strJobNumber, workCentreCode);
            });
        }


        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetMachineryWIPByJobNumber(List<object> paramList)
        {
            return HandleException(() =>
            {
                string strJobNumber = Convert.ToString(paramList[0]);
                string workCentreCode = Convert.ToString(paramList[1]);
                return _manufactureIssueWorkInProgressService.GetMachineryWIPByJobNumber(strJobNumber, workCentreCode);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetRecoveryCostsWIPByJobNumber(List<object> paramList)
        {
            return HandleException(() =>
            {
                string strJobNumber = Convert.ToString(paramList[0]);
                string workCentreCode = Convert.ToString(paramList[1]);
                return _manufactureIssueWorkInProgressService.GetRecoveryCostsWIPByJobNumber(strJobNumber, workCentreCode);
            });
        }


        /// <summary>
        /// Unlike the lookups, this action binds a whole IssueWIPData from the request and passes
        /// it to the service without any conversion.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage ProcessWIP(IssueWIPData id)
        {
            return HandleException(() =>
            {
                return _manufactureIssueWorkInProgressService.ProcessWIP(id);
            });
        }







    }
}
