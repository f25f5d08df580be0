/*
 * Returns the result of OrderItemImportService.GetCoOpts through the base controller's
 * HandleException wrapper, using one service instance that the constructor creates for each
 * controller instance.
 */
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.AccountsReceivable;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class OrderItemImportController : ApiController
    {
        private readonly OrderItemImportService _orderItemImportService;

        public OrderItemImportController()
        {
            // The field is readonly, so this constructor is the only place the service can be
            // assigned.
            _orderItemImportService = new OrderItemImportService();
        }

        /// <summary>
        /// Gets the co opts.
        /// </summary>
        public HttpResponseMessage GetCoOpts()
        {
            return HandleException(() => _orderItemImportService.GetCoOpts());
        }
    }
}
