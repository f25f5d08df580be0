/*
 * Web API endpoints for the project allocation report: three lookups (projects, buyers and stages)
 * and the report query itself. Each action converts the posted ArrayList items by position and
 * passes them to the allocation service built in the constructor. HandleException wraps the result
 * or the error.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.Business;
using Palladium.Entities.Business;

namespace Palladium.WebAPI.Controllers.Business.Reports
{
    public class RptPrjAllocController : ApiController
    {
        #region Variable Declaration
        private RptPrjAllocService _rptPrjAllocService;
        #endregion

        #region Constructor Region
        public RptPrjAllocController()
        {
            _rptPrjAllocService = new RptPrjAllocService();
        }
        #endregion

        #region Service Methods Region

        [HttpPost]
        public HttpResponseMessage LoadProjects(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position 0 is the all flag, 1 the project type code and 2 the include-local
                // flag. A null item yields false or an empty string rather than an error.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                bool bIncludeLocal = Convert.ToBoolean(paramList[2]);
                return _rptPrjAllocService.LoadProjects(bAll, sProjTypeCode, bIncludeLocal);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadBuyers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Buyers take two items: the all flag and then a buyer code.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sBuyerCode = Convert.ToString(paramList[1]);
                return _rptPrjAllocService.LoadBuyers(bAll, sBuyerCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadStages(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Stages follow the same two-item shape, with a stage code in second place.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sStageCode = Convert.ToString(paramList[1]);
                return _rptPrjAllocService.LoadStages(bAll, sStageCode);
            });
        }

        [HttpPost]

        public HttpResponseMessage GetRptPrjAllocReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The report needs nine items in this fixed order. A list of eight makes
                // paramList[8] throw, and the client then gets an error result instead of report
                // data.
                DateTime dtAwardStart = Convert.ToDateTime(paramList[0]);
                DateTime dtAwardEnd = Convert.ToDateTime(paramList[1]);

                bool bAllCompletedPaidInvoices = Convert.ToBoolean(paramList[2]);
                string sProjectCode = Convert.ToString(paramList[3]);

                bool bAllBuyer = Convert.ToBoolean(paramList[4]);
                string sBuyerCode = Convert.ToString(paramList[5]);

                bool bAllStages = Convert.ToBoolean(paramList[6]);
                // Position 7 is read between the stage flag and the stage code, so the order of
                // the service arguments matches the list order one to one.
                bool bOnlyOngoingProjects = Convert.ToBoolean(paramList[7]);
                string sStageCode = Convert.ToString(paramList[8]);
                return _rptPrjAllocService.GetRptPrjAllocReportData(dtAwardStart, dtAwardEnd, bAllCompletedPaidInvoices, sProjectCode, bAllBuyer, sBuyerCode, bAllStages, bOnlyOngoingProjects, sStageCode);
            });
        }
        #endregion
    }
}
