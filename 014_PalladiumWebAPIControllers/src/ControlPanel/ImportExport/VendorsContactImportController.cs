/*
 * Lists vendor contacts and imports a collection of them through VendorsContactImportService, with
 * each call wrapped in the base class's HandleException. A one-contact overload sits beside the
 * collection import but is hidden from routing.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class VendorsContactImportController : ApiController
    {
        private readonly VendorsContactImportService _vendorsContactImportService;

        public VendorsContactImportController()
        {
            _vendorsContactImportService = new VendorsContactImportService();
        }

        /// <summary>
        /// With no verb attribute, Web API maps this to GET from the Get prefix in its name.
        /// </summary>
        public HttpResponseMessage GetVendorContactsData()
        {
            return HandleException(() => _vendorsContactImportService.GetVendorContactsData());
        }

        /// <summary>
        /// Without an attribute or verb prefix this defaults to POST, and the collection binds from
        /// the request body.
        /// </summary>
        public HttpResponseMessage ImportVendorContacts(ObservableCollection<VendorContactsEntity> vendorContacts)
        {
            return HandleException(() => _vendorsContactImportService.ImportVendorContacts(vendorContacts));
        }

        /// <summary>
        /// NonAction keeps Web API from treating this overload as a second ImportVendorContacts
        /// action. Code can still call it directly.
        /// </summary>
        [NonAction]
        public HttpResponseMessage ImportVendorContacts(VendorContactsEntity vendorContacts)
        {
            return HandleException(() => _vendorsContactImportService.ImportVendorContacts(vendorContacts));
        }
    }
}
