/*
 * Four POST actions unpack a positional ArrayList and delegate to one RptInvCAService held in a
 * field. The location and item actions take plain flags and strings. The current and as-at report
 * actions take two JSON-encoded InventoryEntity collections followed by nine From/To and
 * missing-count flags. The as-at variant adds a date at position 11. Every conversion runs inside
 * the lambda passed to HandleException, so a malformed element throws there and not before the
 * call.
 */
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using Palladium.BusinessService.Inventory.Reports;
using Palladium.Entities;
using System.Collections.ObjectModel;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    /// <summary>
    /// Values are forwarded in the order they are read, so each action's list layout has to match
    /// the parameter order of the corresponding service method.
    /// </summary>
    public class RptInvCAController : ApiController
    {
        #region Private properties

        private RptInvCAService _rptInvCAService;

        #endregion

        #region Constructor

        public RptInvCAController()
        {
            // This constructor is the only place the service field is assigned, and each
            // controller instance gets its own service.
            _rptInvCAService = new RptInvCAService();
        }

        #endregion

        #region HTTP Post Methods

        /// <summary>
        /// GetRptInvCALocationData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvCALocationData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Layout is [0] show-all-bins flag, then the two strings at [1] and [2].
                // Convert.ToString turns a null element into an empty string, not null.
                bool showAllBins = Convert.ToBoolean(paramList[0]);
                string Front = Convert.ToString(paramList[1]);
                string To = Convert.ToString(paramList[2]);

                return _rptInvCAService.GetRptInvCALocationData(showAllBins, Front, To);
            });
        }

        /// <summary>
        /// GetRptInvCAItemData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvCAItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Nine elements: flags at positions 0 to 4, 6 and 8, and the two lot strings at 5
                // and 7. Each lot string follows a flag, so 4 pairs with 5 and 6 pairs with 7.
                bool showAllItem = Convert.ToBoolean(paramList[0]);
                bool isDispItmDesc = Convert.ToBoolean(paramList[1]);
                bool isItemFr = Convert.ToBoolean(paramList[2]);
                bool isItemTo = Convert.ToBoolean(paramList[3]);
                bool isInvLotFr = Convert.ToBoolean(paramList[4]);
                string strInvLotFr = Convert.ToString(paramList[5]);
                bool isInvLotTo = Convert.ToBoolean(paramList[6]);
                string strInvLotTo = Convert.ToString(paramList[7]);
                // Position 8 is the last element read, so a nine-element list is the minimum for
                // this action.
                bool isDiscrepanciesOnly = Convert.ToBoolean(paramList[8]);

                return _rptInvCAService.GetRptInvCAItemData(showAllItem, isDispItmDesc,
                            isItemFr, isItemTo, isInvLotFr, strInvLotFr,
                            isInvLotTo, strInvLotTo, isDiscrepanciesOnly);
            });
        }

        /// <summary>
        /// GetRptInvCACurrentReportData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvCACurrentReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions 0 and 1 hold the InventoryEntity collections. A null element passes
                // through as null.
                ObservableCollection<InventoryEntity> invColBins = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                ObservableCollection<InventoryEntity> invColItems = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[1]));

                // Positions 2 to 9 are From/To flag pairs for department, zone, shelf and bin,
                // read in that order. Every entry is a boolean, so swapping two on the client
                // swaps their meanings without any error.
                bool isDeptFr = Convert.ToBoolean(paramList[2]);
                bool isDeptTo = Convert.ToBoolean(paramList[3]);
                bool isZoneFr = Convert.ToBoolean(paramList[4]);
                bool isZoneTo = Convert.ToBoolean(paramList[5]);
                bool isShelfFr = Convert.ToBoolean(paramList[6]);
                bool isShelfTo = Convert.ToBoolean(paramList[7]);
                bool isBinFr = Convert.ToBoolean(paramList[8]);
                bool isBinTo = Convert.ToBoolean(paramList[9]);
                // Position 10 is the last element read here, so an eleven-element list is enough
                // for the current report.
                bool isShowMissingEndCnt = Convert.ToBoolean(paramList[10]);

                return _rptInvCAService.GetRptInvCACurrentReportData(invColBins, invColItems,
                    isDeptFr, isDeptTo, isZoneFr, isZoneTo, isShelfFr, isShelfTo, isBinFr,
                    isBinTo, isShowMissingEndCnt);
            });
        }

        /// <summary>
        /// GetRptInvCAAsAtReportData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvCAAsAtReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same layout as the current report. Collections sit at positions 0 and 1.
                ObservableCollection<InventoryEntity> invColBins = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                ObservableCollection<InventoryEntity> invColItems = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[1]));

                // Positions 2 to 10 match the current report exactly, so the same client code can
                // fill both lists up to this point.
                bool isDeptFr = Convert.ToBoolean(paramList[2]);
                bool isDeptTo = Convert.ToBoolean(paramList[3]);
                bool isZoneFr = Convert.ToBoolean(paramList[4]);
                bool isZoneTo = Convert.ToBoolean(paramList[5]);
                bool isShelfFr = Convert.ToBoolean(paramList[6]);
                bool isShelfTo = Convert.ToBoolean(paramList[7]);
                bool isBinFr = Convert.ToBoolean(paramList[8]);
                bool isBinTo = Convert.ToBoolean(paramList[9]);
                bool isShowMissingEndCnt = Convert.ToBoolean(paramList[10]);
                // Position 11 holds the as-at date, which raises the minimum list length to
                // twelve. A null element here becomes DateTime.MinValue.
                DateTime dtAsAt = Convert.ToDateTime(paramList[11]);

                return _rptInvCAService.GetRptInvCAAsAtReportData(invColBins, invColItems,
                    isDeptFr, isDeptTo, isZoneFr, isZoneTo, isShelfFr, isShelfTo,
                    isBinFr, isBinTo, isShowMissingEndCnt, dtAsAt);
            });
        }

        #endregion
    }
}
