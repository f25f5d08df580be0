/*
 * Supplies the inventory list and customer-name lookup for sales item import, both read from
 * SalesItemImportService. Each action wraps one service call in a delegate given to the base
 * class's HandleException and returns its HttpResponseMessage.
 */
#region NameSpace
using System.Collections;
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
    /// SalesItemImport Controller for Web API
    /// </summary>

    public class SalesItemImportController : ApiController
    {
        /// <summary>
        /// Created in the constructor, so each controller instance has its own service object.
        /// </summary>
        readonly SalesItemImportService _salesItemImportService;
        public SalesItemImportController()
        {
            _salesItemImportService = new SalesItemImportService();
        }

        #region READ

        /// <summary>
        /// Gets the inventory data for the sales item import
        /// </summary>
        /// <returns>Http Response</returns>

        public HttpResponseMessage GetInvDataForSalesImport()
        {
            return HandleException<IEnumerable<InvEntity>>(() =>
            {
                return _salesItemImportService.GetInvDataForSalesImport();
            });
        }

        /// <summary>
        /// The id string is bound from the URI and forwarded unchanged, and the name comes back as
        /// a string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomerName(string id)
        {
            return HandleException<string>(() =>
            {
                return _salesItemImportService.GetCustomerName(id);
            });

        }
        

        #endregion

    }
}
