/*
 * Serves the repacking report through three POST actions: an item lookup, the report data for a
 * company, and GetstrSQRepackDocID, which takes inactive-item and unposted-repacking switches plus
 * the company id. Each action converts positional ArrayList elements and calls the one
 * RptInvRepackingSetupService created with the controller, inside the inherited HandleException
 * wrapper.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvRepackingSetupdController : Common.ApiController
    {
        /// <summary>
        /// Built once in the constructor and used by all three actions of the same controller
        /// instance.
        /// </summary>
        private readonly RptInvRepackingSetupService _rptInvRepackingSetupService;

        public RptInvRepackingSetupdController()
        {
            _rptInvRepackingSetupService = new RptInvRepackingSetupService();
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

                return _rptInvRepackingSetupService.LoadItems(strCriteria, BhideInActive, filterItemsEnum, cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvRepackingReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The company id is the only element read, so a one-element list is enough.
                var cboCoID = Convert.ToString(paramList[0]);

                return _rptInvRepackingSetupService.GetRptInvRepackingReportData(cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetstrSQRepackDocID(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The switches accept bool values or true/false text in any letter case; a null
                // element becomes false, while other text throws FormatException.
                var BincludeInactiveItems = Convert.ToBoolean(paramList[0]);
                var BIncludeUnpostedRepacking = Convert.ToBoolean(paramList[1]);
                var cboCoID = Convert.ToString(paramList[2]);

                return _rptInvRepackingSetupService.GetstrSQRepackDocID(BincludeInactiveItems, BIncludeUnpostedRepacking, cboCoID);
            });
        }
    }
}
