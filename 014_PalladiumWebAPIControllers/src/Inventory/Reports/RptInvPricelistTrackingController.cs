/*
 * Provides an item lookup and a date-bounded report for price list tracking through two POST
 * actions. Each unpacks positional ArrayList arguments and calls the
 * RptInvPricelistTrackingService created with the controller, inside the inherited HandleException
 * wrapper.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvPricelistTrackingController : Common.ApiController
    {        
        private readonly RptInvPricelistTrackingService _rptInvPricelistTrackingService;

        public RptInvPricelistTrackingController()
        {
            _rptInvPricelistTrackingService = new RptInvPricelistTrackingService();
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {                
                // Uses the same four-element layout as the LoadItems actions of the sibling report
                // controllers: criteria, hide-inactive switch, filter enum value, company id.
                var strCriteria = Convert.ToString(paramList[0]);
                var BhideInActive = Convert.ToBoolean(paramList[1]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                var cboCoID = Convert.ToString(paramList[3]);

                return _rptInvPricelistTrackingService.LoadItems(strCriteria, BhideInActive, filterItemsEnum, cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvPricelistTrackingReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The start and end dates come before the company id; null elements become
                // DateTime.MinValue, and the order of the two dates is not checked.
                DateTime DTPStart = Convert.ToDateTime(paramList[0]);
                DateTime DTPEnd = Convert.ToDateTime(paramList[1]);
                var cboCoID = Convert.ToString(paramList[2]);

                return _rptInvPricelistTrackingService.GetRptInvPricelistTrackingReportData(DTPStart, DTPEnd, cboCoID);
            });
        }
    }
}
