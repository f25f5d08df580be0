/*
 * Provides the two HTTP entry points behind the bill-of-materials report. One fetches report data
 * for a part number, optionally fully expanded, and the other loads location data for an item and
 * supplier reference. Both unpack an ArrayList by position and forward to the RptManBOMService
 * created in the constructor, inside HandleException.
 */
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using System.Collections;
using NorreLio.Obberen.Common.Settings;
using DevExpress.XtraReports.UI;
using Palladium.BusinessService.Manufacturing;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManBOMReportController : ApiController
    {
        private RptManBOMService _rptManBOMService;
        public RptManBOMReportController()
        {
            _rptManBOMService = new RptManBOMService();

        }

        [HttpPost]
        public HttpResponseMessage GetRptManBOMReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToBoolean reads a bool or strings such as "true" and "false"; a null
                // element gives false, so a missing flag means not expanded.
                bool isExpandAll = Convert.ToBoolean(paramList[0]);
                string partnumber = Convert.ToString(paramList[1]);
                return _rptManBOMService.GetRptManBOMReportData(isExpandAll, partnumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadLocation(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isOptPartNumber = Convert.ToBoolean(paramList[0]);
                string itemRef = Convert.ToString(paramList[1]);
                string supplierRef = Convert.ToString(paramList[2]);

                return _rptManBOMService.LoadLocation(isOptPartNumber, itemRef, supplierRef);
            });
        }
    }
}
