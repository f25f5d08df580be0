/*
 * Serves the department income report through three POST actions that forward to one service
 * created in the constructor. The first action takes no input and ignores the posted list. The two
 * load queries read positional entries and convert each to the type and order the service method
 * expects. All conversions happen inside the HandleException lambda, so malformed input fails
 * within that call.
 */
using Palladium.BusinessService.GeneralLedger.Reports;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Reports
{
    public class RptListIncomeDeptController : ApiController
    {
        private RptListIncomeDeptService _rptListIncomeDeptService;

        public RptListIncomeDeptController()
        {
            _rptListIncomeDeptService = new RptListIncomeDeptService();
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListDeptOnLoadedBusinessLogic_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The posted list is never read, so any body, including an empty list, produces
                // the same call.
                return _rptListIncomeDeptService.ucRptListDeptOnLoadedBusinessLogic_1();
            });
        }


        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListIncomeDeptLoadQuery_1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Twelve entries: three flags, a Guid at 3, a string at 4, five integers at 5–9, a
                // string at 10 and a final integer at 11. Strings and integers are interleaved, so
                // shifting one entry changes how every later entry converts.
                return _rptListIncomeDeptService.ucRptListIncomeDeptLoadQuery_1(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Guid.Parse(Convert.ToString(paramList[3])),
                    Convert.ToString(paramList[4]),
                    Convert.ToInt32(paramList[5]),
                    Convert.ToInt32(paramList[6]),
                    Convert.ToInt32(paramList[7]),
                    Convert.ToInt32(paramList[8]),
                    Convert.ToInt32(paramList[9]),
                    Convert.ToString(paramList[10]),
                    Convert.ToInt32(paramList[11])
                );
            });
        }

        [System.Web.Mvc.HttpPost]
        public System.Net.Http.HttpResponseMessage ucRptListIncomeDeptLoadQuery_2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Seven entries, with the Guid at 3 and two dates at 4 and 5. A null date entry
                // becomes DateTime.MinValue rather than throwing.
                return _rptListIncomeDeptService.ucRptListIncomeDeptLoadQuery_2(
                    Convert.ToBoolean(paramList[0]),
                    Convert.ToBoolean(paramList[1]),
                    Convert.ToBoolean(paramList[2]),
                    Guid.Parse(Convert.ToString(paramList[3])),
                    Convert.ToDateTime(paramList[4]),
                    Convert.ToDateTime(paramList[5]),
                    Convert.ToString(paramList[6])
                );
            });
        }


    }
}
