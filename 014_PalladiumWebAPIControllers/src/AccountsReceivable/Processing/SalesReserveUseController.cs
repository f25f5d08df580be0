/*
 * Exposes one GET action that returns invoice documents for sales reserve use from
 * SalesReserveUseService. It passes the service call as a delegate to the base class's
 * HandleException and returns its HttpResponseMessage.
 */
#region NameSpace
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class SalesReserveUseController : ApiController
    {

        /// <summary>
        /// Created per controller instance and only read by the single action.
        /// </summary>
        readonly SalesReserveUseService _salesReserveUseService;
        public SalesReserveUseController()
        {
            _salesReserveUseService = new SalesReserveUseService();
        }

        [HttpGet]
        public HttpResponseMessage GetSalesReserveUseInvoiceData()
        {
            return HandleException<IEnumerable<InvoiceDocEntity>>(() =>
            {
                return _salesReserveUseService.GetSalesReserveUseInvoiceData();
            });
        }
    }
}
