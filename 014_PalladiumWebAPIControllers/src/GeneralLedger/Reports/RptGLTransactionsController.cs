/*
 * Serves report queries over HTTP POST. Each action reads positional values from an ArrayList,
 * converts them, and passes them to a RptGLTransactionsService created in the constructor, with
 * the work run inside a lambda given to HandleException. RptGLTransactions and GetYearStartDate
 * each use their own short layout. GLTransactionsLoad2, 3 and 4 read the same seven values, and
 * Load4 adds a Guid. The service is the only shared state, and no call order is enforced here.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// Uses the Web API HttpPost attribute by full name; this file has no System.Web.Mvc using.
    /// </summary>
    public class RptGLTransactionsController : ApiController
    {
        private readonly RptGLTransactionsService _RptGLTransactionsService;

        /// <summary>
        /// A new service is built for every controller instance; nothing is injected.
        /// </summary>
        public RptGLTransactionsController()
        {
            _RptGLTransactionsService = new RptGLTransactionsService();

        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage RptGLTransactions(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The account is passed on as text without parsing.
                string strAccount = Convert.ToString(paramList[0]);
                // A missing Totals flag becomes false.
                bool Totals = Convert.ToBoolean(paramList[1]);
                string Text = Convert.ToString(paramList[2]);
                // Guid.Parse accepts the standard text forms, with or without hyphens or braces,
                // and throws a FormatException on anything else. Unlike the flag at index 1, the
                // currency id has no fallback value.
                Guid SBTCCurrencyId = Guid.Parse(Convert.ToString(paramList[3]));
                return _RptGLTransactionsService.RptGLTransactions(strAccount,Totals,Text,SBTCCurrencyId);
            });
   
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetYearStartDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The currency Guid is the only input.
                Guid currencyId = Guid.Parse(Convert.ToString(paramList[0]));
                return _RptGLTransactionsService.GetYearStartDate(currencyId);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GLTransactionsLoad2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // GLTransactionsLoad2, 3 and 4 share indexes 0 to 6, so one list layout works for
                // all three.
                bool IncludeAll = Convert.ToBoolean(paramList[0]);
                // A numeric value here throws an InvalidCastException rather than being read as a
                // date.
                DateTime PerdStartDate = Convert.ToDateTime(paramList[1]);
                // Missing dates become DateTime.MinValue; the order of start and end dates is not
                // checked.
                DateTime PerdEndDate = Convert.ToDateTime(paramList[2]);
                string Account = Convert.ToString(paramList[3]);
                // A missing fiscal year becomes 0 and is passed on.
                int FiscalYear = Convert.ToInt32(paramList[4]);
                // PeriodStartYear and FromPeriod are read as dates, so the client must send date
                // values at indexes 5 and 6, not year or period numbers.
                DateTime PeriodStartYear = Convert.ToDateTime(paramList[5]);
                DateTime FromPeriod = Convert.ToDateTime(paramList[6]);
                return _RptGLTransactionsService.GLTransactionsLoad2( IncludeAll,  PerdStartDate,  PerdEndDate,  Account,  FiscalYear,  PeriodStartYear,  FromPeriod);
            });
        }

        /// <summary>
        /// The reads are the same as in GLTransactionsLoad2; only the service method called
        /// differs.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GLTransactionsLoad3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool IncludeAll = Convert.ToBoolean(paramList[0]);
                DateTime PerdStartDate = Convert.ToDateTime(paramList[1]);
                DateTime PerdEndDate = Convert.ToDateTime(paramList[2]);
                string Account = Convert.ToString(paramList[3]);
                int FiscalYear = Convert.ToInt32(paramList[4]);
                DateTime PeriodStartYear = Convert.ToDateTime(paramList[5]);
                DateTime FromPeriod = Convert.ToDateTime(paramList[6]);
                return _RptGLTransactionsService.GLTransactionsLoad3(IncludeAll, PerdStartDate, PerdEndDate, Account, FiscalYear, PeriodStartYear, FromPeriod);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GLTransactionsLoad4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool IncludeAll = Convert.ToBoolean(paramList[0]);
                DateTime PerdStartDate = Convert.ToDateTime(paramList[1]);
                DateTime PerdEndDate = Convert.ToDateTime(paramList[2]);
                string Account = Convert.ToString(paramList[3]);
                int FiscalYear = Convert.ToInt32(paramList[4]);
                DateTime PeriodStartYear = Convert.ToDateTime(paramList[5]);
                DateTime FromPeriod = Convert.ToDateTime(paramList[6]);
                // Only this action reads index 7.
                Guid Guid = Guid.Parse(Convert.ToString(paramList[7]));
                // A list built for Load2 or Load3 has only seven items, so posting it here throws
                // an ArgumentOutOfRangeException at index 7.
                return _RptGLTransactionsService.GLTransactionsLoad4(IncludeAll, PerdStartDate, PerdEndDate, Account, FiscalYear, PeriodStartYear, FromPeriod,Guid);
            });
        }
    }
}
