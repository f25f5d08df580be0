/*
 * Serves cash-up report data through one RptCashUpSetService created in the constructor. LoadItems
 * takes no input and returns CashUpSetUpEntity records. GetCashUpReportData converts four posted
 * values and returns CashUpListEntity rows, with both calls wrapped in the base controller's
 * HandleException.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCashUpSetReportController : ApiController
    {
        RptCashUpSetService _rptCashUpSetService;

        public RptCashUpSetReportController()
        {
            _rptCashUpSetService = new RptCashUpSetService();
        }  
        
        [HttpPost]
        public HttpResponseMessage LoadItems()
        {
            return HandleException<IEnumerable<CashUpSetUpEntity>>(() =>
            {
                return _rptCashUpSetService.LoadItems();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCashUpReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<CashUpListEntity>>(() =>
            {
                DateTime startdate = Convert.ToDateTime(paramList[0]);
                DateTime finishdate = Convert.ToDateTime(paramList[1]);
                bool IsOptDetailedChecked = Convert.ToBoolean(paramList[2]);
                string EntryLevel = Convert.ToString(paramList[3]);

                return _rptCashUpSetService.GetCashUpReportData(startdate, finishdate, IsOptDetailedChecked, EntryLevel);
            });
        }

       
    }
}
