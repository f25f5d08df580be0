/*
 * Forwards five POST actions to one department balance-sheet report service. Each action unpacks a
 * positional ArrayList into typed arguments and passes them on in a fixed order. The service
 * instance is created in the constructor and held in a readonly field, so all five actions call
 * the same instance. Every conversion runs inside the lambda given to HandleException, so a short
 * list, a bad Guid or a bad date raises its exception within that call. Clients must send entries
 * in exactly the order read here, because nothing is looked up by name.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptListBalSheetDeptController : ApiController
    {
        private readonly RptListBalSheetDeptService _rptListBalSheetDeptService;

        public RptListBalSheetDeptController()
        {
            _rptListBalSheetDeptService = new RptListBalSheetDeptService();
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListBalSheetDeptLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Entries 0–2 become flags and entry 3 a string, with null giving an empty string.
                // Entry 4 must parse as a Guid. A list with fewer than five entries throws
                // ArgumentOutOfRangeException from the ArrayList indexer.
                return _rptListBalSheetDeptService.ucRptListBalSheetDeptLoadQuery_1(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToString(paramList[3]),
                    Guid.Parse(Convert.ToString(paramList[4]))
                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListBalSheetDeptLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first three flags match the first query. A date follows at entry 3, where
                // null converts to DateTime.MinValue, then a Guid at entry 4 and four integers at
                // 5–8. Convert.ToInt32 rounds a double such as 2.5 to the even value 2.
                return _rptListBalSheetDeptService.ucRptListBalSheetDeptLoadQuery_2(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToDateTime(paramList[3]),
                    Guid.Parse(Convert.ToString(paramList[4])),
                    Convert.ToInt32(paramList[5]),
                    Convert.ToInt32(paramList[6]),
                    Convert.ToInt32(paramList[7]),
                    Convert.ToInt32(paramList[8])
                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListBalSheetDeptLoadQuery_3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads the same nine entries as the second query plus a tenth string at entry 9,
                // so a client reusing the second query's list must append one more value.
                return _rptListBalSheetDeptService.ucRptListBalSheetDeptLoadQuery_3(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToDateTime(paramList[3]),
                    Guid.Parse(Convert.ToString(paramList[4])),
                    Convert.ToInt32(paramList[5]),
                    Convert.ToInt32(paramList[6]),
                    Convert.ToInt32(paramList[7]),
                    Convert.ToInt32(paramList[8]),
                    Convert.ToString(paramList[9])
                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListBalSheetDeptLoadQuery_4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Takes only the first five entries of the second query's layout: three flags, a
                // date and a Guid.
                return _rptListBalSheetDeptService.ucRptListBalSheetDeptLoadQuery_4(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToDateTime(paramList[3]),
                    Guid.Parse(Convert.ToString(paramList[4]))
                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListBalSheetDeptLoadQuery_5(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Like the fourth query, with an extra string at entry 5. A missing sixth entry
                // throws from the indexer rather than defaulting.
                return _rptListBalSheetDeptService.ucRptListBalSheetDeptLoadQuery_5(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Convert.ToDateTime(paramList[3]),
                    Guid.Parse(Convert.ToString(paramList[4])),
                    Convert.ToString(paramList[5])
                );
            });
        }
    }
}
