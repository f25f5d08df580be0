/*
 * Three POST actions serve the ledger-by-location report: an item lookup, the main report data and
 * a details-sort variant. Each unpacks an ArrayList by position and calls the
 * RptInvLedgerLocService set up in the constructor. The item lookup is exposed under the action
 * name LoadItems instead of its method name. The details action reads its elements out of index
 * order, so its list layout differs from the service's parameter order.
 */
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using Palladium.BusinessService.Inventory;
using Palladium.Entities.Inventory;
using Palladium.Common.Enums;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvLedgerLocController : ApiController
    {
        #region Private properties

        private RptInvLedgerLocService _rptInvLedgerLocService;

        #endregion

        #region Constructor

        public RptInvLedgerLocController()
        {
            _rptInvLedgerLocService = new RptInvLedgerLocService();
        }

        #endregion
        #region HTTP Post Methods
        /// <summary>
        /// The ActionName attribute makes clients reach this method as LoadItems. Renaming the
        /// method leaves the route alone, but changing the attribute breaks existing callers.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        [System.Web.Http.ActionName("LoadItems")]
        public System.Net.Http.HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string SearchText = Convert.ToString(paramList[0]);
                bool showInvItems = Convert.ToBoolean(paramList[1]);
                // The filter arrives as a number at position 2 and is cast to FilterItemsEnum with
                // no range check.
                FilterItemsEnum entCboFilterItems= (FilterItemsEnum)Convert.ToInt32(paramList[2]);
                string Location = Convert.ToString(paramList[3]);
                return _rptInvLedgerLocService.LoadItems(SearchText, showInvItems, entCboFilterItems, Location);

            });   
            
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GetRptInvLedgerLocReportData(ArrayList paramList)
        {
         
            return HandleException(() =>
            {
                string SelectInvNo = Convert.ToString(paramList[0]);
                // Here the same enum comes from position 1, not position 2 as in the lookup
                // action.
                FilterItemsEnum filterItems = (FilterItemsEnum)Convert.ToInt32(paramList[1]);
                bool AllLoc = Convert.ToBoolean(paramList[2]);
                bool chkdate = Convert.ToBoolean(paramList[3]);
                // Both dates are converted whether or not the flag at position 3 is set. The
                // client must therefore send a convertible value or null even when dates are
                // unused, and a null becomes DateTime.MinValue.
                DateTime DTFromDate = Convert.ToDateTime(paramList[4]);
                DateTime DTToDate = Convert.ToDateTime(paramList[5]);
                string Location = Convert.ToString(paramList[6]);
                bool ChkIncludeTermBin = Convert.ToBoolean(paramList[7]);
                bool ShowItemDescriptn = Convert.ToBoolean(paramList[8]);

                return _rptInvLedgerLocService.GetRptInvLedgerLocReportData(SelectInvNo, filterItems, AllLoc,
                    chkdate, DTFromDate, DTToDate, Location, ChkIncludeTermBin, ShowItemDescriptn);

            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage GeRptInvLedgerLocDetailsSortReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Layout is [0] filter item, [1] all-locations flag, [2] include-term-bin flag,
                // [3] location, [4] from-date, [5] to-date. The location sits before the dates in
                // the list but is passed after them.
                string sFilterItem = Convert.ToString(paramList[0]);
                bool allLoc = Convert.ToBoolean(paramList[1]);
                bool blnIncludeTermBin= Convert.ToBoolean(paramList[2]);
                DateTime dtFrmDate = Convert.ToDateTime(paramList[4]);
                DateTime dtToDate = Convert.ToDateTime(paramList[5]);
                string sLocation = Convert.ToString(paramList[3]);
                return _rptInvLedgerLocService.GeRptInvLedgerLocDetailsSortReportData(sFilterItem, allLoc,
                        blnIncludeTermBin, dtFrmDate, dtToDate, sLocation);
            });
        }
        #endregion
    }
}
