/*
 * Backs the job variance report. LoadJobItems lists jobs for a part number, date range and close
 * type, and GetRptManVarianceReportData fetches the report using nine positional settings. Both
 * pass their converted values to RptManVarianceService inside HandleException, and in both the
 * close type arrives as an integer cast to mEntEnums.PL_JobCloseType.
 */
using Palladium.Entities;
using Palladium.Entities.Manufacturing;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using DevExpress.XtraReports.UI;
using Microsoft.Win32;
using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.Manufacturing;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManVarianceController : ApiController
    {
        private RptManVarianceService _rptManVarianceService;
        public RptManVarianceController()
        {
            _rptManVarianceService = new RptManVarianceService();
        }

        [HttpPost]
        public HttpResponseMessage LoadJobItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string partNumber = Convert.ToString(paramList[0]);
                DateTime startDate = Convert.ToDateTime(paramList[1]);
                DateTime finishDate = Convert.ToDateTime(paramList[2]);
                // The cast does no range check, so an integer with no named member still reaches
                // the service as a PL_JobCloseType value.
                mEntEnums.PL_JobCloseType plJobCloseType =(mEntEnums.PL_JobCloseType) Convert.ToInt32(paramList[3]);
                
                return _rptManVarianceService.LoadJobItems(partNumber, startDate, finishDate, plJobCloseType);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptManVarianceReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The expected order is start, finish, close type, job type flag, outstanding,
                // WIP, omit dates, search text, inactive items. A list shorter than nine entries
                // throws ArgumentOutOfRangeException inside HandleException.
                DateTime startDate = Convert.ToDateTime(paramList[0]);
                DateTime finishDate = Convert.ToDateTime(paramList[1]);
                mEntEnums.PL_JobCloseType plJobCloseType =(mEntEnums.PL_JobCloseType) Convert.ToInt32(paramList[2]);
                bool isjobtype = Convert.ToBoolean(paramList[3]);
                bool isOutstanding = Convert.ToBoolean(paramList[4]);
                bool isWIP = Convert.ToBoolean(paramList[5]);
                bool isOmitDates = Convert.ToBoolean(paramList[6]);
                string searchText = Convert.ToString(paramList[7]);
                bool isChkInactiveItems = Convert.ToBoolean(paramList[8]);

                return _rptManVarianceService.GetRptManVarianceReportData(startDate, finishDate, plJobCloseType, isjobtype, isOutstanding, isWIP, isOmitDates, searchText, isChkInactiveItems);
            });
        }
    }
}
