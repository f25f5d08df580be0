/*
 * Serves bin reports through RptInvSynBinService. It returns the locations of a warehouse,
 * item-bin listings and summaries, and a report built from a posted collection of InvBinExt. Each
 * POST action reads its ArrayList by slot with Convert or JsonConvert and returns what the
 * inherited HandleException produces for the lambda. The constructor-created service is the only
 * shared state.
 */
using Palladium.BusinessService.Inventory.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvSynBinController : ApiController
    {
        /// <summary>
        /// Shared by all actions; set only in the constructor.
        /// </summary>
        private RptInvSynBinService _rptInvSynBinService;
        public RptInvSynBinController()
        {
            _rptInvSynBinService = new RptInvSynBinService();
        }
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The only slot; a null value reaches the service as an empty string.
                string warehouse = Convert.ToString(paramList[0]);
                return _rptInvSynBinService.GetInvLocation(warehouse);
            });
        }

        /// <summary>
        /// remainingQty is read from slot 1 as a string and handed to the service unparsed. The two
        /// flags are slots 2 and 3.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptListItemBin(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string sqlitemBinFrom = Convert.ToString(paramList[0]);
                string remainingQty = Convert.ToString(paramList[1]);
                bool isExcludeZeroBal = Convert.ToBoolean(paramList[2]);
                bool quantityMustBeGreaterThanZero = Convert.ToBoolean(paramList[3]);
                return _rptInvSynBinService.GetRptListItemBin(sqlitemBinFrom, remainingQty, isExcludeZeroBal, quantityMustBeGreaterThanZero);
            });
        }

        /// <summary>
        /// The slot order differs from GetRptListItemBin. The date and category flag sit between
        /// the source string and remainingQty, so remainingQty is slot 3 here, not slot 1.
        /// </summary>
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptItemBinListingSummary(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string sqlitemBinFrom = Convert.ToString(paramList[0]);
                DateTime fromDate = Convert.ToDateTime(paramList[1]);
                bool isCategoryOverrid = Convert.ToBoolean(paramList[2]);
                string remainingQty = Convert.ToString(paramList[3]);
                bool isExcludeZeroBal = Convert.ToBoolean(paramList[4]);
                return _rptInvSynBinService.GetRptItemBinListingSummary(sqlitemBinFrom, fromDate, isCategoryOverrid, remainingQty, isExcludeZeroBal);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSynBinReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Slot 0 holds JSON text for a collection of InvBinExt.
                var inventoryLocationSummary = JsonConvert.DeserializeObject<System.Collections.ObjectModel.ObservableCollection<Entities.PointOfSale.InvBinExt>>(Convert.ToString(paramList[0]));
                bool isSummary = Convert.ToBoolean(paramList[1]);
                string reportName = Convert.ToString(paramList[2]);
                // Convert.ToInt32 parses "7" as 7, throws FormatException for the string "7.5",
                // and rounds a floating-point slot to the nearest even integer, so 7.5 gives 8 and
                // 6.5 gives 6. A null slot gives 0.
                Int32 deltaDay = Convert.ToInt32(paramList[3]);
                Int32 quantity = Convert.ToInt32(paramList[4]);
                return _rptInvSynBinService.GetRptInvSynBinReportData(inventoryLocationSummary, isSummary, reportName, deltaDay, quantity);
            });
        }
    }
}
