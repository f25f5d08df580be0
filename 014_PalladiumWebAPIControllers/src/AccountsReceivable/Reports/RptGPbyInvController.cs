/*
 * Exposes two POST actions for the gross-profit-by-invoice report. Each action unpacks a
 * positional ArrayList into typed values and hands them to one RptGPbyInvService built in the
 * constructor. Each body runs as a lambda passed to HandleException, and the action returns what
 * HandleException produces.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptGPbyInvController : ApiController
    {
        /// <summary>
        /// Created once per controller instance and shared by both actions.
        /// </summary>
        RptGPbyInvService _rptGPbyInvService;
        public RptGPbyInvController()
        {
            _rptGPbyInvService = new RptGPbyInvService();
        }

        [HttpPost]
        public HttpResponseMessage LoadGPCustomers(ArrayList paramList)
        {

            return HandleException(() =>
            {

                // Positions are fixed, so a list with fewer than five entries throws
                // ArgumentOutOfRangeException at the first missing index, before the service is
                // called. A null entry converts to false in a Boolean slot and to an empty string
                // in a string slot.
                var includeZero = Convert.ToBoolean(paramList[0]);
                var selectionType = Convert.ToString(paramList[1]);
                var selection = Convert.ToBoolean(paramList[2]);
                var rangeOptions = Convert.ToString(paramList[3]);
                var blanks = Convert.ToBoolean(paramList[4]);


                return _rptGPbyInvService.LoadGPCustomers(includeZero, selectionType, selection, rangeOptions, blanks);


            });
        }


        [HttpPost]
        public HttpResponseMessage GetRptGPbyInvReportDBReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var includeZero = Convert.ToBoolean(paramList[0]);
                var includeGPDateline = Convert.ToBoolean(paramList[1]);
                var printDecimalPlaces = Convert.ToBoolean(paramList[2]);
                var printColumnHeadingText = Convert.ToBoolean(paramList[3]);
                var printFilterHeadingText = Convert.ToBoolean(paramList[4]);
                // fromDate stays a string, while indexes 6 and 7 are parsed to DateTime. A null at
                // 6 or 7 gives DateTime.MinValue, and an unparsable string throws FormatException.
                var fromDate = Convert.ToString(paramList[5]);
                var startDt = Convert.ToDateTime(paramList[6]);
                var endDt = Convert.ToDateTime(paramList[7]);



                return _rptGPbyInvService.GetRptGPbyInvReportDBReportData(includeZero, includeGPDateline, printDecimalPlaces, printColumnHeadingText, printFilterHeadingText, fromDate, startDt, endDt);

            });
        }
        
    }
}
