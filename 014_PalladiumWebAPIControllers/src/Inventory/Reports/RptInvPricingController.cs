/*
 * Drives the item pricing report. LoadItemPricingFilterData takes the filter switches and company
 * settings, the two price list loaders take at most a company id, and GetItemPricingReportData
 * builds the report for one price list identified by a Guid. Every action converts its positional
 * ArrayList into typed values and calls the one RptInvPricingService created with the controller,
 * inside the inherited HandleException. The same filter switches appear in the filter-load and
 * report actions but at different positions: the company id is at index 9 in the first and index 1
 * in the second.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Common.Enums;
using System;
using System.Collections;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvPricingController : Common.ApiController
    {
        private readonly RptInvPricingService _rptInvPricingService;

        public RptInvPricingController()
        {
            _rptInvPricingService = new RptInvPricingService();
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadItemPricingFilterData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This action needs eleven elements, and any missing index throws
                // ArgumentOutOfRangeException before the service is called; a switch given as text
                // must read true or false, in any letter case.
                bool bAll = Convert.ToBoolean(paramList[0]);
                bool bPriceLst = Convert.ToBoolean(paramList[1]);
                bool bExpired = Convert.ToBoolean(paramList[2]);
                bool bCurrency = Convert.ToBoolean(paramList[3]);
                bool bUOM = Convert.ToBoolean(paramList[4]);
                bool bItem = Convert.ToBoolean(paramList[5]);
                bool bEffectiveDateRange = Convert.ToBoolean(paramList[6]);
                string cboPlCurr = Convert.ToString(paramList[7]);
                bool bHideInActino = Convert.ToBoolean(paramList[8]);
                string cboCoID = Convert.ToString(paramList[9]);
                bool bChangeCompany = Convert.ToBoolean(paramList[10]);

                return _rptInvPricingService.LoadItemPricingFilterData(bAll, bPriceLst, bExpired, bCurrency
                                                                        , bUOM, bItem, bEffectiveDateRange, cboPlCurr, bHideInActino, cboCoID, bChangeCompany);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadPricelistByDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var cboCoID = Convert.ToString(paramList[0]);

                return _rptInvPricingService.LoadPricelistByDate(cboCoID);
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage LoadPricelistsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptInvPricingService.LoadPricelistsData();
            });
        }

        [HttpPost]
        public System.Net.Http.HttpResponseMessage GetItemPricingReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A null element 0 throws FormatException.
                var FK_PricelistID = Guid.Parse(Convert.ToString(paramList[0]));
                // After the Guid, the company id at index 1 comes before the eight switches, and
                // the sort text is at index 10, eleven elements in all.
                var cboCoID = Convert.ToString(paramList[1]);
                var bAll = Convert.ToBoolean(paramList[2]);
                var bPriceLst = Convert.ToBoolean(paramList[3]);
                var bExpired = Convert.ToBoolean(paramList[4]);
                var bCurr = Convert.ToBoolean(paramList[5]);
                var bUOM = Convert.ToBoolean(paramList[6]);
                var bItem = Convert.ToBoolean(paramList[7]);
                var bEffDateRange = Convert.ToBoolean(paramList[8]);
                var bhideInactive = Convert.ToBoolean(paramList[9]);
                var cboSort = Convert.ToString(paramList[10]);

                return _rptInvPricingService.GetItemPricingReportData(FK_PricelistID, cboCoID, bAll, bPriceLst
                                                                    , bExpired, bCurr, bUOM, bItem
                                                                    , bEffDateRange, bhideInactive, cboSort);
            });
        }
    }
}
