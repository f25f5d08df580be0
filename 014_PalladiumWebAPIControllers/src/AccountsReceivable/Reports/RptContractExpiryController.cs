/*
 * Returns contract expiry report rows for a date range. MinMaxDate reads two dates from the posted
 * list and passes them to rptARContactExpiryLoad on the controller's one RptContractExpiryService.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptContractExpiryController : ApiController
    {
        
        RptContractExpiryService _RptContractExpiryService;
        public RptContractExpiryController()
        {
            _RptContractExpiryService = new RptContractExpiryService();
        }

        [HttpPost]
        public HttpResponseMessage MinMaxDate(ArrayList paramList)
        {
            return HandleException<IEnumerable<ContactExpiryLoadReportEntity>>(() =>
            {
                DateTime startdate = Convert.ToDateTime(paramList[0]);
                DateTime enddate = Convert.ToDateTime(paramList[1]);
                return _RptContractExpiryService.rptARContactExpiryLoad(startdate, enddate);
            });
        }

       
      



    }
}
