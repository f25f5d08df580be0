/*
 * Backs the item where-used report with two POST actions that unpack a positional ArrayList and
 * call RptItemWhereUsedReportService. One loads the item list; the other fetches report data for a
 * single part number.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

using Test = Palladium.WebAPI.Controllers;
namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptItemWhereUsedController : ApiController
    {
        private RptItemWhereUsedReportService _rptItemWhereUsedReportService;

        public RptItemWhereUsedController()
        {
            _rptItemWhereUsedReportService = new RptItemWhereUsedReportService();
        }

        [HttpPost]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var partList = Convert.ToString(paramList[0]);
                var allRecords = Convert.ToBoolean(paramList[1]);
                // The filter arrives as an integer and is cast to FilterItemsEnum. The cast does
                // not check that the number is a defined member, so an unknown value is passed on
                // as is.
                var opt = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                var extraPartField = Convert.ToString(paramList[3]);

                return _rptItemWhereUsedReportService.LoadItems(partList, allRecords, opt, extraPartField);
            });
        }

        [HttpPost]
        [System.Web.Http.ActionName("GetRptItemWhereUsedReportData")]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var partNumber = Convert.ToString(paramList[0]);
                // Here the filter sits at index 1, right after the part number, not at index 2 as
                // in LoadItems.
                var opt = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var bAsPass = Convert.ToBoolean(paramList[2]);
                var subTotalByProductGroup = Convert.ToBoolean(paramList[3]);


                return _rptItemWhereUsedReportService.GetRptItemWhereUsedReportData(partNumber, opt, bAsPass, subTotalByProductGroup);

            });

        }

    }
}
