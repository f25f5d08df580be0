/*
 * Exposes two manufacturing report queries as HTTP GET actions, each forwarding its arguments
 * unchanged to the RptManWCTransferService created by the controller. The first returns
 * ManufacturePickerEntity matches for a date range and search text. The second accepts a
 * collection of that same entity type and returns a DataSet. Each result goes through
 * HandleException, which builds the HttpResponseMessage.
 */
using Palladium.BusinessService.Manufacturing.Reports;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Palladium.Entities.Manufacturing;
using System.Data;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptManWCTransferController : ApiController
    {
       RptManWCTransferService _rptManWCTransferService;
       public RptManWCTransferController()
        {
            // Each controller instance builds its own service here, and both actions use that one
            // instance.
            _rptManWCTransferService = new RptManWCTransferService();

        }
        [HttpGet()]

        public HttpResponseMessage GetRptManWCTransferData(bool isOptSearch, DateTime startDate, DateTime finishDate, string searchText)
        {
            return this.HandleException<IEnumerable<ManufacturePickerEntity>>(() =>
            {

                return _rptManWCTransferService.GetRptManWCTransferData(isOptSearch, startDate, finishDate, searchText);

            });
        }
        [HttpGet()]
        public HttpResponseMessage GetRptManResourceReportData(ObservableCollection<ManufacturePickerEntity> SelectedManufacturePickerEntities)
        {
            return this.HandleException<DataSet>(() =>
            {

                return _rptManWCTransferService.GetRptManResourceReportData(SelectedManufacturePickerEntities);

            });
        }
    }

}
