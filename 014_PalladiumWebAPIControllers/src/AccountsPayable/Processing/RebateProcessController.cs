/*
 * Forwards rebate queries to a RebateProcessService built with the controller and returns each
 * result through HandleException. Inputs are plain request values: none, a vendor name, a part
 * number, or a vendor name with a start and end date.
 */
using Palladium.BusinessService.AccountPayable.Processing;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class RebateProcessController : ApiController
    {
        private RebateProcessService _rebateProcessService;
        public RebateProcessController()
        {
            _rebateProcessService = new RebateProcessService();
        }

        [HttpGet]
        public HttpResponseMessage GetCategoryData()
        {
            return HandleException(() =>
            {
                return _rebateProcessService.GetCategoryData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRebateProcessDataList(string vendName)
        {
            return HandleException(() =>
            {
                return _rebateProcessService.GetRebateProcessDataList(vendName);
            });
        }

        /// <summary>
        /// Nothing here checks that startDate precedes endDate; both dates reach the service
        /// exactly as bound.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRebateProcessList(string vendName, DateTime startDate, DateTime endDate)
        {
            return HandleException(() =>
            {
                return _rebateProcessService.GetRebateProcessList(vendName, startDate, endDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvTypeData(string partNum)
        {
            return HandleException(() =>
            {
                return _rebateProcessService.GetInvTypeData(partNum);
            });
        }
    }
}
