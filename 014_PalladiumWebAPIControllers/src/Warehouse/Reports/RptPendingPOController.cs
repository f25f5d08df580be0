/*
 * Serves the pending purchase-order report. Both POST actions read the same two positional entries
 * from the body and pass them to RptPendingPOService inside the inherited HandleException.
 */
using Palladium.BusinessService.Warehouse;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Warehouse.Reports
{
    public class RptPendingPOController : ApiController
    {
        private RptPendingPOService _rptPendingPOService;
        public RptPendingPOController()
        {
            _rptPendingPOService = new RptPendingPOService();
        }

        [HttpPost]
        public HttpResponseMessage LoadRptPendingPO(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 becomes the vendor flag and index 1 the vendor/group text. A null entry
                // yields false or an empty string, while a missing index throws inside the lambda.
                bool isVendor = Convert.ToBoolean(paramList[0]);
                string VendorAndGroup = Convert.ToString(paramList[1]);
                return _rptPendingPOService.LoadRptPendingPO(isVendor,VendorAndGroup);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetRptPendingPOReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isVendor = Convert.ToBoolean(paramList[0]);
                string VendorAndGroup = Convert.ToString(paramList[1]);
                return _rptPendingPOService.GetRptPendingPOReportData(isVendor, VendorAndGroup);
            });
        }

    }
}
