/*
 * Serves the production variance report in two steps: a GET returns the jobs matching a search and
 * date range, then a POST builds report data from the jobs the caller picked. The picked jobs
 * travel as JSON text in the first list element and are rebuilt with Newtonsoft.Json into an
 * ObservableCollection<ManufacturePickerEntity>. The remaining elements are converted by position,
 * and both calls go to RptManProdVarianceService inside HandleException.
 */
using Palladium.BusinessService.Manufacturing.Reports;
using Palladium.Entities.Manufacturing;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using DevExpress.XtraReports.UI;
using NorreLio.Obberen.Common.Settings;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManProdVarianceController : ApiController
    {
        private RptManProdVarianceService _rptManProdVarianceService;
        public RptManProdVarianceController()
        {
            _rptManProdVarianceService = new RptManProdVarianceService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetptManProdVarianceJobData(bool isOptSearch, DateTime startDate, DateTime finishDate, int typeCL, string searchText)
        {
            return HandleException(() =>
            {
                return _rptManProdVarianceService.GetptManProdVarianceJobData(isOptSearch, startDate, finishDate,typeCL, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptManProdVarianceReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must hold the JSON text of the selected jobs; text that is not valid
                // JSON throws from DeserializeObject inside HandleException.
                ObservableCollection<ManufacturePickerEntity> observableJobsItems = JsonConvert.DeserializeObject<ObservableCollection<ManufacturePickerEntity>>(Convert.ToString(paramList[0]));
                bool isSumPartNos = Convert.ToBoolean(paramList[1]);
                DateTime startDate = Convert.ToDateTime(paramList[2]);
                DateTime finishDate = Convert.ToDateTime(paramList[3]);
                int typeCL = Convert.ToInt32(paramList[4]);
                return _rptManProdVarianceService.GetRptManProdVarianceReportData(observableJobsItems, isSumPartNos, startDate, finishDate, typeCL);
            });
        }
    }
}
