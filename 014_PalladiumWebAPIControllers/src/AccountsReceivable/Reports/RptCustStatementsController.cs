/*
 * Backs the customer statements reports. POST actions read positional ArrayList bodies, convert
 * each slot to the type the matching RptCustStatementsService method takes, and call that method
 * through HandleException. Parameterless actions relay service lookups directly. One service
 * instance, created in the constructor, serves every action. Several actions share a slot layout:
 * the department and category lists do, and so do the four start-finish-bookset list reports.
 * Editing one of these layouts therefore usually means editing its partner. Slot positions form
 * the contract with the client, and inserting a value shifts every later index.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustStatementsController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and used by all actions; no action replaces it.
        /// </summary>
        readonly RptCustStatementsService _rptCustStatementsService;

        public RptCustStatementsController()
        {
            _rptCustStatementsService = new RptCustStatementsService();
        }

        #region Base methods

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage ActiveDocumentLevelFlg()
        {
            // This POST action takes no body and only relays the service result.
            return HandleException(() => _rptCustStatementsService.ActiveDocumentLevelFlg());
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCompanyList()
        {
            return HandleException(() => _rptCustStatementsService.GetCompanyList());
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage RptCustStatementsLoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // MethodCalled, intCompanyID, consolidated and intRID are converted with
                // Convert.ToInt16, whose range is -32768 to 32767. A value such as 40000 throws
                // OverflowException rather than being truncated.
                var MethodCalled = Convert.ToInt16(paramList[0]);
                var Startdate = Convert.ToDateTime(paramList[1]);
                var isShowCustInactiveChecked = Convert.ToBoolean(paramList[2]);
                var selectedCustomers = Convert.ToString(paramList[3]);
                var blnInclAllCust = Convert.ToBoolean(paramList[4]);
                var blnSIInfo = Convert.ToBoolean(paramList[5]);
                var booksets = Convert.ToString(paramList[6]);
                var intCompanyID = Convert.ToInt16(paramList[7]);
                var consolidated = Convert.ToInt16(paramList[8]);
                var blnOpt2 = Convert.ToBoolean(paramList[9]);
                // The filter controls arrive as one string and are forwarded without any parsing
                // here.
                var srtFilterControls = Convert.ToString(paramList[10]);
                var blnDocumentLevel = Convert.ToBoolean(paramList[11]);
                var intRID = Convert.ToInt16(paramList[12]);
                // Slot 13 is the last one read, so the body needs at least fourteen elements, or
                // ArrayList indexing throws ArgumentOutOfRangeException.
                var IsPrintStatCrDayLongerThanTerms = Convert.ToBoolean(paramList[13]);

                // The action is named RptCustStatementsLoadItems, while the service method it
                // calls is LoadItems; clients route by the action name.
                return _rptCustStatementsService.LoadItems(MethodCalled, Startdate, isShowCustInactiveChecked, selectedCustomers, 
                    blnInclAllCust, blnSIInfo, booksets, intCompanyID, consolidated, blnOpt2, srtFilterControls, blnDocumentLevel,
                    intRID, IsPrintStatCrDayLongerThanTerms);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetDepartmentList(ArrayList paramList)
        {
            // This action reads the same nine slots in the same order as GetCatagoriestList, so
            // one body built by the client serves both.
            return HandleException(() =>
            {
                var blnOptMultiple = Convert.ToBoolean(paramList[0]);
                var blnDept = Convert.ToBoolean(paramList[1]);
                // Unlike the Int16 slots in the load action, the period here uses Convert.ToInt32,
                // which accepts values up to about 2.1 billion.
                var intPeriod = Convert.ToInt32(paramList[2]);
                var Startdate = Convert.ToDateTime(paramList[3]);
                var Selectedbooksets = Convert.ToString(paramList[4]);
                var blStatementsSumAccountsPayableToolsDatabaseExist = Convert.ToBoolean(paramList[5]);
                var intCompanyID = Convert.ToString(paramList[6]);
                var blnName = Convert.ToBoolean(paramList[7]);
                var srtCustsForCatagories = Convert.ToString(paramList[8]);

                return _rptCustStatementsService.GetDepartmentList(blnOptMultiple, blnDept, intPeriod, Startdate, Selectedbooksets,
                    blStatementsSumAccountsPayableToolsDatabaseExist, intCompanyID, blnName, srtCustsForCatagories);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCatagoriestList(ArrayList paramList)
        {
            // The conversion is identical to GetDepartmentList; only the service method called
            // differs.
            return HandleException(() =>
            {
                var blnOptMultiple = Convert.ToBoolean(paramList[0]);
                var blnDept = Convert.ToBoolean(paramList[1]);
                var intPeriod = Convert.ToInt32(paramList[2]);
                var Startdate = Convert.ToDateTime(paramList[3]);
                var Selectedbooksets = Convert.ToString(paramList[4]);
                var blStatementsSumAccountsPayableToolsDatabaseExist = Convert.ToBoolean(paramList[5]);
                var intCompanyID = Convert.ToString(paramList[6]);
                var blnName = Convert.ToBoolean(paramList[7]);
                var srtCustsForCatagories = Convert.ToString(paramList[8]);

                return _rptCustStatementsService.GetCatagoriestList(blnOptMultiple, blnDept, intPeriod, Startdate, Selectedbooksets,
                    blStatementsSumAccountsPayableToolsDatabaseExist, intCompanyID, blnName, srtCustsForCatagories);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerStatReportDataList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first seven slots, 0 to 6, match GetCustomerStatAllDataListReport. After
                // that the two layouts diverge, so check the index of each later value when
                // changing either action.
                var blnStatAgedTrialBalanceSumAccountsPayableToolsDatabaseExist = Convert.ToBoolean(paramList[0]);
                var bln_modeSAge = Convert.ToBoolean(paramList[1]);
                var blnDocumentLevel = Convert.ToBoolean(paramList[2]);
                var intConsolidated = Convert.ToInt32(paramList[3]);
                var intRIDR = Convert.ToInt32(paramList[4]);
                var cintCompanyID = Convert.ToInt32(paramList[5]);
                var Startdate = Convert.ToDateTime(paramList[6]);
                var Selectedbooksets = Convert.ToDateTime(paramList[7]);
                var srtCatagories = Convert.ToString(paramList[8]);

                return _rptCustStatementsService.GetCustomerStatReportDataList(blnStatAgedTrialBalanceSumAccountsPayableToolsDatabaseExist,
                    bln_modeSAge, blnDocumentLevel, intConsolidated, intRIDR, cintCompanyID, Startdate, Selectedbooksets, srtCatagories);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerStatAllDataListReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The body has ten slots. The first seven match GetCustomerStatReportDataList,
                // followed by the finish date, the captured date and the booksets string at index
                // 9.
                var blnStatAgedTrialBalanceSumAccountsPayableToolsDatabaseExist = Convert.ToBoolean(paramList[0]);
                var bln_modeSAge = Convert.ToBoolean(paramList[1]);
                var blnDocumentLevel = Convert.ToBoolean(paramList[2]);
                var intConsolidated = Convert.ToInt32(paramList[3]);
                var intRIDR = Convert.ToInt32(paramList[4]);
                var cintCompanyID = Convert.ToInt32(paramList[5]);
                var Startdate = Convert.ToDateTime(paramList[6]);
                var Finishdate = Convert.ToDateTime(paramList[7]);
                var capturedDate = Convert.ToDateTime(paramList[8]);
                var Selectedbooksets = Convert.ToString(paramList[9]);
                return _rptCustStatementsService.GetCustomerStatAllDataListReport(blnStatAgedTrialBalanceSumAccountsPayableToolsDatabaseExist,
                    bln_modeSAge, blnDocumentLevel, intConsolidated, intRIDR, cintCompanyID, Startdate, Finishdate, capturedDate, Selectedbooksets);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetdsCustStatementsCustomerStatAllDataListReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This layout has no aging-mode slot and no finish date. blnDocumentLevel through
                // Startdate therefore sit one index lower than in
                // GetCustomerStatAllDataListReport, and capturedDate and the booksets sit two
                // lower. Sending that action's body here would misread every slot after 0.
                var blnStatCustomerStatementSumAccountsPayableToolsDatabaseExist = Convert.ToBoolean(paramList[0]);
                var blnDocumentLevel = Convert.ToBoolean(paramList[1]);
                var intConsolidated = Convert.ToInt32(paramList[2]);
                var intRIDR = Convert.ToInt32(paramList[3]);
                var cintCompanyID = Convert.ToInt32(paramList[4]);
                var Startdate = Convert.ToDateTime(paramList[5]);
                var capturedDate = Convert.ToDateTime(paramList[6]);
                var Selectedbooksets = Convert.ToString(paramList[7]);
                return _rptCustStatementsService.GetdsCustStatementsCustomerStatAllDataListReport(blnStatCustomerStatementSumAccountsPayableToolsDatabaseExist,
                    blnDocumentLevel, intConsolidated, intRIDR, cintCompanyID, Startdate, capturedDate, Selectedbooksets);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerStatDisplayDiscReportDataList(ArrayList paramList)
        {
            // The four list actions that follow all read the start date, finish date and booksets
            // from slots 0 to 2 and differ only in the service method they call.
            return HandleException(() =>
            {
                var Startdate = Convert.ToDateTime(paramList[0]);
                var FinishDate = Convert.ToDateTime(paramList[1]);
                var SelectedBooksets = Convert.ToString(paramList[2]);
                return _rptCustStatementsService.GetCustomerStatDisplayDiscReportDataList(Startdate, FinishDate, SelectedBooksets);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerStatIsDisplayOpenSalesOrdersReportDataList(ArrayList paramList)
        {
            // Same three-slot layout as the discount list above.
            return HandleException(() =>
            {
                var Startdate = Convert.ToDateTime(paramList[0]);
                var FinishDate = Convert.ToDateTime(paramList[1]);
                var SelectedBooksets = Convert.ToString(paramList[2]);
                return _rptCustStatementsService.GetCustomerStatIsDisplayOpenSalesOrdersReportDataList(Startdate, FinishDate, SelectedBooksets);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerStatNotDisplayDiscReportDataList(ArrayList paramList)
        {
            // Same three-slot layout; the service method called is the non-display discount list.
            return HandleException(() =>
            {
                var Startdate = Convert.ToDateTime(paramList[0]);
                var FinishDate = Convert.ToDateTime(paramList[1]);
                var SelectedBooksets = Convert.ToString(paramList[2]);
                return _rptCustStatementsService.GetCustomerStatNotDisplayDiscReportDataList(Startdate, FinishDate, SelectedBooksets);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetCustomerStatIsNotDisplayOpenSalesOrdersReportDataList(ArrayList paramList)
        {
            // Same three-slot layout; the service method called is the non-display open sales
            // order list.
            return HandleException(() =>
            {
                var Startdate = Convert.ToDateTime(paramList[0]);
                var FinishDate = Convert.ToDateTime(paramList[1]);
                var SelectedBooksets = Convert.ToString(paramList[2]);
                return _rptCustStatementsService.GetCustomerStatIsNotDisplayOpenSalesOrdersReportDataList(Startdate, FinishDate, SelectedBooksets);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage NumAgingPeriodsValues()
        {
            // This action takes no body and relays the service result unchanged.
            return HandleException(() => _rptCustStatementsService.NumAgingPeriodsValues());
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetContractList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only slot 0 is read, and it is forwarded as the customer string; later elements
                // are ignored.
                var strCustomer = Convert.ToString(paramList[0]);
                return _rptCustStatementsService.GetContractList(strCustomer);
            });
        }

        /// <summary>
        /// This action takes no body. Its name, as spelled, is the route clients call, so renaming
        /// it changes that route.
        /// </summary>
        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage GetViewTearmsData()
        {
            return HandleException(() => _rptCustStatementsService.GetViewTearmsData());
        }

        #endregion
    }
}
