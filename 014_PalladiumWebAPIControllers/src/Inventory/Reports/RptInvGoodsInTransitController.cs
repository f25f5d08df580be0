/*
 * Three POST actions back the goods-in-transit reports. One is a location lookup that takes a
 * show-all flag and a starting location. The other two, summary and detail, share one five-element
 * layout. Each unpacks its ArrayList by position inside a HandleException lambda and calls the
 * RptInvGoodsInTransitService created in the constructor.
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
    public class RptInvGoodsInTransitController : ApiController
    {
        #region Private properties

        private RptInvGoodsInTransitService _rptInvGoodsInTransitService;

        #endregion

        #region Constructor

        public RptInvGoodsInTransitController()
        {
            _rptInvGoodsInTransitService = new RptInvGoodsInTransitService();
        }

        #endregion

        #region HTTP Post Methods

        /// <summary>
        /// GetInvGoodsInTransitLocationData
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns></returns>
        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvGoodsInTransitLocationData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only two elements are read: the flag at position 0 and the starting location at
                // position 1, which becomes an empty string if null.
                bool showAllBins = Convert.ToBoolean(paramList[0]);
                String StartingLocation = Convert.ToString(paramList[1]);

                return _rptInvGoodsInTransitService.GetInvGoodsInTransitLocationData(showAllBins, StartingLocation);
            });
        }


        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvGoodInTransitSummaryReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The layout is shared with the details action: [0] JSON text of an
                // InventoryEntity array, [1] item-number flag, [2] from-date, [3] to-date, [4]
                // page count.
                ObservableCollection<InventoryEntity> invColItems = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                bool isDispItmNo = Convert.ToBoolean(paramList[1]);
                DateTime dtFrmDate = Convert.ToDateTime(paramList[2]);
                DateTime dtToDate = Convert.ToDateTime(paramList[3]);
                // A null element gives 0 pages, and a non-integral string throws FormatException.
                int iPages = Convert.ToInt32(paramList[4]);

                return _rptInvGoodsInTransitService.GetInvGoodInTransitSummaryReportData(invColItems, isDispItmNo, dtFrmDate, dtToDate, iPages);
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvGoodInTransitDetailsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The positions match the summary action, so the two actions differ only in which
                // service method receives the same values.
                ObservableCollection<InventoryEntity> invColItems = JsonConvert.DeserializeObject<ObservableCollection<InventoryEntity>>(Convert.ToString(paramList[0]));
                bool isDispItmNo = Convert.ToBoolean(paramList[1]);
                DateTime dtFrmDate = Convert.ToDateTime(paramList[2]);
                DateTime dtToDate = Convert.ToDateTime(paramList[3]);
                int iPages = Convert.ToInt32(paramList[4]);

                return _rptInvGoodsInTransitService.GetInvGoodInTransitDetailsReportData(invColItems, isDispItmNo, dtFrmDate, dtToDate, iPages);
            });
        }

        #endregion
    }
}
