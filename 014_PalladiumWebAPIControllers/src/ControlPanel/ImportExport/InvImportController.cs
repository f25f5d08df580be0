/*
 * Exposes inventory import as HTTP actions that unpack their input and hand it to one
 * InvImportService, returning the HttpResponseMessage that HandleException builds around the
 * service result. A client can send a positional ArrayList, whose element order and runtime types
 * each action fixes, or a bound entity plus query values. GetInventoryData is the read step, and
 * the two ImportInventory overloads write either a batch or one item.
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
    public class InvImportController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Fields

        /// <summary>
        /// Set once in the constructor and used by every action; Web API creates a new controller
        /// for each request, so this field is not shared between requests.
        /// </summary>
        private readonly InvImportService _invImportService;

        #endregion

        /// <summary>
        /// Constructor
        /// Routes API call requests to InvImportController BL Service for InvImport
        /// </summary>
        public InvImportController()
        {
            _invImportService = new InvImportService();
        }

        #region Inventory Import

        
        [HttpPost]
        public HttpResponseMessage GetInventoryData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element order is fixed: format, export/import format, inventory type, PO text,
                // file path, import flag. Convert.ToInt16 accepts numbers or numeric text, so 7 or
                // "7" both give 7, but "70000" throws OverflowException and "abc" throws
                // FormatException.
                int selectedFormat = Convert.ToInt16(paramList[0]);
                int exportImportFormat = Convert.ToInt16(paramList[1]);
                int selectedInvType = Convert.ToInt16(paramList[2]);
                string invImportPO = (string)paramList[3];
                string userPathFile = (string)paramList[4];
                // This is an unboxing cast, not a conversion, so the element must already be a
                // Boolean; the text "true" throws InvalidCastException. The string casts above
                // likewise fail on a number, though null passes through as null.
                bool isImportChecked = (bool)paramList[5];
                return _invImportService.GetInventoryData(selectedFormat, exportImportFormat, selectedInvType, invImportPO, userPathFile, isImportChecked);
            });
        }


        /// <summary>
        /// Save the Inventories in Local DB - NetPos
        /// </summary>
        /// <param name="paramList">List of Inventories</param>
        /// <returns></returns>
        public HttpResponseMessage ImportInventory(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 is turned back into JSON text and parsed as an array of InvEntity, so
                // it must render as a JSON array. An object or a plain value makes JArray.Parse
                // throw inside the lambda.
                var NavInventories = JArray.Parse(paramList[0].ToString()).ToObject<ObservableCollection<InvEntity>>();
                var exportImportFormat = Convert.ToInt16(paramList[1]);
                var selectedInvType = Convert.ToInt16(paramList[2]);
                return _invImportService.ImportInventory(NavInventories, exportImportFormat, selectedInvType);
            });
        }

        

        /// <summary>
        /// Save the Inventories in Local DB - NetPos
        /// </summary>
        /// <param name="inventoryItem">Inventory Item</param>
        /// <returns></returns>
        [HttpPost]
        public HttpResponseMessage ImportInventory(InvEntity inventoryItem, int selectedFormat, int selectedInvType)
        {
            // In this overload the entity is bound from the body and the two ints come from the
            // query string. Those simple parameters are what let Web API choose it over the
            // ArrayList overload of the same name.
            return HandleException(() => _invImportService.ImportInventory(inventoryItem, selectedFormat, selectedInvType));
        }

        #endregion
    }
}
