/*
 * Supports the inventory purchase budget report with a vendor lookup, the report query and two GET
 * actions that return a journal date as a string. The POST actions unpack positional values from
 * an ArrayList. The GET actions take no input. All four call one RptInvPurchaseBudgetService
 * created in the constructor, and all results are wrapped by HandleException.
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

    public class RptInvPurchaseBudgetController : Common.ApiController
    {
        private RptInvPurchaseBudgetService _rptInvPurchaseBudgetService;

        public RptInvPurchaseBudgetController()
        {
            _rptInvPurchaseBudgetService = new RptInvPurchaseBudgetService();
        }

        #region Others

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                // Indices 0 and 2 are booleans, but index 1 stays a string even though it sits
                // between two flags. Index 3 is passed on as a where clause.
                bool activeVendors = Convert.ToBoolean(paramList[0]);
                string inActiveVendors = Convert.ToString(paramList[1]);
                bool allVendors = Convert.ToBoolean(paramList[2]);
                string whereClause = Convert.ToString(paramList[3]);
                return _rptInvPurchaseBudgetService.LoadVendors(activeVendors, inActiveVendors, allVendors, whereClause);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptInvPurchaseBudgetReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptInvPurchaseBudgetReportEntity>>(() =>
            {
                // The date range comes first, at 0 and 1, followed by a where condition at index
                // 2. A null date becomes DateTime.MinValue.
                DateTime fromDate = Convert.ToDateTime(paramList[0]);
                DateTime toDate = Convert.ToDateTime(paramList[1]);
                string whereCondition = Convert.ToString(paramList[2]);
                return _rptInvPurchaseBudgetService.GetRptInvPurchaseBudgetReportData(fromDate, toDate, whereCondition);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetdteMaxJourDate()
        {
            // Returns the service's string exactly as the service formats it; nothing is parsed
            // here.
            return HandleException<string>(() => _rptInvPurchaseBudgetService.GetdteMaxJourDate());
        }

        [HttpGet]
        public HttpResponseMessage GetdteMaxJourDateLY()
        {
            // Same as GetdteMaxJourDate, except that it calls the service's GetdteMaxJourDateLY.
            return HandleException<string>(() => _rptInvPurchaseBudgetService.GetdteMaxJourDateLY());
        }

        #endregion

    }
}
