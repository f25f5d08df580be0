/*
 * Feeds the pending PQ report with three POST actions: summary rows, detail rows and vendors. Each
 * reads a single string, blnJoin, from index 0 of the posted list and passes it to the matching
 * RptPendingPQService method, wrapped by HandleException.
 */
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptPendingPQController : Common.ApiController
    {
        private RptPendingPQService _rptPendingPQService;
        public RptPendingPQController()
        {
            _rptPendingPQService = new RptPendingPQService();
        }
        [HttpPost]
        public HttpResponseMessage GetRptPendingPQSummeryListReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptPendingPQSummeryReportEntity>>(() =>
            {
                // blnJoin is named like a boolean but is converted with Convert.ToString. A
                // boolean element would arrive as "True" or "False", and a null element as an
                // empty string.
                string blnJoin = Convert.ToString(paramList[0]);

                return _rptPendingPQService.GetRptPendingPQSummeryListReportData(blnJoin);

            });

        }

        [HttpPost]
        public HttpResponseMessage GetRptPendingPQListReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptPendingPQReportEntity>>(() =>
            {
                string blnJoin = Convert.ToString(paramList[0]);
                // Same input as the summary action; only the service method and the entity type
                // returned differ.
                return _rptPendingPQService.GetRptPendingPQListReportData(blnJoin);

            });
        }

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                string blnJoin = Convert.ToString(paramList[0]);
                // Reads the same single value to filter the vendor list.
                return _rptPendingPQService.LoadVendors(blnJoin);
            });
        }
    }
}
