/*
 * Handles goods-received lookups. The GET action passes a document number straight to
 * GRVReceivingService. The POST action unpacks a three-entry ArrayList by position before calling
 * the service, and both run inside the inherited HandleException.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class GRVReceivingController : ApiController
    {
        /// <summary>
        /// Built in the constructor and shared by both actions of one controller instance.
        /// </summary>
        private GRVReceivingService _gRVReceivingService;
        public GRVReceivingController()
        {
            _gRVReceivingService = new GRVReceivingService();
        }

        [HttpGet]
        public HttpResponseMessage GetUserDataGRV(string docNumber)
        {
            return HandleException(() =>
            {
                return _gRVReceivingService.GetUserDataGRV(docNumber);
            });
        }

        /// <summary>
        /// The list holds [0] receiving document id, [1] location id, [2] showAll. showAll is
        /// converted with Convert.ToInt32, so a posted bool true becomes 1 and false becomes 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocREVDTGRV(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var receivingDocId = Convert.ToString(paramList[0]);
                var locationId = Convert.ToInt32(paramList[1]);
                var showAll = Convert.ToInt32(paramList[2]);

                return _gRVReceivingService.GetInvoiceDocREVDTGRV(receivingDocId, locationId, showAll);
            });
        }
    }
}
