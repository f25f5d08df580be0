/*
 * Serves the cancelled sales documents report through one RptCancelledSalesDocumentsService
 * created in the constructor. Two actions return UserEntity and CustomerEntity lists, and a third
 * returns CancelledSalesDocumentsEntity rows filtered by option flags, a user string, a customer
 * string and a date range. Each action converts positional values from the posted ArrayList inside
 * the base controller's HandleException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Enums;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCancelledSalesDocumentsController : ApiController
    {
        /// <summary>
        /// Assigned only in the constructor and shared by all three actions.
        /// </summary>
        RptCancelledSalesDocumentsService _rptCancelledSalesDocumentsService;

        public RptCancelledSalesDocumentsController()
        {
            _rptCancelledSalesDocumentsService = new RptCancelledSalesDocumentsService();

        }

        [HttpPost]
        public HttpResponseMessage LoadUsers(ArrayList paramList)
        {
            return HandleException<IEnumerable<UserEntity>>(() =>
            {
                bool blnBPToolsMode =Convert.ToBoolean(paramList[0]);
                string userName = Convert.ToString(paramList[1]);

                return _rptCancelledSalesDocumentsService.LoadUsers(blnBPToolsMode, userName);
            });
        }


        [HttpPost]
        public HttpResponseMessage LoadSalesCustomer(ArrayList paramList)
        {
            return HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                bool isOptCCSearchChecked = Convert.ToBoolean(paramList[0]);
                string cCSearchText = Convert.ToString(paramList[1]);
                bool isOptLCChecked = Convert.ToBoolean(paramList[2]);
                string lCText = Convert.ToString(paramList[3]);
                bool isIncludeInternalChecked = Convert.ToBoolean(paramList[4]);

                return _rptCancelledSalesDocumentsService.LoadSalesCustomers(isOptCCSearchChecked, cCSearchText, isOptLCChecked, lCText, isIncludeInternalChecked);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCancelledSalesDocumentsReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<CancelledSalesDocumentsEntity>>(() =>
            {
                bool isOptNormalChecked = Convert.ToBoolean(paramList[0]);
                bool isOptSpecialChecked =Convert.ToBoolean(paramList[1]);
                bool isChkItemDetailIsChecked =Convert.ToBoolean(paramList[2]); ;
                string user =Convert.ToString(paramList[3]);
                string customer = Convert.ToString(paramList[4]);
                // Both dates are parsed with the server's current culture. A null element becomes
                // DateTime.MinValue.
                DateTime startdate = Convert.ToDateTime(paramList[5]);
                DateTime finishdate = Convert.ToDateTime(paramList[6]);

                return _rptCancelledSalesDocumentsService.GetCancelledSalesDocumentsReportData(isOptNormalChecked, isOptSpecialChecked, isChkItemDetailIsChecked, user, customer, startdate, finishdate);
            });
        }
    }
}
