/*
 * Exposes three POST actions that unpack a positional ArrayList into typed arguments and forward
 * them to the same-named method of one report service. Each action does its conversions inside a
 * lambda handed to HandleException, whose return value becomes the HTTP response, so a conversion
 * failure happens inside that lambda. Query_1 and Query_3 read the same four items; Query_2 reads
 * those four plus two dates.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptDepartmentalIncomeStatementComparativeController : ApiController
    {
        /// <summary>
        /// Created in the constructor, so each controller instance holds its own service object and
        /// this field shares nothing between controller instances.
        /// </summary>
        private readonly RptDepartmentalIncomeStatementsComparativeService _RptDepartmentalIncomeStatementsComparativeService;

        public RptDepartmentalIncomeStatementComparativeController()
        {
            _RptDepartmentalIncomeStatementsComparativeService = new RptDepartmentalIncomeStatementsComparativeService();

        }

        [HttpPost]
        public HttpResponseMessage SPRptListIncomeDeptCLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Flags sit at indexes 0 to 2 in the order JE, AP, AR. Convert.ToBoolean yields
                // false for a null item and throws for a string other than "true" or "false",
                // ignoring case.
                bool IncludeJE = Convert.ToBoolean(paramList[0]);
                bool IncludeAP = Convert.ToBoolean(paramList[1]);
                bool IncludeAR = Convert.ToBoolean(paramList[2]);
                // A null item becomes an empty string through Convert.ToString, and Guid.Parse
                // rejects that with a FormatException.
                Guid currencyId = Guid.Parse(Convert.ToString(paramList[3]));
                return _RptDepartmentalIncomeStatementsComparativeService.SPRptListIncomeDeptCLoadQuery_1(IncludeJE, IncludeAP, IncludeAR, currencyId);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptListIncomeDeptCLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool IncludeJE = Convert.ToBoolean(paramList[0]);
                bool IncludeAP = Convert.ToBoolean(paramList[1]);
                bool IncludeAR = Convert.ToBoolean(paramList[2]);
                Guid currencyId = Guid.Parse(Convert.ToString(paramList[3]));
                // Index 4 feeds dtpRptPeriodSelect and index 5 feeds RptSDate; a null item
                // converts to DateTime.MinValue instead of throwing.
                DateTime dtpRptPeriodSelect = Convert.ToDateTime(paramList[4]);
                DateTime RptSDate = Convert.ToDateTime(paramList[5]);
                return _RptDepartmentalIncomeStatementsComparativeService.SPRptListIncomeDeptCLoadQuery_2(IncludeJE, IncludeAP, IncludeAR, currencyId, dtpRptPeriodSelect, RptSDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptListIncomeDeptCLoadQuery_3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool IncludeJE = Convert.ToBoolean(paramList[0]);
                bool IncludeAP = Convert.ToBoolean(paramList[1]);
                bool IncludeAR = Convert.ToBoolean(paramList[2]);
                Guid currencyId = Guid.Parse(Convert.ToString(paramList[3]));
                return _RptDepartmentalIncomeStatementsComparativeService.SPRptListIncomeDeptCLoadQuery_3(IncludeJE, IncludeAP, IncludeAR, currencyId);
            });
        }
    }
}
