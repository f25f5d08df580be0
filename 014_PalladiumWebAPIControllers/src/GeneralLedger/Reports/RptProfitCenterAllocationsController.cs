/*
 * Provides two POST actions for the profit-center allocation report. Both read the same
 * eleven-entry positional list and forward it to the matching service method. They share a service
 * instance built in the constructor and differ only in which service method receives the
 * arguments. The layout, in order, is a string, two flags, two integers, two dates and four
 * strings.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.Entities.GeneralLedger;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptProfitCenterAllocationsController : ApiController
    {

        private RptProfitCenterAllocationsService _RptProfitCenterAllocationsService;
        public RptProfitCenterAllocationsController()
        {
            _RptProfitCenterAllocationsService = new RptProfitCenterAllocationsService();
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage SPRptCenterAllocSetupLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Entry 0 is a string and entries 1 and 2 are flags, unlike the flag-first layouts
                // elsewhere in these controllers. Convert.ToBoolean accepts a string only if it
                // reads "true" or "false" in any case; any other string throws FormatException.
                return _RptProfitCenterAllocationsService.SPRptCenterAllocSetupLoadQuery_1(
                    Convert.ToString(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToInt32(paramList[3]),
                    Convert.ToInt32(paramList[4]),
                    Convert.ToDateTime(paramList[5]),
                    Convert.ToDateTime(paramList[6]),
                    Convert.ToString(paramList[7]),
                    Convert.ToString(paramList[8]),
                    Convert.ToString(paramList[9]),
                    Convert.ToString(paramList[10])
                );
            });
        }


        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage SPRptCenterAllocSetupLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same conversions as the first query, so one list built on the client
                // can be sent to either action.
                return _RptProfitCenterAllocationsService.SPRptCenterAllocSetupLoadQuery_2(
                    Convert.ToString(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToInt32(paramList[3]),
                    Convert.ToInt32(paramList[4]),
                    Convert.ToDateTime(paramList[5]),
                    Convert.ToDateTime(paramList[6]),
                    Convert.ToString(paramList[7]),
                    Convert.ToString(paramList[8]),
                    Convert.ToString(paramList[9]),
                    Convert.ToString(paramList[10])
                );
            });
        }


    }
}
