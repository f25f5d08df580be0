/*
 * Two POST actions serve the efficiency report and call the RptInvEfficiencyService stored by the
 * constructor, each unpacking an ArrayList by position inside a HandleException lambda. The first
 * builds item selection data from nine positional filter values. The second produces report data
 * from a JSON-encoded InventoryEntity collection, eight flags and a date range.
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
    public class RptInvEfficiencyController : ApiController
    {
        #region Private properties

        private RptInvEfficiencyService _rptInvEfficiencyService;
       
        #endregion

        #region Constructor

        public RptInvEfficiencyController()
        {
            _rptInvEfficiencyService = new RptInvEfficiencyService();
        }

        #endregion

        #region HTTP Post Methods

        /// <summary>
        /// GetRptInvEfficiencyItemData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvEfficiencyItemData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This uses the same nine-element layout as GetRptInvCAItemData: flags at
                // positions 0 to 4, 6 and 8, and lot strings at 5 and 7.
                bool showAllItem = Convert.ToBoolean(paramList[0]);
                bool isDispItmDesc = Convert.ToBoolean(paramList[1]);
                bool isItemFr = Convert.ToBoolean(paramList[2]);
                bool isItemTo = Convert.ToBoolean(paramList[3]);
                bool isInvLotFr = Convert.ToBoolean(paramList[4]);
                string strInvLotFr = Convert.ToString(paramList[5]);
                bool isInvLotTo = Convert.ToBoolean(paramList[6]);
                string strInvLotTo = Convert.ToString(paramList[7]);
                bool isDiscrepanciesOnly = Convert.ToBoolean(paramList[8]);

                return _rptInvEfficiencyService.GetRptInvEfficiencyItemData(showAllItem, isDispItmDesc,
                            isItemFr, isItemTo, isInvLotFr, strInvLotFr,
                            isInvLotTo, strInvLotTo, isDiscrepanciesOnly);
            });
        }

        /// <summary>
        /// GetRptInvEfficiencytReportData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvEfficiencytReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The collection sits at position 0 and is the only list argument. The CA reports,
                // by contrast, take bins and items at positions 0 and 1.
                ObservableCollection<InventoryEntity> invColItems = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                // Positions 1 to 8 are eight booleans forwarded in order. Because they share a
                // type, a misordered list swaps options without any error.
                bool isDispItmNo = Convert.ToBoolean(paramList[1]);
                bool isCurrentStkQty = Convert.ToBoolean(paramList[2]);
                bool isDiscWithQty = Convert.ToBoolean(paramList[3]);
                bool isDiscWithoutInQty = Convert.ToBoolean(paramList[4]);
                bool isDiscWithoutOutQty = Convert.ToBoolean(paramList[5]);
                bool isShowDeactiveItems = Convert.ToBoolean(paramList[6]);
                bool isQtyFrLocn = Convert.ToBoolean(paramList[7]);
                bool isEnforecdOptLtsTr = Convert.ToBoolean(paramList[8]);
                // The from-date at position 9 and the to-date at position 10 are passed as given,
                // with no ordering check. A null element becomes DateTime.MinValue.
                DateTime dtFrmDate = Convert.ToDateTime(paramList[9]);
                DateTime dtToDate = Convert.ToDateTime(paramList[10]);

                return _rptInvEfficiencyService.GetRptInvEfficiencytReportData(invColItems, isDispItmNo,
                        isCurrentStkQty, isDiscWithQty, isDiscWithoutInQty, isDiscWithoutOutQty, isShowDeactiveItems,
                        isQtyFrLocn, isEnforecdOptLtsTr, dtFrmDate, dtToDate);
            });
        }
        #endregion
    }
}
