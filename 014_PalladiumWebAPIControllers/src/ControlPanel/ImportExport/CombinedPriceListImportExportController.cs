/*
 * Exposes combined price list import and export over HTTP by forwarding each action to one
 * PriceListCombinedImportExportService created in the constructor. Every action hands its service
 * call to the base class's HandleException as a delegate and returns the HttpResponseMessage that
 * method builds, so the service runs only inside that call. GetCombinedPriceList is the one action
 * that reshapes its input, turning a positional parameter list into a date range before the
 * service sees it.
 */
#region NameSpaces

using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using NorreLio.Obberen.Common.Tax;
using System;
using System.Collections;
using System.Data;
using System.Net.Http;
using System.Web.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class CombinedPriceListImportExportController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        /// <summary>
        /// Created once per controller instance and shared by all its actions; Web API builds a new
        /// controller for each request, so this service object does not outlive the request.
        /// </summary>
        private readonly PriceListCombinedImportExportService _priceListCombinedImportExportService;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CombinedPriceListImportExportController" /> class.
        /// </summary>
        public CombinedPriceListImportExportController()
        {
            _priceListCombinedImportExportService = new PriceListCombinedImportExportService();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Returns Combined PriceList Entities while Export
        /// </summary>
        /// <returns> </returns>
        [HttpPost]
        public HttpResponseMessage GetCombinedPriceList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // paramList is positional, with index 0 as the start and index 1 as the end of the
                // range. A list with fewer than two items throws ArgumentOutOfRangeException here,
                // inside the delegate. A null item becomes DateTime.MinValue, and a string item is
                // parsed with the server's current culture.
                DateTime fromDate = Convert.ToDateTime(paramList[0]);
                DateTime toDate = Convert.ToDateTime(paramList[1]);
                // The range is passed on unchecked, so a start later than the end reaches the
                // service as it is.
                return _priceListCombinedImportExportService.GetCombinedPriceList(fromDate, toDate);
            });
        }

        public HttpResponseMessage GetPriceListByDate()
        {
            return HandleException(() => _priceListCombinedImportExportService.GetPriceListByDate());
        }

        /// <summary>
        /// Import Combined PriceList
        /// </summary>
        /// <param name="combinedPriceListEntity">combinedPriceListEntity</param>
        public HttpResponseMessage ImportCombinedPriceListEntity(ImportCombinedPriceListEntity combinedPriceListEntity)
        {
            // This action has no verb attribute and its name does not start with an HTTP verb, so
            // Web API's naming convention exposes it as POST, and the complex entity is bound from
            // the request body.
            return HandleException(() => _priceListCombinedImportExportService.ImportCombinedPriceList(combinedPriceListEntity));
        }

        public HttpResponseMessage ImportCombinedPriceList(ImportCombinedPriceListEntity combinedPriceListEntity, DataRow row, string header, Guid priceBasedId)
        {
            // The row, header text and price-based id are forwarded unchanged to the service
            // overload that imports from a single DataRow.
            return HandleException(() => _priceListCombinedImportExportService.ImportCombinedPriceList(combinedPriceListEntity, row, header, priceBasedId));
        }

        [HttpGet]
        public HttpResponseMessage GetInvetoryListForCombinedPriceList()
        {
            return HandleException(() => _priceListCombinedImportExportService.GetInvetoryListForCombinedPriceList());
        }

        [HttpGet]
        public HttpResponseMessage GetPriceListByPartNumber(string partnumber, string unit, string pricelist, Guid uidPriceBasedID, bool isStocking)
        {
            // All five parameters are simple types, so they are bound from the URI and passed to
            // the service in the same order.
            return HandleException(() => _priceListCombinedImportExportService.GetPriceListByPartNumber(partnumber, unit, pricelist, uidPriceBasedID, isStocking));
        }

        #endregion Methods
    }
}
