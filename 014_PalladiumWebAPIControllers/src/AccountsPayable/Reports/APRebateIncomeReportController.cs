/*
 * Serves the rebate income report through three POST actions: the report rows, a vendor list and a
 * rebate list. Each action reads positional values from the posted ArrayList, converts them with
 * Convert, and passes them to one shared APRebateIncomeReportService. The work runs in a delegate
 * handed to HandleException, which builds the HttpResponseMessage. The controller keeps no other
 * state, so the three actions can be called in any order.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class APRebateIncomeReportController : Common.ApiController
    {
        /// <summary>
        /// Created once in the constructor and shared by all three actions of this controller
        /// instance.
        /// </summary>
        private APRebateIncomeReportService _aPRebateIncomeReportService;
        
        public APRebateIncomeReportController()
        {
            _aPRebateIncomeReportService = new APRebateIncomeReportService();
        }

        [HttpPost]
        public HttpResponseMessage GetRebateReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<APRebateIncomeReportEntity>>(() =>
            {
                // The positions are fixed: 0 is QualiRebate, 1 is ShowType, 2 is the chkShowary
                // flag, and 3 and 4 are the date range. A list that is too short throws
                // ArgumentOutOfRangeException. A null element becomes an empty string, false or
                // DateTime.MinValue, depending on which Convert method reads it.
                string QualiRebate = Convert.ToString(paramList[0]);
                string ShowType = Convert.ToString(paramList[1]);
                bool chkShowary = Convert.ToBoolean(paramList[2]);
                DateTime DteFrom = Convert.ToDateTime(paramList[3]);
                DateTime DteTo = Convert.ToDateTime(paramList[4]);
              
                return _aPRebateIncomeReportService.GetRebateReportData(QualiRebate, ShowType, chkShowary, DteFrom, DteTo);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                // Index 1 stays a string, not a date, and index 3 is passed to the service
                // unchanged as a where clause.
                bool chkActiveVendors = Convert.ToBoolean(paramList[0]);
                string activeAsOfDate = Convert.ToString(paramList[1]);
                bool chkAllVendors = Convert.ToBoolean(paramList[2]);
                string strWhereClause = Convert.ToString(paramList[3]);
                return _aPRebateIncomeReportService.LoadVendors(chkActiveVendors, activeAsOfDate, chkAllVendors, strWhereClause);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadRebates(ArrayList paramList)
        {
            return HandleException<IEnumerable<APRebateIncomeReportEntity>>(() =>
            {
                // chkShowary sits at index 1 here, not at index 2 as in GetRebateReportData, so a
                // client cannot reuse that action's list layout.
                string QualiRebate = Convert.ToString(paramList[0]);
                bool chkShowary = Convert.ToBoolean(paramList[1]);
                string strWhereClause = Convert.ToString(paramList[2]);

                return _aPRebateIncomeReportService.LoadRebates(QualiRebate, chkShowary, strWhereClause);
            });
        }
    }
}
