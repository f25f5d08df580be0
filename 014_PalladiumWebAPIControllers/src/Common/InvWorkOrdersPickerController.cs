using Palladium.BusinessService;
using Palladium.WebAPI.Controllers;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Common
{
    /// <summary>
    /// Contractor to handle all the web API calls releted to the work orders picker
    /// </summary>
    /// <seealso cref="Palladium.WebAPI.Controllers.Common.ApiController" />
    public class InvWorkOrdersPickerController : ApiController
    {
        #region Fields

        /// <summary>
        /// The service is initialized inline rather than in a constructor, so each controller
        /// instance gets its own service.
        /// </summary>
        InvWorkOrdersPickerService _invWorkOrdersPickerService = new InvWorkOrdersPickerService();

        #endregion

        #region HTTPGET

        /// <summary>
        /// Gets the inv work order document details.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="selectionField">The selection field.</param>
        /// <param name="assemblyLaunched">if set to <c>true</c> [assembly launched].</param>
        /// <param name="workCentre">The work centre.</param>
        /// <param name="workCentreCode">The work centre code.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="sort">The sort.</param>
        /// <returns>
        /// work order data
        /// </returns>
        [HttpGet]
        public HttpResponseMessage GetInvDocDetails(string type, string selectionField, bool assemblyLaunched, string workCentre, string workCentreCode, string startDate, string endDate, string sort)
        {
            return HandleException(() =>
            {
                // startDate and endDate stay strings and are forwarded unparsed, so their format
                // is whatever the service call accepts. sort is likewise passed through as text.
                return _invWorkOrdersPickerService.GetInvDocDetails(type, selectionField, assemblyLaunched, workCentre, workCentreCode, startDate, endDate, sort);
            });
        }

        #endregion
    }
}
