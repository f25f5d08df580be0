/*
 * Runs year-end processing through one YearEndService built with the controller. Posted ArrayLists
 * are unpacked by position into dates, an account string and a flag, while GetJourIDCount takes no
 * input. Each action runs inside HandleException, which builds the HttpResponseMessage from the
 * service's result.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    public class YearEndController : Common.ApiController
    {
        private readonly YearEndService _yearEndService;

        public YearEndController()
        {
            _yearEndService = new YearEndService();
        }


        /// <summary>
        /// Three elements: the beginning-balance account string at 0 (null passes the cast), then
        /// the last-period end date and the begin date as DateTime.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage YearEndAcctHistUpdate(ArrayList paramList)
        {
            return this.HandleException<string>(() =>
            {
                string beginBalAcct = (string)paramList[0];
                DateTime prLastPerToDate = (DateTime)paramList[1];
                DateTime prBeginDate = (DateTime)paramList[2];
                return _yearEndService.YearEndAcctHistUpdate(beginBalAcct, prLastPerToDate, prBeginDate);
            });
        }
        /// <summary>
        /// Four elements, with dates in the same leading order as YearEndAcctHistUpdate but no
        /// account string: last-period end date, begin date, the sequence bool, then the fiscal
        /// year end date.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PerformYearEnd(ArrayList paramList)
        {
            return this.HandleException<IEnumerable<YearEndReturnDataEntity>>(() =>
            {
                DateTime prLastPerToDate = (DateTime)paramList[0];
                DateTime prBeginDate = (DateTime)paramList[1];
                bool payRefSequence = (Boolean)paramList[2];
                DateTime prFiscalYrEnd = (DateTime)paramList[3];
                return _yearEndService.PerformYearEnd(prLastPerToDate, prBeginDate, payRefSequence, prFiscalYrEnd);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetJourIDCount()
        {
            return this.HandleException<int>(() =>
            {
                return _yearEndService.GetJourIDCount();
            });
        }
    }
}
