/*
 * Two POST actions share one service instance. GetGeneralRefreshData reads five source flags,
 * department and period range strings and a currency id. ucRptGeneralLoadQuery_Final reads a
 * seventeen-item list mixing ranges, dates, budget periods, the same flags, and sign and fiscal
 * settings. Both pass the values straight to same-named service methods and return what
 * HandleException builds from the result.
 */
using Palladium.BusinessService.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptGeneralController : ApiController
    {
        private readonly RptGeneralService _rptGeneralService;

        public RptGeneralController()
        {
            _rptGeneralService = new RptGeneralService();

        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetGeneralRefreshData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Flag order here is JE, AR, AP, Sales, Inv, which differs from the JE, AP, AR
                // order used by the departmental comparative controller, so each client call must
                // match its own endpoint's layout.
                bool IncludeJE = Convert.ToBoolean(paramList[0]);
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                bool IncludeSales = Convert.ToBoolean(paramList[3]);
                bool IncludeInv = Convert.ToBoolean(paramList[4]);
                // Both range strings are forwarded as text, without parsing here.
                string strDeptRange = Convert.ToString(paramList[5]);
                string strPerdRange = Convert.ToString(paramList[6]);
                Guid ssCurrencyId = Guid.Parse(Convert.ToString(paramList[7]));
                return _rptGeneralService.GetGeneralRefreshData(IncludeJE, includeAR, includeAP, IncludeSales, IncludeInv, strDeptRange, strPerdRange,ssCurrencyId);
            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptGeneralLoadQuery_Final(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strDeptId = Convert.ToString(paramList[0]);
                string strPerdRange = Convert.ToString(paramList[1]);
                Guid ssCurrencyId = Guid.Parse(Convert.ToString(paramList[2]));
                DateTime dtpBdgPeriodSelect = Convert.ToDateTime(paramList[3]);
                DateTime PerdStartDate = Convert.ToDateTime(paramList[4]);
                // Convert.ToInt32 rounds a boxed floating value to the nearest even integer, so
                // 2.5 becomes 2 and 3.5 becomes 4, and a null item becomes 0.
                int BdgStartYear = Convert.ToInt32(paramList[5]);
                int BdgStartPeriod = Convert.ToInt32(paramList[6]);
                int BdgEndPeriod = Convert.ToInt32(paramList[7]);
                // In this list the five source flags sit at indexes 8 to 12, after the budget
                // values, so each flag is at a different index than in GetGeneralRefreshData.
                bool includeJE = Convert.ToBoolean(paramList[8]);
                bool includeAR = Convert.ToBoolean(paramList[9]);
                bool includeAP = Convert.ToBoolean(paramList[10]);
                bool IncludeSales = Convert.ToBoolean(paramList[11]);
                bool IncludeInv = Convert.ToBoolean(paramList[12]);
                bool IncludeAll = Convert.ToBoolean(paramList[13]);
                bool ReverseSign = Convert.ToBoolean(paramList[14]);
                int FiscalYear = Convert.ToInt32(paramList[15]);
                int FiscalPeriod = Convert.ToInt32(paramList[16]);
                return _rptGeneralService.ucRptGeneralLoadQuery_Final(strDeptId, strPerdRange,ssCurrencyId,dtpBdgPeriodSelect,PerdStartDate,BdgStartYear,BdgStartPeriod,BdgEndPeriod,includeJE,includeAR,includeAP,IncludeSales,IncludeInv,IncludeAll,ReverseSign,FiscalYear,FiscalPeriod);
            });
        }
    }
}
