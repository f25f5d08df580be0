/*
 * Provides two POST actions for serial and lot number reporting. Both read positional values from
 * an ArrayList and forward them to the RptSerialLotNumbersService that the controller creates.
 * SearchGrid filters by an inventory ID, a resolveLot flag and a date range, while ReportGrid
 * takes only a job number.
 */
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using Palladium.Entities.Manufacturing;
using Palladium.BusinessService.Manufacturing;
using Palladium.Common.Enums;

namespace Palladium.WebAPI.Controllers.Manufacturing.Reports
{
    public class RptSerialLotNumbersController : ApiController
    {
        RptSerialLotNumbersService _RptSerialLotNumbersService;

        public RptSerialLotNumbersController()
        {
            _RptSerialLotNumbersService = new RptSerialLotNumbersService();
        }

        [HttpPost()]
        public HttpResponseMessage SearchGrid(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptSerialLotNumbersGridEntity>>(() =>
            {
                var searchInvtID = Convert.ToString(paramList[0]);
                var resolveLot = Convert.ToBoolean(paramList[1]);
                // Convert.ToDateTime accepts either a boxed DateTime or a date string parsed with
                // the current culture, and a null slot becomes DateTime.MinValue.
                DateTime startDate = Convert.ToDateTime(paramList[2]);
                DateTime finishDate = Convert.ToDateTime(paramList[3]);
                return _RptSerialLotNumbersService.SearchGrid(searchInvtID, resolveLot, startDate, finishDate);
            });
        }

        [HttpPost()]
        public HttpResponseMessage ReportGrid(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<RptSerialLotNumbersReportEntity>>(() =>
            {
                // Only index 0 is read, so any extra elements in the list are ignored.
                var jobNumber = Convert.ToString(paramList[0]);
                return _RptSerialLotNumbersService.ReportGrid(jobNumber);
            });
        }
       

    }

}
