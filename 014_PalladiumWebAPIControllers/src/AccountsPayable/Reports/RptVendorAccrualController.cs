/*
 * Backs the vendor accrual report with a vendor lookup and two report queries, one keyed by item
 * and one by vendor. Each action reads positional values from the posted list and calls one
 * RptVendorAccrualService, created in the constructor, through HandleException.
 */
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptVendorAccrualController : Common.ApiController
    {
        #region INIT

        /// <summary>
        /// Shared by the three actions of one controller instance.
        /// </summary>
        private RptVendorAccrualService _rptVendorAccrualService;

        public RptVendorAccrualController()
        {
            _rptVendorAccrualService = new RptVendorAccrualService();
        }
        #endregion

        #region Others

        [HttpPost]
        public HttpResponseMessage LoadVendors(ArrayList paramList)
        {
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                // Five positions are read: 0 active flag, 1 text, 2 all flag, 3 where clause and 4
                // the chkPrefVendOnly flag. A null flag becomes false.
                bool activeVendors = Convert.ToBoolean(paramList[0]);
                string inActiveVendors = Convert.ToString(paramList[1]);
                bool allVendors = Convert.ToBoolean(paramList[2]);
                string WhereClause = Convert.ToString(paramList[3]);
                bool chkPrefVendOnly = Convert.ToBoolean(paramList[4]);

                return _rptVendorAccrualService.LoadVendors(activeVendors, inActiveVendors, allVendors, WhereClause, chkPrefVendOnly);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptVendorAccrualItemsReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorAccrualReportEntity>>(() =>
            {
                // Index 0 is the item text and index 1 the base date. A null date becomes
                // DateTime.MinValue, and an unparsable string throws FormatException.
                string strItem = Convert.ToString(paramList[0]);
                DateTime DteBaseOn = Convert.ToDateTime(paramList[1]);
                return _rptVendorAccrualService.GetRptVendorAccrualItemsReportData(strItem, DteBaseOn);

            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptVendorAccrualVendorReportData(ArrayList paramList)
        {
            return HandleException<IEnumerable<RptVendorAccrualReportEntity>>(() =>
            {
                // Same layout as the item query, but index 0 holds the vendor text and the call
                // goes to the vendor variant.
                string strVend = Convert.ToString(paramList[0]);
                DateTime DteBaseOn = Convert.ToDateTime(paramList[1]);
                return _rptVendorAccrualService.GetRptVendorAccrualVendorReportData(strVend, DteBaseOn);

            });
        }


        #endregion
    }
}
