/*
 * Serves inventory location import, passing each action to one InvLocImportService created with
 * the controller. GetInvLocation, GetInventoryLocData and GetCountInvLocImport read data, and
 * ImportInventoryLocation writes either a whole collection or, through a separately named action,
 * one item. Positional ArrayList requests depend on the element order and types that
 * GetInventoryLocData reads.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class InvLocImportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Fields

        private readonly InvLocImportService _invLocImportService;

        #endregion

        /// <summary>
        /// Constructor
        /// Routes API call requests to InvLocImportController BL Service for InventoryLocationImport
        /// </summary>
        public InvLocImportController()
        {
            _invLocImportService = new InvLocImportService();
        }

        #region Inventory Location Import

        /// <summary>
        /// To Get the Inventory Location data
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetInvLocation()
        {
            return HandleException(() => _invLocImportService.GetInvLocation());
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryLocData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order differs from the inventory import: the path comes first, then format,
                // location flag and import flag. The last element must arrive as a real Boolean,
                // because it is unboxed rather than converted.
                var userPathFile = (string)paramList[0];
                var exportImportFormat = Convert.ToInt16(paramList[1]);
                var invLocationFlag = Convert.ToInt16(paramList[2]);
                var isImportChecked = (bool)paramList[3];
                return _invLocImportService.GetInventoryLocData(userPathFile,exportImportFormat,invLocationFlag,isImportChecked);
            });
             
        }


        // POST api/InvLocImport/ImportInventoryLocation/

        public HttpResponseMessage ImportInventoryLocation(ObservableCollection<ImportInvLocEntity> inventoryLocations)
        {
            // This collection form has no verb attribute and no verb prefix, so Web API's default
            // makes it a POST action. A null or empty collection is forwarded to the service as
            // is.
            return HandleException(() => _invLocImportService.ImportInventoryLocation(inventoryLocations));
        }
        /// <summary>
        /// ActionName gives this overload its own route name. Both overloads take a single complex
        /// body parameter, so they could not otherwise be told apart.
        /// </summary>
        [HttpPost]
        [ActionName("ImportInventoryLocationItem")]
        public HttpResponseMessage ImportInventoryLocation(ImportInvLocEntity item)
        {
            return HandleException(() => _invLocImportService.ImportInventoryLocation(item));
        }

        public HttpResponseMessage GetCountInvLocImport(string id)
        {
            // The id comes from the route or the query string and is forwarded unchanged.
            return HandleException(() => _invLocImportService.GetCountInvLocImport(id));
        }

        #endregion
    }
}
