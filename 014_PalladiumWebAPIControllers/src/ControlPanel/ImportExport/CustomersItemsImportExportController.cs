using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{

    /// <summary>
    /// Customer items import; a whole collection or a single item can be posted.
    /// </summary>
    public class CustomersItemsImportExportController : ApiController
    {
        readonly CustomersItemsImportExportService _customersImportExportService;

        public CustomersItemsImportExportController()
        {
            _customersImportExportService = new CustomersItemsImportExportService();
        }

        /// <summary>
        /// Get Customer Items Data
        /// </summary>
        /// <param name="id">Customer Number</param>
        /// <returns></returns>
        public HttpResponseMessage GetCustomerItemsData(string id)
        {
            return HandleException(() =>
            {
                return _customersImportExportService.GetCustomerItemsData(id);
            });
        }

        /// <summary>
        /// Import function to save customer items
        /// </summary>
        /// <param name="customerItems">Observable Collection of items that need to be imported</param>
        public HttpResponseMessage ImportCustomerItems(ObservableCollection<CustomerItemEntity> customerItems)
        {
            return HandleException(() =>
            {
                return _customersImportExportService.ImportCustomerItems(customerItems);
            });
        }

        /// <summary>
        /// Overload by parameter type alone; Web API cannot pick between the two ImportCustomerItems
        /// actions from the body, so this one is exposed under its own action name.
        /// </summary>
        [System.Web.Http.ActionName("ImportCustomerItem")]
        public HttpResponseMessage ImportCustomerItems(CustomerItemEntity item)
        {
            return HandleException(() =>
            {
                return _customersImportExportService.ImportCustomerItems(item);
            });
        }
    }

}
