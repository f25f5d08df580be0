/*
 * Exposes goods-receiving operations over HTTP by forwarding each request to one
 * GoodsReceivingService and returning its result. Every action hands a lambda to the inherited
 * HandleException, which produces the HttpResponseMessage, so the service work runs inside that
 * wrapper. Most lookups come in pairs: a GET that takes the id from the route or query string, and
 * a POST that takes it as the first element of a JSON array body.
 */
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities.AccountsPayable;

using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    public class GoodsReceivingController : Common.ApiController
    {
        /// <summary>
        /// Created along with the controller, and Web API builds a controller per request, so each
        /// request gets its own service instance.
        /// </summary>
        private readonly GoodsReceivingService _objGoodsReceivingService = new GoodsReceivingService();

        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderDocData(string id)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetPurchaseOrderDocData(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage AddUpdateGRV(GRVDocEntity grvDoc)
        {
            return HandleException(() =>
            {
                // The posted document goes to ProcessGRV as it is; this action does no validation
                // of its own.
                return _objGoodsReceivingService.ProcessGRV(grvDoc);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderStatus(string id)
        {
            return HandleException(() =>
            {
                // Despite the action's name, it returns whatever CheckPOQtyAfterGRV yields for the
                // given order id.
                return _objGoodsReceivingService.CheckPOQtyAfterGRV(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchaseOrderStatus(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only element 0 is read and extra elements are ignored. Convert.ToString turns a
                // JSON null into an empty string, and an empty array makes the indexer throw
                // inside HandleException.
                return _objGoodsReceivingService.CheckPOQtyAfterGRV(System.Convert.ToString(paramList[0]));
            });
        }

        /// <summary>
        /// AllowAnonymous exempts only this GET overload from authorization filters; the POST
        /// overload below still goes through them.
        /// </summary>
        [HttpGet]
        [AllowAnonymous]
        public HttpResponseMessage GetSerialInfoByPartnumber(string id)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetSerialInfoByPartnumber(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSerialInfoByPartnumber(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetSerialInfoByPartnumber(System.Convert.ToString(paramList[0]));
            });
        }

        [HttpGet]
        public HttpResponseMessage GetGRVOrderDocData(string id)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetGRVOrderDocData(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetGRVOrderDocData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _objGoodsReceivingService.GetGRVOrderDocData(System.Convert.ToString(paramList[0]));
            });
        }

    }
}
