/*
 * Serves sales order reason strings from BackOrdersService through a single GET action. The
 * service call is wrapped in a delegate and handed to the base class's HandleException, and
 * whatever HttpResponseMessage that returns is returned unchanged.
 */
#region NameSpace

using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// BackOrders Controller for Web API
    /// </summary>

    public class BackOrdersController : ApiController
    {
        /// <summary>
        /// Built once per controller instance in the constructor and only read afterwards.
        /// </summary>
        readonly BackOrdersService _backOrdersService;
        public BackOrdersController()
        {
            _backOrdersService = new BackOrdersService();
        }

        #region READ

        /// <summary>
        /// Gets the sales order reasons
        /// </summary>
        /// <returns>Http Response</returns>
        public HttpResponseMessage GetSOReasons()
        {
            return HandleException<IEnumerable<string>>(() =>
            {
                return _backOrdersService.GetSOReasons();
            });
        }

        #endregion
    }
}
