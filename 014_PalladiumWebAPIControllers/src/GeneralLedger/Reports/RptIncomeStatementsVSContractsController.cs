/*
 * Provides income-statement-versus-contract report queries. POST actions unpack positional values
 * from the posted ArrayList and convert them. They then pass the values to the matching
 * RptIncomeStatementVSContractsService method inside a lambda run by HandleException, whose return
 * value is the HttpResponseMessage. The two SetupLoadQuery actions share one seven-element layout
 * and the two FilterOptYear actions share a two-date layout. The sub-accounts filter places a
 * string ahead of its dates. The service is built once in the constructor.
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
    public class RptIncomeStatementsVSContractsController : ApiController
    {

        /// <summary>
        /// Assigned only in the constructor and used by all five actions.
        /// </summary>
        private RptIncomeStatementVSContractsService _RptIncomeStatementVSContractsService;

        public RptIncomeStatementsVSContractsController()
        {
            _RptIncomeStatementVSContractsService = new RptIncomeStatementVSContractsService();
        }


        [HttpPost]
        public HttpResponseMessage SPRptContractIncomeSetupLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() => {
                // Indexes 0 to 5 are integers and index 6 is text. For example, [1, 2, 7, 1, 3, 0,
                // "C-100"] gives BusinessLogicMasterOrGalaxyID 1, SeardType 2, AnalysisMasterID 7,
                // FirstCurrencyID 1, SecondCurrencyID 3, ViewSegmentTypeID 0 and ContractID
                // "C-100".
                int BusinessLogicMasterOrGalaxyID = Convert.ToInt32(paramList[0]);
                int SeardType = Convert.ToInt32(paramList[1]);
                int AnalysisMasterID = Convert.ToInt32(paramList[2]);
                int FirstCurrencyID = Convert.ToInt32(paramList[3]);
                int SecondCurrencyID = Convert.ToInt32(paramList[4]);
                int ViewSegmentTypeID = Convert.ToInt32(paramList[5]);
                // ContractID is kept as a string, so values containing non-digit characters reach
                // the service unchanged.
                string ContractID = Convert.ToString(paramList[6]);

                return _RptIncomeStatementVSContractsService.SPRptContractIncomeSetupLoadQuery_1(BusinessLogicMasterOrGalaxyID, SeardType, AnalysisMasterID, FirstCurrencyID, SecondCurrencyID, ViewSegmentTypeID, ContractID);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptContractIncomeSetupLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() => {
                // Same layout and conversions as SPRptContractIncomeSetupLoadQuery_1, so a list
                // built for one action also works for the other.
                int BusinessLogicMasterOrGalaxyID = Convert.ToInt32(paramList[0]);
                int SeardType = Convert.ToInt32(paramList[1]);
                int AnalysisMasterID = Convert.ToInt32(paramList[2]);
                int FirstCurrencyID = Convert.ToInt32(paramList[3]);
                int SecondCurrencyID = Convert.ToInt32(paramList[4]);
                int ViewSegmentTypeID = Convert.ToInt32(paramList[5]);
                string ContractID = Convert.ToString(paramList[6]);

                return _RptIncomeStatementVSContractsService.SPRptContractIncomeSetupLoadQuery_2(BusinessLogicMasterOrGalaxyID, SeardType, AnalysisMasterID, FirstCurrencyID, SecondCurrencyID, ViewSegmentTypeID, ContractID);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptFilterOptYearBusinessLogicContract_1(ArrayList paramList)
        {
            return HandleException(() => {
                // Only two elements are read. Convert.ToDateTime parses string values with the
                // server's current culture, so the client's date text must suit that culture or be
                // unambiguous.
                DateTime transactionDateF = Convert.ToDateTime(paramList[0]);
                DateTime transactionDateT = Convert.ToDateTime(paramList[1]);

                return _RptIncomeStatementVSContractsService.SPRptFilterOptYearBusinessLogicContract_1(transactionDateF, transactionDateT);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptFilterOptYearBusinessLogicContract_2(ArrayList paramList)
        {
            return HandleException(() => {
                // Same two-date layout as SPRptFilterOptYearBusinessLogicContract_1; only the
                // service method called differs.
                DateTime transactionDateF = Convert.ToDateTime(paramList[0]);
                DateTime transactionDateT = Convert.ToDateTime(paramList[1]);

                return _RptIncomeStatementVSContractsService.SPRptFilterOptYearBusinessLogicContract_2(transactionDateF, transactionDateT);
            });
        }


        [HttpPost]
        public HttpResponseMessage SPRptFilterSubAccountsBusinessLogicContracts_1(ArrayList paramList)
        {
            return HandleException(() => {

                // contractLevelID comes first, which shifts the dates to indexes 1 and 2 compared
                // with the FilterOptYear actions.
                string contractLevelID = Convert.ToString(paramList[0]);
                DateTime transactionDateF = Convert.ToDateTime(paramList[1]);
                DateTime transactionDateT = Convert.ToDateTime(paramList[2]);

                return _RptIncomeStatementVSContractsService.SPRptFilterSubAccountsBusinessLogicContracts_1(contractLevelID, transactionDateF, transactionDateT);
            });
        }
    }
}
