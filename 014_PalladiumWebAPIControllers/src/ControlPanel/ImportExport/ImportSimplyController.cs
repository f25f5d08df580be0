/*
 * Drives imports from files at a client-supplied location through one ImportSimplyService, and
 * also offers four parameterless read actions that return service results directly. The import
 * actions take either a single fileLocation or an ArrayList read by position, whose first two
 * items are always the file location and the import type. Every service call runs as a delegate
 * inside the base HandleException, and the HttpResponseMessage it builds is returned.
 */
#region NameSpaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using System;
using System.Collections;
using System.Net.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class ImportSimplyController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        /// <summary>
        /// ImportSimplyService- Private member
        /// </summary>
        private readonly ImportSimplyService _importSimplyService;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// ImportSimplyController - Constructor.
        /// </summary>
        public ImportSimplyController()
        {
            _importSimplyService = new ImportSimplyService();
        }

        #endregion Constructor

        #region Methods

        /// <summary>
        /// GetAccountSets- Export
        /// </summary>
        /// <returns> </returns>
        public HttpResponseMessage GetAccountSets()
        {
            return HandleException(() => _importSimplyService.GetAccountSets());
        }

        /// <summary>
        /// GetTermsInfo
        /// </summary>
        /// <returns> </returns>
        public HttpResponseMessage GetTermsInfo()
        {
            return HandleException(() => _importSimplyService.GetTermsInfo());
        }

        /// <summary>
        /// GetCountFromAccount
        /// </summary>
        /// <returns> </returns>
        public HttpResponseMessage GetCountFromAccount()
        {
            return HandleException(() => _importSimplyService.GetCountFromAccount());
        }

        /// <summary>
        /// GetCountFromInv
        /// </summary>
        /// <returns> </returns>
        public HttpResponseMessage GetCountFromInv()
        {
            return HandleException(() => _importSimplyService.GetCountFromInv());
        }

        public HttpResponseMessage ImportSimplyAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Direct (string) casts require each item to be a JSON string or null. A number or
                // boolean sent here throws InvalidCastException, unlike the Convert calls used for
                // the flags further down.
                string fileLocation = (string)paramList[0];
                string importType = (string)paramList[1];
                return _importSimplyService.ImportSimplyAccount(fileLocation, importType);
            });
        }

        /// <summary>
        /// fileLocation is a simple type, so it is bound from the query string rather than the
        /// body, and Web API's naming convention makes this action POST.
        /// </summary>
        public HttpResponseMessage ImportSimplyAccountSets(string fileLocation)
        {
            return HandleException(() => _importSimplyService.ImportSimplyAccountSets(fileLocation));
        }

        public HttpResponseMessage ImportSimplyTaxCodes(string fileLocation)
        {
            return HandleException(() => _importSimplyService.ImportSimplyTaxCodes(fileLocation));
        }

        public HttpResponseMessage ImportSimplyPricelist(string fileLocation)
        {
            return HandleException(() => _importSimplyService.ImportSimplyPricelist(fileLocation));
        }

        public HttpResponseMessage ImportSimplyCustomer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string fileLocation = (string)paramList[0];
                string importType = (string)paramList[1];
                // The customer import needs three items, so a shorter list throws
                // ArgumentOutOfRangeException before the service is reached.
                string name = (string)paramList[2];
                return _importSimplyService.ImportSimplyCustomer(fileLocation, importType, name);
            });
        }

        public HttpResponseMessage ImportSimplyVendor(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string fileLocation = (string)paramList[0];
                string importType = (string)paramList[1];
                string name = (string)paramList[2];
                // Convert.ToBoolean accepts a JSON boolean, a number (nonzero is true) or the
                // strings "true" and "false"; a null item becomes false.
                bool isImportVendorsAsSupplier = Convert.ToBoolean(paramList[3]);
                return _importSimplyService.ImportSimplyVendor(fileLocation, importType, name, isImportVendorsAsSupplier);
            });
        }

        public HttpResponseMessage ImportSimplyInventory(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string fileLocation = (string)paramList[0];
                string importType = (string)paramList[1];
                string name = (string)paramList[2];
                string category = (string)paramList[3];
                // The inventory import reads five items in the order location, type, name,
                // category and location flag. For example, [path, type, name, category, true] sets
                // isLocationChecked to true.
                bool isLocationChecked = Convert.ToBoolean(paramList[4]);
                return _importSimplyService.ImportSimplyInventory(fileLocation, importType, name, category, isLocationChecked);
            });
        }

        #endregion Methods
    }
}
