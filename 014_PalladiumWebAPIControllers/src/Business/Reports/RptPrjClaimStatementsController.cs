/*
 * Web API endpoints for the project claim statements report. The GET actions take no body, or a
 * customer name from the request, and return settings and lookup values from the service. The POST
 * actions convert the posted ArrayList items by position and pass them on. Every action's result
 * or exception goes through the inherited HandleException.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.Business;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.Reports;
using Palladium.Entities.AccountsReceivable;

namespace Palladium.WebAPI.Controllers.Business.Reports
{
    public class RptPrjClaimStatementsController : ApiController
    {
        #region Variable Declaration
        /// <summary>
        /// Created once per controller instance and used by every action below.
        /// </summary>
        private RptPrjClaimStatementsService _rptPrjClaimStatementsService;
        #endregion

        #region Constructor Region
        public RptPrjClaimStatementsController()
        {
            _rptPrjClaimStatementsService = new RptPrjClaimStatementsService();
        }
        #endregion

        #region Service Methods Region
        [HttpGet]
        public HttpResponseMessage GetStringCurrenct()
        {
            return HandleException(() =>
            {
                return _rptPrjClaimStatementsService.GetStringCurrenct();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetintDelMethod()
        {
            return HandleException(() =>
            {
                return _rptPrjClaimStatementsService.GetintDelMethod();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetEmailBody()
        {
            return HandleException(() =>
            {
                return _rptPrjClaimStatementsService.GetEmailBody();
            });
        }

        /// <summary>
        /// CustName is bound from the query string, as Web API does by default for simple types,
        /// and is passed to the service as is.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetstrEmailAddress(string CustName)
        {
            return HandleException(() =>
            {
                return _rptPrjClaimStatementsService.GetstrEmailAddress(CustName);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadItems(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Items are the all flag, the project type code and the project code, in that
                // order.
                bool bAll = Convert.ToBoolean(paramList[0]);
                string sProjTypeCode = Convert.ToString(paramList[1]);
                string sProjectCode = Convert.ToString(paramList[2]);
                return _rptPrjClaimStatementsService.LoadItems(bAll, sProjTypeCode, sProjectCode);
            });
        }
       
        [HttpPost]
        public HttpResponseMessage GetRptPrjClaimStatementsReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Four items are read with different types: a string, an Int32, a Decimal and a
                // Boolean. A string item such as "12.5" at position 2 parses as a decimal under
                // the current culture, while the same text at position 1 makes ToInt32 throw.
                string sProjectCode = Convert.ToString(paramList[0]);
                int bAllCompletedPaidInvoices = Convert.ToInt32(paramList[1]);
                decimal bOnlyOngoingProjects = Convert.ToDecimal(paramList[2]);
                bool sStageCode = Convert.ToBoolean(paramList[3]);
                return _rptPrjClaimStatementsService.GetRptPrjClaimStatementsReportData(sProjectCode, bAllCompletedPaidInvoices, bOnlyOngoingProjects, sStageCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _rptPrjClaimStatementsService.GetCustomerList();
            });
        }
        #endregion
    }
}
