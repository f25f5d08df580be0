using System.Net.Http;
using System.Web.Mvc;
using Palladium.BusinessService;


namespace Palladium.WebAPI.Controllers.Common
{
    public class InvOnOrderController : ApiController
    {
        #region Fields
        InvOnOrderService _invOnOrderService;
        #endregion

        #region Constructor

        /// <summary>
        /// initialize the class
        /// </summary>
        public InvOnOrderController()
        {
            _invOnOrderService = new InvOnOrderService();
        }

        #endregion

        #region HTTPGET

        /// <summary>
        /// Syncs the on order quantities for a document - GETService
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage SyncOnOrder(string docNumber, bool isFromIBT = false, string SQCriteria = "")
        {
            // isFromIBT defaults to false and SQCriteria to an empty string when omitted, so only
            // docNumber must be supplied.
            return HandleException(() =>
            {
                return _invOnOrderService.SyncOnOrder(docNumber, isFromIBT, SQCriteria);
            });
        }
        #endregion
        #region HTTPGET

        /// <summary>
        /// Syncs the on order quantities for parts and locations - GETService
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        public HttpResponseMessage SyncOnOrder(string partNumbers, string locations)
        {
            // This overload is keyed by partNumbers and locations instead of a document. Both are
            // plain strings, forwarded without splitting.
            return HandleException(() =>
            {
                return _invOnOrderService.SyncOnOrder(partNumbers, locations);
            });
        }
        #endregion
    }
}
