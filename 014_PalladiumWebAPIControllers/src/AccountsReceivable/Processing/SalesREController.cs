/*
 * Lists SalesRE records and deletes one by ID through SalesREPickerService. Both actions hand a
 * single service call to the base class's HandleException. Their attributes make the list action
 * answer HTTP GET and the delete action HTTP DELETE.
 */
#region NameSpace

using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// SalesRE Controller for Web API
    /// It supports get/delete operation
    /// </summary>

    public class SalesREController : ApiController
    {
        /// <summary>
        /// The field's type is SalesREPickerService, not a service named after this controller; it
        /// is created once per controller instance.
        /// </summary>
        readonly SalesREPickerService _salesREPickerService;
        public SalesREController()
        {
            _salesREPickerService = new SalesREPickerService();
        }
        #region GET LIST

        [HttpGet]
        public HttpResponseMessage GetSalesRecurringData()
        {
            return HandleException<IEnumerable<SalesREEntity>>(() =>
            {
                return _salesREPickerService.GetSalesRecurringData();
            });
        }

        /// <summary>
        /// Deletes the recurring entry for that ID.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteREEntry(string id)
        {
            return HandleException<string>(() =>
            {
                return _salesREPickerService.DeleteREEntry(id);
            });
        }

        #endregion
    }
}
