/*
 * Provides the vendor and customer contacts report: a combined customer or vendor lookup, two job
 * title lookups, the report query and a vendor listing. The POST actions read values by position
 * from an ArrayList. GetRptListVendorsData is a GET action that takes its three flags as method
 * parameters instead. Every action calls one RptVendContactsService and wraps the result with
 * HandleException.
 */
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptVendContactsController : Common.ApiController
    {
        #region INIT
        /// <summary>
        /// Created in the constructor and used by every action.
        /// </summary>
        private RptVendContactsService _rptVendContactsService;

        public RptVendContactsController()
        {
            _rptVendContactsService = new RptVendContactsService();
        }
        #endregion
        #region Others

        [HttpPost]
        public HttpResponseMessage LoadCustVendors(ArrayList paramList)
        {
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                // The layout is 0 active flag, 1 text, 2 all flag, 3 where clause and 4 the
                // selectCustomerorVendor flag. Index 1 is kept as a string, not converted to bool.
                bool activeVendors = Convert.ToBoolean(paramList[0]);
                string inActiveVendors = Convert.ToString(paramList[1]);
                bool allVendors = Convert.ToBoolean(paramList[2]);
                string whereClause = Convert.ToString(paramList[3]);
                bool selectCustomerorVendor = Convert.ToBoolean(paramList[4]);

                return _rptVendContactsService.LoadCustVendors(activeVendors, inActiveVendors, allVendors, whereClause, selectCustomerorVendor);
            });
        }

    
        [HttpPost]
        public HttpResponseMessage LoadJobTitleId(ArrayList paramList)
        {
            return HandleException<IEnumerable<JobTitleEntity>>(() =>
            {
                // The single value at index 0 is passed on as strClass.
                string strClass = Convert.ToString(paramList[0]);
                return _rptVendContactsService.LoadJobTitleId(strClass);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadJobTitle(ArrayList paramList)
        {
            return HandleException<IEnumerable<JobTitleEntity>>(() =>
            {
                // No value is read from the list.
                return _rptVendContactsService.LoadJobTitle();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptVendContactsReportDBReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendContactsEntity>>(() =>
            {
                bool isCustomerSelected = Convert.ToBoolean(paramList[0]);
                // Index 1 goes through Convert.ToInt64 even though its name sounds like a flag.
                // "5" becomes 5, null becomes 0, and non-numeric text throws FormatException.
                long inActiveVendors = Convert.ToInt64(paramList[1]);
                string whereClause = Convert.ToString(paramList[2]);
                return _rptVendContactsService.GetRptVendContactsReportDBReportData(isCustomerSelected, inActiveVendors, whereClause);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRptListVendorsData(bool isActiveChecked, bool isInActiveChecked, bool isAllActiveChecked)
        {
            return HandleException<DataSet>(() =>
            {
                return _rptVendContactsService.GetRptListVendorsData(isActiveChecked, isInActiveChecked, isAllActiveChecked);
            });
        }
        #endregion

    }
}
