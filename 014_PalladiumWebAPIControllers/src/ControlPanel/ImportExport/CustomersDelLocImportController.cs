/*
 * Exposes customer delivery location export and import by passing each request to a
 * CustomersDelLocImportExportService built in the constructor. Each action runs its service call
 * as a delegate inside the base HandleException and returns that method's HttpResponseMessage.
 */
#region NameSpaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class CustomersDelLocImportController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        /// <summary>
        /// Customers Import Service -Private Filed
        /// </summary>
        private readonly CustomersDelLocImportExportService _customersDelLocImportExportService;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomersDelLocImportController" /> class.
        /// </summary>
        public CustomersDelLocImportController()
        {
            _customersDelLocImportExportService = new CustomersDelLocImportExportService();
        }

        #region HTTP Get Request

        /// <summary>
        /// Return Customers list while export
        /// </summary>
        /// <returns>Customers Entities</returns>
        public HttpResponseMessage GetCustomerDelLoc()
        {
            return HandleException(() => _customersDelLocImportExportService.GetCustomerDelLocData());
        }

        #endregion HTTP Get Request

        #region HTTP Post Request

        /// <summary>
        /// Import Customers
        /// </summary>
        /// <param name="customersLoc">customersLoc</param>
        public HttpResponseMessage ImportCustomerDelLoc(ObservableCollection<CustomerLocEntity> customersLoc)
        {
            // The whole collection goes to the service in one call. It is null when Web API cannot
            // bind a body, for example when the request has none.
            return HandleException(() => _customersDelLocImportExportService.ImportCustomerDelLoc(customersLoc));
        }

        /// <summary>
        /// [NonAction] keeps this single-item overload out of routing, so only the collection
        /// overload is reachable over HTTP and the two same-named methods cannot clash during
        /// action selection. This overload can only be called from code.
        /// </summary>
        [NonAction]
        [HttpPost]
        public HttpResponseMessage ImportCustomerDelLoc(CustomerLocEntity item)
        {
            return HandleException(() => _customersDelLocImportExportService.ImportCustomerDelLoc(item));
        }

        #endregion HTTP Post Request
    }
}
