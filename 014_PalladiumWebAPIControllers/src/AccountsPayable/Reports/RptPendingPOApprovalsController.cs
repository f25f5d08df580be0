/*
 * Exposes two POST actions for the pending purchase order approvals report. Both read positional
 * values and call one RptPendingPOApprovalsService. LoadVendors returns a DataTable from
 * GetRptPendingPOApprovalsData, not an entity list.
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
    public class RptPendingPOApprovalsController : Common.ApiController
    {
        private RptPendingPOApprovalsService _rptPendingPOApprovalsService;
        public RptPendingPOApprovalsController()
        {
            _rptPendingPOApprovalsService = new RptPendingPOApprovalsService();
        }
        [HttpPost]
        public HttpResponseMessage GetPOApprovalsData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptPendingPOApprovalsEntity>>(() =>
            {
                // The Location flag comes first and the where text second.
                bool Location = Convert.ToBoolean(paramList[0]);
                string strWhere = Convert.ToString(paramList[1]);

                return _rptPendingPOApprovalsService.GetPOApprovalsData(Location, strWhere);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<DataTable>(() =>
            {
                // The order is the reverse of GetPOApprovalsData: join text at index 0 and the
                // Location flag at index 1.
                string strJoin = Convert.ToString(paramList[0]);
                bool Location = Convert.ToBoolean(paramList[1]);

                return _rptPendingPOApprovalsService.GetRptPendingPOApprovalsData(strJoin, Location);
            });
        }
    }
}
