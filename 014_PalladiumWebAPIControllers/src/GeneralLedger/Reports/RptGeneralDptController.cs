/*
 * Seven POST actions share one service created in the constructor. The two load queries and the
 * refresh unpack positional ArrayList items into typed arguments, while the four OnLoaded actions
 * call parameterless service methods. Every action returns what HandleException builds from the
 * service call made inside its lambda. The two load queries use different positions and types for
 * similarly named values, so each client call must follow the layout of its own endpoint.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptGeneralDptController : ApiController
    {
        private readonly RptGeneralDptService _rptGeneralDptService;

        public RptGeneralDptController()
        {
            _rptGeneralDptService = new RptGeneralDptService();

        }

        [HttpPost]
        public HttpResponseMessage ucRptGLGeneralDptLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads index 1 before index 0, and indexes 2 and 4 are never read, so the list
                // must still hold at least twelve items.
                string IncludeAccount = Convert.ToString(paramList[1]);
                // Here PeriodStartYear is an int from index 0, while DtPeriodStartYear at index 3
                // carries the date form. In ucRptGLGeneralDptLoadQuery_2 the name PeriodStartYear
                // holds a DateTime instead.
                int PeriodStartYear = Convert.ToInt32(paramList[0]);
                Guid CurrencyId = Guid.Parse(Convert.ToString(paramList[5]));
                DateTime DtPeriodStartYear = Convert.ToDateTime(paramList[3]);
                DateTime PerdStartDate = Convert.ToDateTime(paramList[6]);
                // Convert.ToDecimal keeps fractional values, so a period such as 3.5 reaches the
                // service unchanged, unlike the int conversions elsewhere in this controller.
                decimal ToPeriod = Convert.ToDecimal(paramList[7]);
                // The four flags come from indexes 8 to 11, in the order the service takes them.
                bool IsJE = Convert.ToBoolean(paramList[8]);
                bool IsAP = Convert.ToBoolean(paramList[9]);
                bool IsAR = Convert.ToBoolean(paramList[10]);
                bool IsEmpty = Convert.ToBoolean(paramList[11]);
                return _rptGeneralDptService.ucRptGLGeneralDptLoadQuery_1( IncludeAccount,  PeriodStartYear,  CurrencyId,  DtPeriodStartYear,  PerdStartDate, ToPeriod, IsJE, IsAP, IsAR,IsEmpty);
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptGLGeneralDptLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Nine items at indexes 0 to 8 are read in order, with no gaps, and passed in the
                // same order to the service.
                string txtRevChkRptPeriod = Convert.ToString(paramList[0]);
                string strDeptId = Convert.ToString(paramList[1]);
                string strPerdRange = Convert.ToString(paramList[2]);
                DateTime PerdStartDate = Convert.ToDateTime(paramList[3]);
                string strAccountRange = Convert.ToString(paramList[4]);
                Guid ssCurrencyId = Guid.Parse(Convert.ToString(paramList[5]));
                DateTime PeriodStartYear = Convert.ToDateTime(paramList[6]);
                // Index 7 becomes a decimal and index 8 an int. String items are parsed under the
                // server's current culture, so the decimal separator expected depends on that
                // setting.
                decimal DeciFiscPer = Convert.ToDecimal(paramList[7]);
                int FiscalFromDate = Convert.ToInt32(paramList[8]);
                return _rptGeneralDptService.ucRptGLGeneralDptLoadQuery_2( txtRevChkRptPeriod,  strDeptId,  strPerdRange,  PerdStartDate,  strAccountRange,  ssCurrencyId,  PeriodStartYear, DeciFiscPer, FiscalFromDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptGLGeneralDptRefreshForm_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The refresh reads four flags at indexes 0 to 3, then the fiscal year at index 4
                // and the currency id at index 5.
                bool includeJE = Convert.ToBoolean(paramList[0]);
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                bool includeSal = Convert.ToBoolean(paramList[3]);
                int FiscalYear = Convert.ToInt32(paramList[4]);
                Guid ssCurrencyId = Guid.Parse(Convert.ToString(paramList[5]));
                return _rptGeneralDptService.ucRptGLGeneralDptRefreshForm_1( includeJE,  includeAR,  includeAP,  includeSal,  FiscalYear, ssCurrencyId);
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptListDeptOnLoadedBusinessLogic_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This action and the three OnLoaded actions below forward no request data, and
                // return the service result as HandleException shapes it.
                return _rptGeneralDptService.ucRptListDeptOnLoadedBusinessLogic_1();
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGeneralDptService.ucRptBusinessLogicOnLoaded_1();
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGeneralDptService.ucRptBusinessLogicOnLoaded_2();
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGeneralDptService.ucRptBusinessLogicOnLoaded_3();
            });
        }
    }
}
