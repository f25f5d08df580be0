/*
 * Serves the inventory quantity reports: an item lookup, a manufactured items list, per-item sales
 * and purchase lists as of a date, and three list variants (detail, MRP summary and summary). Each
 * POST action maps positional ArrayList elements to typed values and calls the one
 * RptInvQtyService created with the controller, inside the inherited HandleException wrapper. The
 * three list actions share their first six positions. The detail and summary variants add an
 * exclude-inactive switch at index 6, while the MRP summary stops at six elements.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvQtyController : Common.ApiController
    {
        private readonly RptInvQtyService _rptInvQtyService;

        public RptInvQtyController()
        {
            _rptInvQtyService = new RptInvQtyService();
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strCriteria = Convert.ToString(paramList[0]);
                var BhideInActive = Convert.ToBoolean(paramList[1]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                var cboCoID = Convert.ToString(paramList[3]);

                return _rptInvQtyService.LoadItems(strCriteria, BhideInActive, filterItemsEnum, cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvQtytblManufacturedItemsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptInvQtyService.GetRptInvQtytblManufacturedItemsReportData();
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetSaleslist_partnumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The sales and purchase lists share this two-element layout, item id then as-of
                // date, so one parameter list works for both.
                string strItemID = Convert.ToString(paramList[0]);
                DateTime asofDate = Convert.ToDateTime(paramList[1]);

                return _rptInvQtyService.GetSaleslist_partnumber(strItemID, asofDate);
            });
        }
        
        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetPurchaselist_partnumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strItemID = Convert.ToString(paramList[0]);
                DateTime asofDate = Convert.ToDateTime(paramList[1]);

                return _rptInvQtyService.GetPurchaselist_partnumber(strItemID, asofDate);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvQtyListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var cboCoID = Convert.ToString(paramList[0]);
                // The company id comes first here, unlike LoadItems, where it is fourth; the
                // filter value is cast without a range check.
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var optAll = Convert.ToBoolean(paramList[2]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[3]);
                // Indexes 4 to 6 hold three separate item switches (positive quantity only, active
                // only and exclude inactive), each passed on unchanged and not reconciled with the
                // others.
                var bPosQtyItemsOnly = Convert.ToBoolean(paramList[4]);
                var bActiveItemsOnly = Convert.ToBoolean(paramList[5]);
                var bExcludeinactiveItems = Convert.ToBoolean(paramList[6]);

                return _rptInvQtyService.GetRptInvQtyListReportData(cboCoID, filterItemsEnum, optAll, bIncludeUnPostedTransaction, bPosQtyItemsOnly, bActiveItemsOnly, bExcludeinactiveItems);
            });
        }


        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvQtyMRPSumListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var cboCoID = Convert.ToString(paramList[0]);
                // The layout matches the detail list without index 6, so six elements suffice;
                // extra elements are ignored.
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var optAll = Convert.ToBoolean(paramList[2]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[3]);
                var bPosQtyItemsOnly = Convert.ToBoolean(paramList[4]);
                var bActiveItemsOnly = Convert.ToBoolean(paramList[5]);


                return _rptInvQtyService.GetRptInvQtyMRPSumListReportData(cboCoID, filterItemsEnum, optAll, bIncludeUnPostedTransaction, bPosQtyItemsOnly, bActiveItemsOnly);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvQtySumListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The layout matches GetRptInvQtyListReportData exactly, with seven elements and
                // the exclude-inactive switch last.
                var cboCoID = Convert.ToString(paramList[0]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var optAll = Convert.ToBoolean(paramList[2]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[3]);
                var bPosQtyItemsOnly = Convert.ToBoolean(paramList[4]);
                var bActiveItemsOnly = Convert.ToBoolean(paramList[5]);
                var bExcludeInactiveItems = Convert.ToBoolean(paramList[6]);


                return _rptInvQtyService.GetRptInvQtySumListReportData(cboCoID, filterItemsEnum, optAll, bIncludeUnPostedTransaction, bPosQtyItemsOnly, bActiveItemsOnly, bExcludeInactiveItems);

            });            
        }
    }
}
