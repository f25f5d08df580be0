/*
 * A single GET action that returns sales order reason data from SalesOrderReasonCodeService. The
 * call is wrapped in HandleException so the base class builds the response.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class SalesOrderReasonCodeController : Common.ApiController
    {
        private readonly SalesOrderReasonCodeService _salesOrderReasonCodeService;

        /// <summary>
        /// The service is created fresh for each controller instance.
        /// </summary>
        public SalesOrderReasonCodeController()
        {
            _salesOrderReasonCodeService = new SalesOrderReasonCodeService();
        }

        [HttpGet]
        public HttpResponseMessage GetSalesOrderReasonsData()
        {
            return HandleException(() => _salesOrderReasonCodeService.GetSalesOrderReasonsData());
        }
    }
}
