/*
 * Backs the item where-used report. LoadItems supplies the item choices, and
 * GetRptManItemWhereUsedReportData fetches the report rows for a chosen item reference. Both read
 * an ArrayList by position and hand the converted values to RptManItemWhereUsedService inside
 * HandleException.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Collections;
using Palladium.BusinessService.Manufacturing;
using NorreLio.Obberen.Common.Settings;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManItemWhereUsedController : ApiController
    {
        private RptManItemWhereUsedService _rptManItemWhereUsedService;
        public RptManItemWhereUsedController()
        {
            _rptManItemWhereUsedService = new RptManItemWhereUsedService();

        }

        [HttpPost]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {

                string itemRef = Convert.ToString(paramList[0]);
                bool supDes = Convert.ToBoolean(paramList[1]);
                // The integer is cast straight to FilterItemsEnum with no range check, so any int
                // becomes an enum value and undefined ones reach the service as they are.
                FilterItemsEnum filterItemType = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                string form = Convert.ToString(paramList[3]);
                return _rptManItemWhereUsedService.LoadItems(itemRef, supDes, filterItemType, form);
            });
        }


        [HttpPost]
        public HttpResponseMessage GetRptManItemWhereUsedReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string itemRef =Convert.ToString(paramList[0]);
                // Here the filter type sits at index 1, whereas in LoadItems it sits at index 2;
                // callers must build each list to match its own action.
                FilterItemsEnum filterItemType = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                bool isAll = Convert.ToBoolean(paramList[2]);
                bool isOpenJobsOnly = Convert.ToBoolean(paramList[3]);
                return _rptManItemWhereUsedService.GetRptManItemWhereUsedReportData(itemRef, filterItemType, isAll, isOpenJobsOnly);
            });
        }

    }
}
