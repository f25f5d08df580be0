/*
 * Feeds the mini income-statement report. Four POST actions convert the posted ArrayList into
 * three flags and an account GUID, plus either a sub-account switch or a date range. Each then
 * calls the same-named RptIncomeStatementMiniService method inside a lambda given to
 * HandleException, which returns the HttpResponseMessage. The single service instance is created
 * when the controller is constructed and is shared by all four actions.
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
    public class RptIncomeStatementMiniController : ApiController
    {
        /// <summary>
        /// Set only in the constructor; all four actions call through it.
        /// </summary>
        private RptIncomeStatementMiniService _RptIncomeStatementMiniService;

        public RptIncomeStatementMiniController()
        {
            _RptIncomeStatementMiniService = new RptIncomeStatementMiniService();
        }

        [HttpPost]
        public HttpResponseMessage SPRptIncomeMiniRefreshForm_1(ArrayList paramList)
        {
            return HandleException(() => {
                // SPRptIncomeMiniRefreshForm_1 and _2 read identical five-element lists, so one
                // posted list fits either action; only the service method differs.
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                // ExcludeSubAccount sits at index 4, after the GUID. The comparative controller
                // places its own ExcludeSubAccount at index 1 or 3, so lists are not
                // interchangeable across controllers.
                bool ExcludeSubAccount = Convert.ToBoolean(paramList[4]);

                return _RptIncomeStatementMiniService.SPRptIncomeMiniRefreshForm_1(isMultiSegment, isParent, isDetailed, accountMasterFileID, ExcludeSubAccount);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptIncomeMiniRefreshForm_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                bool ExcludeSubAccount = Convert.ToBoolean(paramList[4]);

                return _RptIncomeStatementMiniService.SPRptIncomeMiniRefreshForm_2(isMultiSegment, isParent, isDetailed, accountMasterFileID, ExcludeSubAccount);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptIncomeMiniLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                // Reads four elements. SPRptIncomeMiniLoadQuery_2 reads the same first four and
                // adds the from and to dates at indexes 4 and 5.
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));

                return _RptIncomeStatementMiniService.SPRptIncomeMiniLoadQuery_1(isMultiSegment, isParent, isDetailed, accountMasterFileID);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptIncomeMiniLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() => {
                bool isMultiSegment = Convert.ToBoolean(paramList[0]);
                bool isParent = Convert.ToBoolean(paramList[1]);
                bool isDetailed = Convert.ToBoolean(paramList[2]);
                Guid accountMasterFileID = Guid.Parse(Convert.ToString(paramList[3]));
                // Convert.ToDateTime reads date strings using the server's current culture, so
                // ambiguous day/month text depends on that setting.
                DateTime transactionDateF = Convert.ToDateTime(paramList[4]);
                DateTime transactionDateT = Convert.ToDateTime(paramList[5]);

                return _RptIncomeStatementMiniService.SPRptIncomeMiniLoadQuery_2(isMultiSegment, isParent, isDetailed, accountMasterFileID, transactionDateF, transactionDateT);
            });
        }
    }
}
