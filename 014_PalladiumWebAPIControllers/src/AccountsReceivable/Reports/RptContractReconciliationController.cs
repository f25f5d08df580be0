/*
 * Returns contract reconciliation rows as ContractBillDTEntity records. The one action converts
 * four posted dates and passes them, in the same order, to the RptContractReconciliationService
 * created in the constructor, inside HandleException.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptContractReconciliationController : ApiController
    {
        RptContractReconciliationService _rptContractReconciliationService;

        public RptContractReconciliationController()
        {
            _rptContractReconciliationService = new RptContractReconciliationService();
        }

        [HttpPost]
        public HttpResponseMessage GetRptContractReconciliationReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<ContractBillDTEntity>>(() =>
            {
                DateTime billRangeFrom = Convert.ToDateTime(paramList[0]);
                DateTime billRangeTo = Convert.ToDateTime(paramList[1]);
                DateTime coverRangeFrom = Convert.ToDateTime(paramList[2]);
                DateTime coverRangeTo = Convert.ToDateTime(paramList[3]);
                return _rptContractReconciliationService.GetRptContractReconciliationReportData(billRangeFrom, billRangeTo, coverRangeFrom, coverRangeTo);
            });
        }       
    }
}
