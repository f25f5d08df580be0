/*
 * Loads inventory container data and imports a collection of containers through
 * InvContainerItemsImportService, wrapping each call in the base class's HandleException. A
 * single-item import overload sits beside the collection one but is kept out of routing.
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
    public class InvContainerItemsImportController : ApiController
    {
        private readonly InvContainerItemsImportService _invContainerItemsImportService;

        public InvContainerItemsImportController()
        {
            _invContainerItemsImportService = new InvContainerItemsImportService();
        }

        /// <summary>
        /// There is no verb attribute, so Web API's naming convention maps this to GET because the
        /// name starts with Get.
        /// </summary>
        public HttpResponseMessage GetInvContainerData()
        {
            return HandleException(() => _invContainerItemsImportService.GetInvContainerData());
        }

        /// <summary>
        /// This is also unattributed and has no verb prefix, so Web API treats it as POST, and the
        /// complex collection parameter binds from the request body.
        /// </summary>
        public HttpResponseMessage ImportInvContainers(ObservableCollection<InvContainerEntity> invContainerItems)
        {
            return HandleException(() => _invContainerItemsImportService.ImportInvContainers(invContainerItems));
        }

        /// <summary>
        /// NonAction stops Web API from routing to this overload, so two ImportInvContainers
        /// actions never compete for one request. Code can still call it directly.
        /// </summary>
        [NonAction]
        public HttpResponseMessage ImportInvContainers(InvContainerEntity invContainerItem)
        {
            return HandleException(() => _invContainerItemsImportService.ImportInvContainers(invContainerItem));
        }
    }
}
