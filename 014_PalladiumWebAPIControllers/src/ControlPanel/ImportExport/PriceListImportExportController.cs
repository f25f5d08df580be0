/*
 * Moves price lists in and out through PriceListImportExportService. It lists the available price
 * lists and the lists by date, fetches one list, imports rows, and looks up data for a part number
 * or whether a list is a child. The ArrayList actions convert each positional value by index
 * inside the lambda given to the base class's HandleException, so elements must arrive in exactly
 * the order read here. A second ImportPriceList overload takes typed parameters for one entity
 * plus an importResult.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class PriceListImportExportController : ApiController
    {
        private readonly PriceListImportExportService _priceListImportExportService;

        public PriceListImportExportController()
        {
            _priceListImportExportService = new PriceListImportExportService();
        }

        public HttpResponseMessage GetAvailablePriceList()
        {
            // This action is unattributed and named with Get, so Web API maps it to GET by
            // convention. GetPriceListByDate below does the same and calls the service's
            // GetPriceListsByDate.
            return HandleException(() => _priceListImportExportService.GetAvailablePriceList());
        }

        public HttpResponseMessage GetPriceListByDate()
        {
            return HandleException(() => _priceListImportExportService.GetPriceListsByDate());
        }

        [HttpPost]
        public HttpResponseMessage GetPriceList(ArrayList paramList)
        {
            // Positions 0 and 1 become strings and position 2 a short. Convert.ToInt16 throws
            // OverflowException above 32767, so 40000 fails while 3 passes.
            return HandleException(() =>
                _priceListImportExportService.GetPriceList(Convert.ToString(paramList[0]),
                    Convert.ToString(paramList[1]), Convert.ToInt16(paramList[2])));
        }

        [HttpPost]
        public HttpResponseMessage ImportPriceList(ArrayList paramList)
        {
            // Nine positions are read in fixed order. Position 0 is cast to a JArray of
            // PriceListEntity rows and position 1 to a JObject for the date entity. Positions 2 to
            // 4 are strings and 5 to 8 are booleans, in the same order as the typed overload's
            // string and bool parameters. The casts need Json.NET token objects, so a plain string
            // at 0 or 1 throws InvalidCastException, and a list shorter than nine throws on the
            // index.
            return HandleException(() => _priceListImportExportService.ImportPriceList(
                ((JArray) paramList[0]).ToObject<List<PriceListEntity>>(),
                ((JObject) paramList[1]).ToObject<PriceListsByDateEntity>(), Convert.ToString(paramList[2]),
                Convert.ToString(paramList[3]), Convert.ToString(paramList[4]),
                Convert.ToBoolean(paramList[5]), Convert.ToBoolean(paramList[6]), Convert.ToBoolean(paramList[7]),
                Convert.ToBoolean(paramList[8])));
        }

        [HttpPost]
        public HttpResponseMessage ImportPriceList(PriceListEntity priceListItem,
            PriceListsByDateEntity pricelistsByDate, string selectedPriceList, string match, string priceUnit,
            bool ignoreMatchError, bool isSelling, bool isAllPricelists, bool isEstimatedCost, int importResult)
        {
            // This typed single-row counterpart of the ArrayList import adds importResult, an int
            // passed straight to the service. Its values are bound by name under Web API's rules
            // rather than by position.
            return HandleException(() => _priceListImportExportService.ImportPriceList(priceListItem, pricelistsByDate,
                selectedPriceList, match, priceUnit, ignoreMatchError, isSelling, isAllPricelists, isEstimatedCost,
                importResult));
        }

        [HttpGet]
        public HttpResponseMessage GetPriceListDataForUpdatePriceList(String partNumber)
        {
            // partNumber is a simple type, so by default Web API binds it from the query string.
            return HandleException(() => _priceListImportExportService.GetPriceListDataForUpdatePriceList(partNumber));
        }
        
        [HttpGet]
        public HttpResponseMessage IsChildPricelist(string pricelist, int type)
        {
            // Both arguments bind from the query string and reach the service unchanged.
            return HandleException(() => _priceListImportExportService.IsChildPricelist(pricelist, type));
        }

    }
}
