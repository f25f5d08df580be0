#region NameSpaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    /// <summary>
    /// Endpoints for exporting and importing customer contacts through
    /// CustomersContactImportService.
    /// </summary>
    public class CustomersContactImportController : WebAPI.Controllers.Common.ApiController
    {
        #region Constructors

        #region Fields

        /// <summary>
        /// Customers Import Service -Private Filed
        /// </summary>
        private readonly CustomersContactImportService _customersContactImportService;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the CustomersContactImportController
        /// </summary>
        public CustomersContactImportController()
        {
            _customersContactImportService = new CustomersContactImportService();
        }

        #endregion Constructors

        #region HTTP Get Request

        /// <summary>
        /// Get Customer Contact List for Export
        /// </summary>
        /// <returns>Customer Contact Import Export Entity</returns>
        public HttpResponseMessage GetCustomerContactsData()
        {
            return HandleException(() => _customersContactImportService.GetCustomerContactsData());
        }

        #endregion HTTP Get Request

        #region HTTP Post Request

        /// <summary>
        /// Import Customer Contact
        /// </summary>
        /// <param name="customerContacts">List of Customer Contact</param>
        /// <returns>This will save the customer Contact information</returns>
        public HttpResponseMessage ImportCustomerContacts(ObservableCollection<CustomerContactsEntity> customerContacts)
        {
            // This is the HTTP-reachable import. It takes the whole collection and passes it to
            // the service in one call.
            return HandleException(() => _customersContactImportService.ImportCustomerContacts(customerContacts));
        }

        /// <summary>
        /// NonAction hides this single-contact overload from routing, so a request to
        /// ImportCustomerContacts always binds the collection version. Code can still call it
        /// directly.
        /// </summary>
        [NonAction]
        [HttpPost]
        public HttpResponseMessage ImportCustomerContacts(CustomerContactsEntity customerContacts)
        {
            return HandleException(() => _customersContactImportService.ImportCustomerContacts(customerContacts));
        }

        #endregion HTTP Post Request
    }
}
