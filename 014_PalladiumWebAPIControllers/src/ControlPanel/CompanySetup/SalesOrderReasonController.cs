/*
 * Lists, adds, edits and deletes sales order reasons, each action forwarding to a
 * SalesOrderReasonService built in the constructor and run inside the inherited HandleException
 * helper.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region using...
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Web.Http;

    #endregion ...
    public class SalesOrderReasonController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private...

        /// <summary>
        /// Web API creates a controller for each request, so this service instance lasts one
        /// request.
        /// </summary>
        private readonly SalesOrderReasonService _salesOrderReasonService;

        #endregion

        #region constructors

        public SalesOrderReasonController()
        {
            _salesOrderReasonService = new SalesOrderReasonService();
        }

        #endregion

        #region GET

        public HttpResponseMessage GetAllSalesOrderReasons()
        {
            return HandleException<IEnumerable<SalesOrderReasonEntity>>(() =>
            {
                return _salesOrderReasonService.GetAllSalesOrderReasons();
            });
        }
        #endregion
        #region POST,PUT
        /// <summary>
        /// The entity binds from the JSON body, and with no verb prefix the action answers POST;
        /// the service returns a string result.
        /// </summary>
        public HttpResponseMessage AddSalesOrderReason(SalesOrderReasonEntity salesOrderReasonEntity)
        {
            return HandleException<string>(() =>
            {
                return _salesOrderReasonService.AddSalesOrderReason(salesOrderReasonEntity);
            });
        }

        /// <summary>
        /// This action uses the same binding and POST default as the add action, and the service's
        /// edit method gets the whole entity.
        /// </summary>
        public HttpResponseMessage EditSalesOrderReason(SalesOrderReasonEntity salesOrderReasonEntity)
        {
            return HandleException<string>(() =>
            {
                return _salesOrderReasonService.EditSalesOrderReason(salesOrderReasonEntity);
            });
        }
        #endregion
        #region DELETE
        /// <summary>
        /// The Delete prefix maps this action to HTTP DELETE, with the id from the URI and a
        /// boolean payload.
        /// </summary>
        public HttpResponseMessage DeleteSalesOrderReason(string id)
        {
            return HandleException<bool>(() =>
            {
                return _salesOrderReasonService.DeleteSalesOrderReason(id);
            });
        }
        #endregion
    }
}
