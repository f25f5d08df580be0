/*
 * Serves comparative income and budget report data. Each POST action unpacks positional values
 * from the posted ArrayList into typed arguments. It then calls the matching
 * RptComparativeStatementService method inside a lambda passed to HandleException, which returns
 * the HttpResponseMessage. A single service instance, built in the constructor, backs all actions.
 * Element order is the only contract with the caller: nothing checks the list's length or types
 * before conversion.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptIncomeStandardComparativeController : ApiController
    {
        /// <summary>
        /// Assigned only in the constructor and used by every action in this controller.
        /// </summary>
        private RptComparativeStatementService _RptComparativeStatementService;

        public RptIncomeStandardComparativeController()
        {
            _RptComparativeStatementService = new RptComparativeStatementService();
        }

        [HttpPost]
        public HttpResponseMessage GetReportRptListBudgetIncomeDeptLoadQuery1(ArrayList paramList)
        {
            return HandleException(() => {

                // budgetID stays text while DepartmentID becomes an int. For example, ["B1", true,
                // 12, from, to] sends budget "B1", ExcludeSubAccount true and department 12,
                // followed by the two dates.
                string budgetID = Convert.ToString(paramList[0]);
                Boolean ExcludeSubAccount = Convert.ToBoolean(paramList[1]);
                int DepartmentID = Convert.ToInt32(paramList[2]);
                DateTime dateFrom = Convert.ToDateTime(paramList[3]);
                DateTime dateTo = Convert.ToDateTime(paramList[4]);
                return _RptComparativeStatementService.GetReportRptListBudgetIncomeDeptLoadQuery1(budgetID, ExcludeSubAccount, DepartmentID, dateFrom, dateTo);
            });
        }


        [HttpPost]
        public HttpResponseMessage GetRptListBudgetIncomeDeptLoadQueryMultiDept(ArrayList paramList)
        {
            return HandleException(() => {
                // departmentIDs arrives as one string and is forwarded without splitting, so any
                // list format inside it is left for the service to read.
                string departmentIDs = Convert.ToString(paramList[0]);
                string budgetIDOld = Convert.ToString(paramList[1]);
                string budgetIDNew = Convert.ToString(paramList[2]);
                // Convert.ToInt32 parses a numeric string such as "3" but throws FormatException
                // for "3.0". A double 3.5 is rounded to 4.
                int yearRange = Convert.ToInt32(paramList[3]);
                int OpYear = Convert.ToInt32(paramList[4]);

                return _RptComparativeStatementService.GetRptListBudgetIncomeDeptLoadQueryMultiDept(departmentIDs, budgetIDOld, budgetIDNew, yearRange, OpYear);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptIncomeCompSetupLoadQuery_1_1(ArrayList paramList)
        {
            return HandleException(() => {
                // Reads fifteen elements, indexes 0 to 14, the widest list in this controller.
                // Both GUIDs at indexes 13 and 14 must parse, or Guid.Parse throws and the service
                // is never called.
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                bool ExcludeSubAccount = Convert.ToBoolean(paramList[3]);
                bool YTDDisplay = Convert.ToBoolean(paramList[4]);
                bool PeriodDisplay = Convert.ToBoolean(paramList[5]);
                int Currency1 = Convert.ToInt32(paramList[6]);
                int Currency2 = Convert.ToInt32(paramList[7]);
                int DepartmentID = Convert.ToInt32(paramList[8]);
                int currentYear = Convert.ToInt32(paramList[9]);
                int prevYear = Convert.ToInt32(paramList[10]);
                // multiDep is passed on as raw text alongside the single DepartmentID at index 8.
                // Both reach the service, which decides how to combine them.
                string multiDep = Convert.ToString(paramList[11]);
                int budgetYear = Convert.ToInt32(paramList[12]);
                Guid ScenarioMasterFileID = Guid.Parse(Convert.ToString(paramList[13]));
                Guid masterfileIdInforGov = Guid.Parse(Convert.ToString(paramList[14]));

                return _RptComparativeStatementService.SPRptIncomeCompSetupLoadQuery_1_1(isMultiSegment, isParent, isDetailed, ExcludeSubAccount, YTDDisplay, PeriodDisplay, Currency1, Currency2, DepartmentID, currentYear, prevYear, multiDep, budgetYear, ScenarioMasterFileID, masterfileIdInforGov);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptIncomeCompSetupLoadQuery_1_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                // Unlike SPRptIncomeCompSetupLoadQuery_1_1, this action takes a date range at
                // indexes 3 and 4 and one GUID at index 5, with no currency or year arguments.
                DateTime transactionDateF = Convert.ToDateTime(paramList[3]);
                DateTime transactionDateT = Convert.ToDateTime(paramList[4]);
                Guid MasterfileID = Guid.Parse(Convert.ToString(paramList[5]));

                return _RptComparativeStatementService.SPRptIncomeCompSetupLoadQuery_1_2(isMultiSegment, isParent, isDetailed, transactionDateF, transactionDateT, MasterfileID);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptFetchNamingConvention(ArrayList paramList)
        {
            return HandleException(() => {
                return _RptComparativeStatementService.SPRptFetchNamingConvention();
            });
        }


        [HttpPost]
        public HttpResponseMessage CustomizedMobileFinanceData(ArrayList paramList)
        {
            return HandleException(() => {
                // Only two elements are read, the from and to dates, and they are forwarded in the
                // order posted.
                DateTime dateF = Convert.ToDateTime(paramList[0]);
                DateTime dateT = Convert.ToDateTime(paramList[1]);

                return _RptComparativeStatementService.CustomizedMobileFinanceData(dateF, dateT);
            });
        }

    }
}
