/*
 * Exposes one GET endpoint that returns what CustomerAddLinkedService.GetCustomerAddLinked yields.
 * The call runs inside the delegate given to the inherited HandleException, and HandleException's
 * HttpResponseMessage becomes the reply.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.BatchSending
{
    public class CustomerAddLinkedController : Common.ApiController
    {
        private readonly CustomerAddLinkedService _customerAddLinkedService;

        public CustomerAddLinkedController()
        {
            // The service is built per controller instance, and Web API creates a controller per
            // request, so each request gets its own service object.
            _customerAddLinkedService = new CustomerAddLinkedService();
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerAddLinked()
        {
            return HandleException(() =>
            {
                return _customerAddLinkedService.GetCustomerAddLinked();
            });
        }
    }
}
