/*
 * Returns POS variance detail report data for a date range. It converts the first two posted
 * ArrayList elements into dates and passes them to RptPOSVarService. Despite its action name, the
 * one POST action calls GetRptPOSVarDetailReportData.
 */
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.PointOfSale.Reports
{
    public class RptPOSVarController : ApiController
    {
        #region Fields
        private RptPOSVarService _rptPOSVarService;
        #endregion
        #region Constructor

        public RptPOSVarController()
        {
            _rptPOSVarService = new RptPOSVarService();
        }
        #endregion

        #region Public Methods

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetRecurringInvoiceListReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Index 0 is the start and index 1 the end. Strings are parsed in the server's
                // current culture, a null element becomes DateTime.MinValue, and a list shorter
                // than two throws before the service runs.
                DateTime fromDate = Convert.ToDateTime(paramList[0]);
                DateTime toDate = Convert.ToDateTime(paramList[1]);
                return _rptPOSVarService.GetRptPOSVarDetailReportData(fromDate, toDate);
            });
        }
        #endregion
    }
}
