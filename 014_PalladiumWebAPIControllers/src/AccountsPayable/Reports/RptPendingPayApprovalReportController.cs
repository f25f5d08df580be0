/*
 * Supports the pending payment approval report with two POST actions that call one
 * RptPendingPayApprovalService through HandleException. LoadRptPendingPayApprovalData passes no
 * values from the request. LoadVendors reads a flag and a where clause and returns a DataTable.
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
using System.Data;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptPendingPayApprovalReportController : Common.ApiController
    {
        private RptPendingPayApprovalService _rptPendingPayApprovalService;
        public RptPendingPayApprovalReportController()
        {
            _rptPendingPayApprovalService = new RptPendingPayApprovalService();
        }

        [HttpPost]
        public HttpResponseMessage LoadRptPendingPayApprovalData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptPendingPayApprovalEntity>>(() =>
            {
                // The service call takes no arguments.
                return _rptPendingPayApprovalService.LoadRptPendingPayApprovalData();
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<DataTable>(() =>
            {
                // The Location flag is at index 0 and the where text at 1. The action is named
                // LoadVendors but returns the data from GetRptPendingPayApprovalReportData.
                bool Location = Convert.ToBoolean(paramList[0]);
                string strWhere = Convert.ToString(paramList[1]);

                return _rptPendingPayApprovalService.GetRptPendingPayApprovalReportData(Location, strWhere);
            });
        }
    }
}
