/*
 * Serves item loading and a synopsis report through RptInvSynService. Both POST actions read a
 * positional ArrayList with Convert, including an integer slot cast to FilterItemsEnum. They
 * return what the inherited HandleException produces for the lambda that calls the service.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvSynController : ApiController
    {
        private RptInvSynService _rptInvSynService;
        public RptInvSynController()
        {
            _rptInvSynService = new RptInvSynService();
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string itemCode = Convert.ToString(paramList[0]);
                bool areaSub = Convert.ToBoolean(paramList[1]);
                // C# enum casts do not check membership, so any integer, for example 7, reaches
                // the service as (FilterItemsEnum)7 even if no member has that value.
                FilterItemsEnum filterItems = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                string rangeFilterItems = Convert.ToString(paramList[3]);
                return _rptInvSynService.LoadItems(itemCode, areaSub, filterItems, rangeFilterItems);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvSynReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Layout: the report name at slot 0, the filter enum at slot 1 (slot 2 in
                // LoadItems), three flags, the as-of date at slot 5, then four segment flags.
                string reportName = Convert.ToString(paramList[0]);
                FilterItemsEnum filterItems = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                bool totalCost = Convert.ToBoolean(paramList[2]);
                bool systemItem = Convert.ToBoolean(paramList[3]);
                bool blankItem = Convert.ToBoolean(paramList[4]);
                DateTime asOfDate = Convert.ToDateTime(paramList[5]);
                bool includeSeg1 = Convert.ToBoolean(paramList[6]);
                bool includeSeg2 = Convert.ToBoolean(paramList[7]);
                bool includeSeg3 = Convert.ToBoolean(paramList[8]);
                bool includeSeg4 = Convert.ToBoolean(paramList[9]);
                return _rptInvSynService.GetRptInvSynReportData(reportName, filterItems, totalCost, systemItem, blankItem,
                                                                asOfDate, includeSeg1, includeSeg2, includeSeg3, includeSeg4);
            });
        }
    }
}
