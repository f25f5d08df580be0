/*
 * Five POST actions back the inventory-by-location reports: an item lookup, three report-data
 * actions and a location-info lookup. All of them forward positional ArrayList values to one
 * RptInventoryByLocationService created in the constructor. The three report actions share the
 * first four positions, namely item id, filter type, zero-quantity flag and in-transit flag, and
 * then diverge. A list built for one report action therefore cannot be reused for another. Each
 * action converts its elements inside a HandleException lambda and returns the service result from
 * that lambda.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInventoryByLocationController : ApiController
    {
        #region Private properties

        private RptInventoryByLocationService _rptInventoryByLocationService;

        #endregion

        #region Constructor

        public RptInventoryByLocationController()
        {
            _rptInventoryByLocationService = new RptInventoryByLocationService();
        }

        #endregion

        #region HTTP Post Methods

        /// <summary>
        /// Method to load the items.
        /// RptInventoryByLocation.cs
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This has the same four-position shape as the LoadItems-routed action in the
                // ledger controller: text, flag, filter number, location.
                string searchString = Convert.ToString(paramList[0]);
                bool isShowForeignItems = Convert.ToBoolean(paramList[1]);
                // Any integer casts to FilterItemsEnum, including values with no defined member.
                FilterItemsEnum filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                string locationId = Convert.ToString(paramList[3]);
                return _rptInventoryByLocationService.LoadItems(searchString, isShowForeignItems, filterItemsEnum, locationId);
            });
        }

        /// <summary>
        /// Method to get Report data
        /// RptInventoryByLocation.cs
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInventoryByLocationReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string itemId = Convert.ToString(paramList[0]);
                // The filter type sits at position 1, right after the item id, in all three report
                // actions.
                FilterItemsEnum filterItemType = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                bool showZeroQuantity = Convert.ToBoolean(paramList[2]);
                bool showInTransitQty = Convert.ToBoolean(paramList[3]);
                bool showRequisitionQty = Convert.ToBoolean(paramList[4]);
                // Position 5 is a plain string forwarded unchanged, and a null element becomes an
                // empty string.
                string locnCfgEnum = Convert.ToString(paramList[5]);
                return _rptInventoryByLocationService.GetRptInventoryByLocationReportData(itemId, filterItemType, showZeroQuantity, showInTransitQty, showRequisitionQty, locnCfgEnum);
            });
        }

        /// <summary>
        /// Method to get Report data
        /// RptInvQtyLoctblInvSynSerialNumbers.cs
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvQtyLoctblInvSynSerialNumbersReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string itemId = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemType = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                bool showZeroQuantity = Convert.ToBoolean(paramList[2]);
                bool showInTransitQty = Convert.ToBoolean(paramList[3]);
                // This action has no requisition flag, so the location configuration moves up to
                // position 4.
                string locnCfgEnum = Convert.ToString(paramList[4]);
                // Position 5 is a boolean history flag, converted like the other flags.
                bool strChkHistory = Convert.ToBoolean(paramList[5]);
                // Convert.ToDateTime always yields a DateTime, so this nullable variable holds a
                // value even for a null element, which arrives as DateTime.MinValue.
                DateTime? strSel = Convert.ToDateTime(paramList[6]);

                return _rptInventoryByLocationService.GetRptInvQtyLoctblInvSynSerialNumbersReportData(itemId,
                    filterItemType, showZeroQuantity, showInTransitQty, locnCfgEnum, strChkHistory, strSel);

            });
        }

        /// <summary>
        /// RptInventoryByLocation.cs // GetRptLocationInfoData
        /// RptInventoryByLocationSYS.cs //GetRptLocationInfoData
        /// Method to get Report data
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInventoryByLocationSYSReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string itemId = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItemType = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                bool showZeroQuantity = Convert.ToBoolean(paramList[2]);
                bool showInTransitQty = Convert.ToBoolean(paramList[3]);
                bool showRequisitionQty = Convert.ToBoolean(paramList[4]);
                string locnCfgEnum = Convert.ToString(paramList[5]);
                // Positions 0 to 5 match GetRptInventoryByLocationReportData. This action adds a
                // date at position 6 and the as-at flag at position 7, for eight elements in all.
                DateTime strSel = Convert.ToDateTime(paramList[6]);
                bool showAsAtTime = Convert.ToBoolean(paramList[7]);

                return _rptInventoryByLocationService.GetRptInventoryByLocationSYSReportData(itemId, filterItemType,
                    showZeroQuantity, showInTransitQty, showRequisitionQty, locnCfgEnum, strSel, showAsAtTime);
            });
        }


        /// <summary>
        /// GetLocationInfo
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetLocationInfo(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Here the as-at flag comes first at position 0, followed by the all-locations
                // string and the location configuration string.
                bool showAsAtTime = Convert.ToBoolean(paramList[0]);
                string strAllLocations = Convert.ToString(paramList[1]);
                string locnCfgEnum = Convert.ToString(paramList[2]);

                return _rptInventoryByLocationService.GetLocationInfo(showAsAtTime, strAllLocations, locnCfgEnum);
            });
        }

        #endregion
    }
}
