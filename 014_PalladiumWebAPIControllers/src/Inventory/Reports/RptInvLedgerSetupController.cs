/*
 * Exposes the inventory ledger report as POST actions. Each action takes a positional ArrayList,
 * converts its elements by index into typed arguments and passes them to the one
 * RptInvLedgerSetupService built with the controller. The work runs inside the inherited
 * HandleException wrapper, which returns the response built from the service result. Clients must
 * send the elements in the exact order each action reads them, and that order differs between
 * actions: the company id is first in the two report actions but fourth in LoadItems and in the
 * sort action.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvLedgerSetupController : Common.ApiController
    {
        /// <summary>
        /// Created once per controller instance in the constructor and used by every action;
        /// readonly, so no action can replace it.
        /// </summary>
        private readonly RptInvLedgerSetupService _rptInvLedgerSetupService;

        public RptInvLedgerSetupController()
        {
            _rptInvLedgerSetupService = new RptInvLedgerSetupService();
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var strCriteria = Convert.ToString(paramList[0]);
                var BhideInActive = Convert.ToBoolean(paramList[1]);
                // Any integer is cast to FilterItemsEnum without a range check, so a value with no
                // matching member reaches the service as is; a null element converts to 0.
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                var cboCoID = Convert.ToString(paramList[3]);

                return _rptInvLedgerSetupService.LoadItems(strCriteria, BhideInActive, filterItemsEnum, cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvLedgerSetupReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var cboCoID = Convert.ToString(paramList[0]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var optAll = Convert.ToBoolean(paramList[2]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[3]);
                // Convert.ToDateTime turns a null element into DateTime.MinValue and throws
                // FormatException on unparsable text; start and end are passed on without checking
                // that start comes first.
                var dtpStart = Convert.ToDateTime(paramList[4]);
                var dtpEnd = Convert.ToDateTime(paramList[5]);


                return _rptInvLedgerSetupService.GetRptInvLedgerSetupReportData(cboCoID, filterItemsEnum, optAll, bIncludeUnPostedTransaction, dtpStart, dtpEnd);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvLedgerSetupDetailsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var cboCoID = Convert.ToString(paramList[0]);
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                var optAll = Convert.ToBoolean(paramList[2]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[3]);
                var dtpStart = Convert.ToDateTime(paramList[4]);
                var dtpEnd = Convert.ToDateTime(paramList[5]);
                Convert.ToBoolean(paramList[6]);
                // The two display switches sit at indexes 7 and 8, so the list needs at least nine
                // elements, or the ArrayList indexer throws ArgumentOutOfRangeException.
                bool bPrintPriceWithTax = Convert.ToBoolean(paramList[7]);
                bool bShowRuleOfMinus = Convert.ToBoolean(paramList[8]);

                return _rptInvLedgerSetupService.GetRptInvLedgerSetupDetailsReportData(cboCoID, filterItemsEnum, optAll, bIncludeUnPostedTransaction, dtpStart, dtpEnd, bPrintPriceWithTax, bShowRuleOfMinus);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GeRptInvLedgerSetupDetailsSortReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This sort action leads with the filter value and reads the company id at index
                // 3, unlike the other report actions; the sort text is at index 6.
                var filterItemsEnum = (FilterItemsEnum)Convert.ToInt32(paramList[0]);
                var optAll = Convert.ToBoolean(paramList[1]);
                var bIncludeUnPostedTransaction = Convert.ToBoolean(paramList[2]);
                var cboCoID = Convert.ToString(paramList[3]);
                var dtpStart = Convert.ToDateTime(paramList[4]);
                var dtpEnd = Convert.ToDateTime(paramList[5]);
                var cboSort = Convert.ToString(paramList[6]);

                return _rptInvLedgerSetupService.GeRptInvLedgerSetupDetailsSortReportData(filterItemsEnum, optAll, bIncludeUnPostedTransaction, cboCoID, dtpStart, dtpEnd, cboSort);
            });
        }


    }
}
