/*
 * Serves customer and price list lookups for batch price list sending through
 * CustomerPricelistSendService. List-style requests arrive as an ArrayList whose elements are read
 * by position and unboxed with direct casts. The GET actions take either nothing or a single id.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.BatchSending
{
    public class CustomerPricelistSendController : Common.ApiController
    {
        private readonly CustomerPricelistSendService _customerPricelistSendService;
        public CustomerPricelistSendController()
        {
            _customerPricelistSendService = new CustomerPricelistSendService();
        }

        [HttpPost]
        public HttpResponseMessage SearchCustomerForPricelistsSend(ArrayList paramList)
        {
            return HandleException(() =>
            {
               // Direct casts need exact types: element 0 must be a boxed bool, and elements 1 and
               // 2 must be strings or null. A JSON string such as "true" in slot 0 throws
               // InvalidCastException, which Convert.ToBoolean would not.
               return _customerPricelistSendService.SearchCustomerForPricelistsSend((bool)paramList[0], (string)paramList[1], (string)paramList[2]);
            });
        }
        
        [HttpGet]
        public HttpResponseMessage GetPriceLists()
        {
            return HandleException(() =>
            {
                return _customerPricelistSendService.GetPricelists();
            });
        }
        [HttpGet]
        public HttpResponseMessage GetPricelistsByDate(string id)
        {
            return HandleException(() =>
            {
                return _customerPricelistSendService.GetPricelistsByDate(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerListForEmail()
        {
            return HandleException(() =>
            {
                return _customerPricelistSendService.GetCustomerListForEmail();
            });
        }

        /// <summary>
        /// No verb attribute is set, so Web API's naming convention maps this Get-prefixed action
        /// to GET. Its three positional strings go to the service in order.
        /// </summary>
        public HttpResponseMessage GetPriceBasedID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _customerPricelistSendService.GetPriceBasedID((string)paramList[0], (string)paramList[1], (string)paramList[2]);
            });
        }

        public HttpResponseMessage GetPriceListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads four positions by direct cast: strings at 0 to 2 and a bool at 3. A list
                // shorter than four throws ArgumentOutOfRangeException.
                return _customerPricelistSendService.GetPriceListReportData((string)paramList[0], (string)paramList[1], (string)paramList[2], (bool)paramList[3]);
            });
        }
    }
}
