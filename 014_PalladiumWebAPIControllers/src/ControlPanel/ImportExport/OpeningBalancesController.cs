using System.Collections.Generic;
using System.Web.Http;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    /// <summary>
    /// Controller for opening balances of customers, vendors and inventory. Each action maps to one
    /// service call.
    /// </summary>
    public class OpeningBalancesController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Private Fields

        private readonly OpeningBalancesService _openingBalancesService;

        #endregion

        /// <summary>
        /// Constructor
        /// Routes API call requests to OpeningBalancesController BL Service for OpeningBalances
        /// </summary>
        public OpeningBalancesController()
        {
            _openingBalancesService = new OpeningBalancesService();
        }

        #region Opening Balances

        /// <summary>
        /// Returns Payment Terms List for Opening Balances module
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetTermInfo()
        {
            // Web API maps actions whose names start with Get to HTTP GET when no verb attribute
            // is present.
            return HandleException(() => _openingBalancesService.GetTermInfo());
        }
        /// <summary>
        /// Returns Customer List for Opening Balances module
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetCustomerInfo()
        {
            return HandleException(() => _openingBalancesService.GetCustomerInfo());
        }

        /// <summary>
        ///  Post call to save customer Opening Balance entry
        /// </summary>
        /// <param name="openingBalanceCustomers">Opening Balance model</param>
        /// <returns></returns>
        public HttpResponseMessage OpeningBalanceCustomers(List<OpeningBalanceEntity> openingBalanceCustomers)
        {
            // With no verb attribute and no verb prefix in its name, this action accepts POST, and
            // the list binds from the request body.
            return HandleException(() => _openingBalancesService.OpeningBalanceCustomers(openingBalanceCustomers));
        }

        /// <summary>
        /// Returns Vendor List for Opening Balances module
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetVendorInfo()
        {
            return HandleException(() => _openingBalancesService.GetVendorInfo());
        }

        /// <summary>
        ///  Post call to save Vendor Opening Balance entry
        /// </summary>
        /// <param name="openingBalanceVendors">Opening Balance model</param>
        /// <returns></returns>
        public HttpResponseMessage OpeningBalanceVendors(List<OpeningBalanceEntity> openingBalanceVendors)
        {
            return HandleException(() => _openingBalancesService.OpeningBalanceVendors(openingBalanceVendors));
        }

        /// <summary>
        /// Returns Inventory List for Opening Balances module
        /// </summary>
        /// <returns></returns>
        public HttpResponseMessage GetInvInfo(string PartNumber, string LocName, long BinId)
        {
            // BinId is a non-nullable long, so Web API selects this action only when all three
            // values are present in the route or query string.
            return HandleException(() => _openingBalancesService.GetInvInfo(PartNumber, LocName, BinId));
        }

        /// <summary>
        /// Post call to save Inventory Opening Balance entry
        /// </summary>
        /// <param name="openingBalanceInvList">Opening Balance model</param>
        /// <returns></returns>
        public HttpResponseMessage OpeningBalanceInventory(List<OpeningBalanceInvEntity> openingBalanceInvList, bool isZRAImportItem = false)
        {
            // isZRAImportItem is false whenever the request omits it, so existing callers keep
            // passing false to the service.
            return HandleException(() => _openingBalancesService.OpeningBalanceInventory(openingBalanceInvList, isZRAImportItem));
        }
        #endregion
    }
}
