/*
 * Exposes report queries over HTTP POST. Each action reads positional values from a posted
 * ArrayList, converts them with Convert, Guid or Json.NET, and forwards them to the one
 * RptGLBalSheetCompService the controller creates. All the work runs inside a lambda passed to
 * HandleException, and that helper receives the lambda's return value. Four actions take no input.
 * The query actions share leading source flags at indexes 0 to 2. No state besides the service is
 * kept, and this controller imposes no order between calls.
 */
using Newtonsoft.Json;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    /// <summary>
    /// The no-argument loaders ignore the posted list; the query actions each depend on their own
    /// index layout.
    /// </summary>
    public class RptGLBalSheetCompController : ApiController
    {
        /// <summary>
        /// Set once in the constructor and read by every action; it is the only state the
        /// controller holds.
        /// </summary>
        private readonly RptGLBalSheetCompService _rptGLBalSheetCompService;

        /// <summary>
        /// Builds the service itself and takes no arguments, so each new controller instance gets a
        /// fresh service object.
        /// </summary>
        public RptGLBalSheetCompController()
        {
            _rptGLBalSheetCompService = new RptGLBalSheetCompService();

        }

        /// <summary>
        /// The list is ignored; the result depends only on service state.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SPLoadListData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGLBalSheetCompService.SPLoadListData();
            });
        }

        /// <summary>
        /// Like SPLoadListData, this ignores paramList; _1 and _2 differ only in which service
        /// method they call.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SPRptBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGLBalSheetCompService.SPRptBusinessLogicOnLoaded_1();
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBusinessLogicOnLoaded_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGLBalSheetCompService.SPRptBusinessLogicOnLoaded_2();
            });
        }

        /// <summary>
        /// Also ignores paramList, so the posted body has no effect on the segment data returned.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SPRptLoadQuerySegmentData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptGLBalSheetCompService.SPRptLoadQuerySegmentData();
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBalSheetLoadQuery_1_1(ArrayList paramList)
        {
            // An index past the end of the list throws ArgumentOutOfRangeException, and a null
            // list throws NullReferenceException. Both are raised inside this lambda, so this
            // action needs at least eight items.
            return HandleException(() =>
            {
                // Five source flags, then a budget flag at index 5, then two range strings passed
                // as text.
                bool includeJE = Convert.ToBoolean(paramList[0]);
                // Convert.ToBoolean accepts a bool or a number (0 gives false, any other value
                // true). It also accepts the text "true" or "false" in any case; other text such
                // as "yes" throws a FormatException.
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                bool includeSales = Convert.ToBoolean(paramList[3]);
                bool includeInv = Convert.ToBoolean(paramList[4]);
                // Only this action takes a budget flag; the others take budget year and periods
                // instead.
                bool IncludeBudget = Convert.ToBoolean(paramList[5]);
                // Both ranges are forwarded unchanged as text; their format is not checked here.
                string strPerdRange = Convert.ToString(paramList[6]);
                string strAccountRange = Convert.ToString(paramList[7]);
                return _rptGLBalSheetCompService.SPRptBalSheetLoadQuery_1_1(includeJE, includeAR, includeAP, includeSales, includeInv, IncludeBudget, strPerdRange, strAccountRange);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBalSheetLoadQuery_1_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Indexes 0 to 8 here line up with those in SPRptBalSheetCompLoadQuery_2_1, so one
                // list can serve both calls.
                bool includeJE = Convert.ToBoolean(paramList[0]);
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                // Convert.ToInt32 rounds a fractional number to the nearest even integer (2.5
                // gives 2, 3.5 gives 4). It throws a FormatException on text such as "2.5" and an
                // OverflowException beyond the int range.
                int BdgStartYear = Convert.ToInt32(paramList[3]);
                // Convert.ToInt32 turns a missing period into 0; nothing checks that the start
                // period is not after the end period.
                int BdgStartPeriod = Convert.ToInt32(paramList[4]);
                int BdgEndPeriod = Convert.ToInt32(paramList[5]);
                int FiscalYear = Convert.ToInt32(paramList[6]);
                // A null date becomes DateTime.MinValue rather than failing.
                DateTime PerdStartDate = Convert.ToDateTime(paramList[7]);
                string strAccountRange = Convert.ToString(paramList[8]);
                return _rptGLBalSheetCompService.SPRptBalSheetLoadQuery_1_2(includeJE, includeAR, includeAP, BdgStartYear, BdgStartPeriod, BdgEndPeriod, FiscalYear, PerdStartDate, strAccountRange);
            });
        }

        /// <summary>
        /// This differs from SPRptBalSheetLoadQuery_1_2 only in the service method it calls. A
        /// change to either index layout must be made in both, or one client list will no longer
        /// fit the two.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SPRptBalSheetCompLoadQuery_2_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool includeJE = Convert.ToBoolean(paramList[0]);
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                int BdgStartYear = Convert.ToInt32(paramList[3]);
                int BdgStartPeriod = Convert.ToInt32(paramList[4]);
                int BdgEndPeriod = Convert.ToInt32(paramList[5]);
                int FiscalYear = Convert.ToInt32(paramList[6]);
                // Date text is parsed with the server's current culture, so whether a value such
                // as 01/02 reads day first or month first depends on that setting.
                DateTime PerdStartDate = Convert.ToDateTime(paramList[7]);
                string strAccountRange = Convert.ToString(paramList[8]);
                return _rptGLBalSheetCompService.SPRptBalSheetCompLoadQuery_2_1( includeJE,  includeAR,  includeAP, BdgStartYear,BdgStartPeriod,BdgEndPeriod,FiscalYear,PerdStartDate, strAccountRange);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBalSheetCompLoadQuery_3_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The same five-value layout is used by SPRptBalSheetCompLoadQuery_3_2.
                bool includeJE = Convert.ToBoolean(paramList[0]);
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                // The date sits at index 3 here. In the nine-value layout, index 3 holds the
                // budget year, so posting that list here makes Convert.ToDateTime throw an
                // InvalidCastException on the number.
                DateTime PerdStartDate = Convert.ToDateTime(paramList[3]);
                string strAccountRange = Convert.ToString(paramList[4]);
                return _rptGLBalSheetCompService.SPRptBalSheetCompLoadQuery_3_1( includeJE,  includeAR,  includeAP,  PerdStartDate,  strAccountRange);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBalSheetCompLoadQuery_3_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool includeJE = Convert.ToBoolean(paramList[0]);
                bool includeAR = Convert.ToBoolean(paramList[1]);
                bool includeAP = Convert.ToBoolean(paramList[2]);
                DateTime PerdStartDate = Convert.ToDateTime(paramList[3]);
                string strAccountRange = Convert.ToString(paramList[4]);
                // The reads are identical to SPRptBalSheetCompLoadQuery_3_1; only the service
                // method differs.
                return _rptGLBalSheetCompService.SPRptBalSheetCompLoadQuery_3_2( includeJE,  includeAR,  includeAP,  PerdStartDate,  strAccountRange);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBusinessLogicCurrency_5(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The account id is passed as a string; null becomes an empty string.
                string strAccountId = Convert.ToString(paramList[0]);
                return _rptGLBalSheetCompService.SPRptBusinessLogicCurrency_5(strAccountId);
            });
        }

        [HttpPost]
        public HttpResponseMessage prGLSegmentSetup_Search(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // paramList[0] must carry the search criteria as JSON text that maps onto
                // GLSegmentSetupEntity. Malformed JSON makes DeserializeObject throw inside the
                // lambda.
                GLSegmentSetupEntity criteria = JsonConvert.DeserializeObject<GLSegmentSetupEntity>(Convert.ToString(paramList[0]));
                return _rptGLBalSheetCompService.prGLSegmentSetup_Search(criteria);
            });
        }

        [HttpPost]
        public HttpResponseMessage SPRptBusinessLogicHistoryYear_4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This takes the same single account-id string at index 0 as
                // SPRptBusinessLogicCurrency_5, and no other index is read.
                string strAccountId = Convert.ToString(paramList[0]);
                return _rptGLBalSheetCompService.SPRptBusinessLogicHistoryYear_4(strAccountId);
            });
        }
    }
}
