/*
 * Five POST actions back the inventory count reports. Each turns a positional ArrayList into typed
 * arguments inside a HandleException lambda and passes them to an RptInvCountService built in the
 * constructor. The location and item lookups use plain values. GetCustSalesReportData expects the
 * JSON text of an InventoryEntity array at position 0 followed by ten options. The serial/lot
 * action takes a location, an item and two integer identifiers.
 */
using Palladium.BusinessService.Inventory.Reports;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvCountController : ApiController
    {
        #region Private properties

        private RptInvCountService _rptInvCountService;

        #endregion

        #region Constructor

        public RptInvCountController()
        {
            // The constructor alone assigns the service, so every action on this instance shares
            // one service object.
            _rptInvCountService = new RptInvCountService();
        }

        #endregion

        #region HTTP Post Methods

        /// <summary>
        /// GetInvLocation
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only position 0 is read, and a null element reaches the service as an empty
                // string.
                string StrLoc = Convert.ToString(paramList[0]);
                return _rptInvCountService.GetInvLocation(StrLoc);
            });
        }
       
        /// <summary>
        /// GetItemData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Positions 0 to 7 follow the same layout as the item actions in the CA and
                // efficiency controllers.
                bool showAllItem = Convert.ToBoolean(paramList[0]);
                bool isDispItmDesc = Convert.ToBoolean(paramList[1]);
                bool isItemFr = Convert.ToBoolean(paramList[2]);
                bool isItemTo = Convert.ToBoolean(paramList[3]);
                bool isInvLotFr = Convert.ToBoolean(paramList[4]);
                string strInvLotFr = Convert.ToString(paramList[5]);
                bool isInvLotTo = Convert.ToBoolean(paramList[6]);
                string strInvLotTo = Convert.ToString(paramList[7]);
                // Unlike those actions, this list has a location id at position 8, which pushes
                // the discrepancies flag to position 9. A list built for one of them therefore
                // does not fit here.
                string strLocId = Convert.ToString(paramList[8]);
                bool isDiscrepanciesOnly = Convert.ToBoolean(paramList[9]);

                return _rptInvCountService.GetItemData(showAllItem, isDispItmDesc,
                            isItemFr, isItemTo, isInvLotFr,
                            strInvLotFr, isInvLotTo, strInvLotTo, strLocId, isDiscrepanciesOnly);
            });

        }

        /// <summary>
        /// GetCustSalesReportData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetCustSalesReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position 0 must hold the JSON text of an InventoryEntity array. Convert.ToString
                // renders the element as text first, and malformed JSON makes JsonConvert throw
                // inside the lambda.
                ObservableCollection<InventoryEntity> invColBins = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                bool isMissingOnly = Convert.ToBoolean(paramList[1]);
                bool isShowFrozen = Convert.ToBoolean(paramList[2]);
                bool isExtraPage = Convert.ToBoolean(paramList[3]);
                bool isAllItems = Convert.ToBoolean(paramList[4]);
                // The page count comes from position 5. A null element gives 0, a string such as
                // "3" parses, and "3.5" throws FormatException.
                int iPages = Convert.ToInt32(paramList[5]);
                string StrLocation = Convert.ToString(paramList[6]);

                bool isShowExtraPage = Convert.ToBoolean(paramList[7]);
                bool isMultiUser = Convert.ToBoolean(paramList[8]);
                bool isDispItmDesc = Convert.ToBoolean(paramList[9]);
                // Position 10 is the last of eleven elements. isExtraPage (position 3) and
                // isShowExtraPage (position 7) are separate flags, and both are forwarded.
                bool isSingleCopy = Convert.ToBoolean(paramList[10]);

                return _rptInvCountService.GetCustSalesReportData(invColBins, isMissingOnly, isShowFrozen, isExtraPage, isAllItems,
                                      iPages, StrLocation, isShowExtraPage, isMultiUser, isDispItmDesc, isSingleCopy) ;
            });
        }

        /// <summary>
        /// GetInvCountReportLocationData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvCountReportLocationData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Both strings pass through unchanged, and a null element becomes an empty string.
                String InvLoc = Convert.ToString(paramList[0]);
                String CntStrLocn = Convert.ToString(paramList[1]);
                return _rptInvCountService.GetInvCountReportLocationData(InvLoc, CntStrLocn);
            });

        }

        /// <summary>
        /// GetInvCountReportSerialLotData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvCountReportSerialLotData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string sLocId = Convert.ToString(paramList[0]);
                string sItemID = Convert.ToString(paramList[1]);
                // The journal id and count cycle are read as 32-bit integers. A value outside the
                // Int32 range throws OverflowException.
                int sJournalId = Convert.ToInt32(paramList[2]);
                int sCntCycle = Convert.ToInt32(paramList[3]);
                return _rptInvCountService.GetInvCountReportSerialLotData(sLocId, sItemID, sJournalId, sCntCycle);
            });              
        }

        #endregion
    }
}
