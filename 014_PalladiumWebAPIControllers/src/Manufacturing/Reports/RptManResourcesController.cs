/*
 * Serves the resources report in two steps. The GET lists labour and/or machinery resources
 * matching the option flags and search text, and the POST builds the report for the resources the
 * caller picked. Picked items arrive as JSON text in element 0 and are deserialized into
 * ManufacturePickerEntity objects, with the sort and type flags at indexes 1 to 3. Both delegate
 * to RptManResourcesService inside HandleException.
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
    public class RptManResourcesController : ApiController
    {
        private RptManResourcesService _rptManResourcesService;
        public RptManResourcesController()
        {
            _rptManResourcesService = new RptManResourcesService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetRptManResourcesData(bool isOptLabour, bool isOptMachinery, bool isOptAll, bool isChkInactiveItems, string searchText)
        {
            return HandleException(() =>
            {
                return _rptManResourcesService.GetRptManResourcesData(isOptLabour, isOptMachinery, isOptAll, isChkInactiveItems, searchText);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptManResourceReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                ObservableCollection<ManufacturePickerEntity> observablePickerItems = JsonConvert.DeserializeObject<ObservableCollection<ManufacturePickerEntity>>(Convert.ToString(paramList[0]));
                // Null flag elements convert to false, so a list that omits isLabour and
                // isMachinery sends both to the service as false.
                bool isSortResource = Convert.ToBoolean(paramList[1]);
                bool isLabour = Convert.ToBoolean(paramList[2]);
                bool isMachinery = Convert.ToBoolean(paramList[3]);


                return _rptManResourcesService.GetRptManResourceReportData(observablePickerItems, isSortResource, isLabour, isMachinery);
            });
        }
    }
}
