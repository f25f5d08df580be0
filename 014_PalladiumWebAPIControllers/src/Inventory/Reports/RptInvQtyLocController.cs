/*
 * Provides the quantity-by-location report: an item lookup, the report data with a sort choice,
 * and a location lookup by criteria text. Each POST action converts positional ArrayList elements
 * and calls the one RptInvQtyLocService created with the controller, inside the inherited
 * HandleException wrapper.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvQtyLocController : Common.ApiController
    {       
        private readonly RptInvQtyLocService _rptInvQtyLocService;

        public RptInvQtyLocController()
        {
            _rptInvQtyLocService = new RptInvQtyLocService();
        }

        [HttpPost]
        [System.Web.Http.ActionName("LocLoadItems")]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strCriteria = Convert.ToString(paramList[0]);
                var BhideInActive = Convert.ToBoolean(paramList[1]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                var cboCoID = Convert.ToString(paramList[3]);

                return _rptInvQtyLocService.LoadItems(strCriteria, BhideInActive, filterItemsEnum, cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvQtyLocReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Six elements are needed: company id, filter value, two switches, then the sort
                // text at index 5.
                var cboCoID = Convert.ToString(paramList[0]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var optAll = Convert.ToBoolean(paramList[2]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[3]);
                var bPosQtyItemsOnly = Convert.ToBoolean(paramList[4]);
                string cboSort = Convert.ToString(paramList[5]);

                return _rptInvQtyLocService.GetRptInvQtyLocReportData(cboCoID, filterItemsEnum, optAll, bIncludeUnPostedTransaction, bPosQtyItemsOnly, cboSort);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetInvLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the criteria string at index 0 is read; any further elements are ignored.
                var strCriteria = Convert.ToString(paramList[0]);

                return _rptInvQtyLocService.GetInvLocation(strCriteria);
            });
        }        

    }
}
