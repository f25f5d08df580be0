/*
 * Supports the vendor aged report with a vendor lookup, a drill-down query, the main report query,
 * terms and pay periods. The POST actions read positional values from an ArrayList and call one
 * RptVendorAgedRService through HandleException. The drill-down, report and pay period actions
 * return DataTables. The vendor and term actions return entity lists.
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
using System.Data;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Reports
{
    public class RptVendorAgedRController : Common.ApiController
    {
        /// <summary>
        /// Created in the constructor and reused by all five actions.
        /// </summary>
        private RptVendorAgedRService _rptVendorAgedRService;
        public RptVendorAgedRController()
        {
            _rptVendorAgedRService = new RptVendorAgedRService();
        }

        #region Others

        [HttpPost]
        public HttpResponseMessage LoadVendorsData(ArrayList paramList)
        {
            return HandleException<IEnumerable<VendorEntity>>(() =>
            {
                // Unlike the LoadVendors actions in the other controllers, index 1 is converted to
                // a boolean here. Text such as "abc" throws FormatException instead of passing
                // through as a string.
                bool activeVendors = Convert.ToBoolean(paramList[0]);
                bool inActiveVendors = Convert.ToBoolean(paramList[1]);
                bool allVendors = Convert.ToBoolean(paramList[2]);
                bool chkYTDPurchases = Convert.ToBoolean(paramList[3]);
                string WhereClause = Convert.ToString(paramList[4]);
                return _rptVendorAgedRService.LoadVendorsData(activeVendors, inActiveVendors, allVendors, chkYTDPurchases, WhereClause);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetDrillDownData(ArrayList paramList)
        {
            return HandleException<DataTable>(() =>
            {
                // Six positions are read: 0 isItemDrillDown, 1 and 2 text keys, 3 chkPayPeriods,
                // and 4 and 5 the two base dates.
                bool isItemDrillDown = Convert.ToBoolean(paramList[0]);
                string intvoenter = Convert.ToString(paramList[1]);
                string vend = Convert.ToString(paramList[2]);
                bool chkPayPeriods = Convert.ToBoolean(paramList[3]);
                DateTime DteBaseOn = Convert.ToDateTime(paramList[4]);
                DateTime DteLastBaseOn = Convert.ToDateTime(paramList[5]);

                return _rptVendorAgedRService.GetDrillDownData(isItemDrillDown, intvoenter, vend, chkPayPeriods, DteBaseOn, DteLastBaseOn);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetRptVendorAgedRReportData(ArrayList paramList)
        {

            return HandleException<DataTable>(() =>
            {
                // Twelve positions are read. Indices 0 to 6 are document and status flags, 7 is
                // chkPayPeriods, 8 the where clause, 9 the order-by text, and 10 and 11 the two
                // base dates. A list of eleven elements throws ArgumentOutOfRangeException when
                // index 11 is read.
                bool Invoice = Convert.ToBoolean(paramList[0]);
                bool CreditMemo = Convert.ToBoolean(paramList[1]);
                bool DebitMemo = Convert.ToBoolean(paramList[2]);
                bool Returns = Convert.ToBoolean(paramList[3]);
                bool NotVouchered = Convert.ToBoolean(paramList[4]);
                bool NotApproved = Convert.ToBoolean(paramList[5]);
                bool OpenInv = Convert.ToBoolean(paramList[6]);
                bool chkPayPeriods = Convert.ToBoolean(paramList[7]);
                string strWhereClause = Convert.ToString(paramList[8]);
                string strOrderBy = Convert.ToString(paramList[9]);
                DateTime dteBaseOn = Convert.ToDateTime(paramList[10]);
                DateTime dteLastBaseOn = Convert.ToDateTime(paramList[11]);

                return _rptVendorAgedRService.GetRptVendorAgedRReportData(Invoice, CreditMemo, DebitMemo, Returns, NotVouchered,
                    NotApproved, OpenInv, chkPayPeriods, strWhereClause, strOrderBy, dteBaseOn, dteLastBaseOn);
            });
        }

        [HttpPost]
        public HttpResponseMessage LoadTermData(ArrayList paramList)
        {
            return HandleException<IEnumerable<TermEntity>>(() =>
            {

                // No list values are read; the terms come straight from the service.
                return _rptVendorAgedRService.LoadTermData();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPayPeriodsData(ArrayList paramList)
        {
            return HandleException<DataTable>(() =>
            {
                // Returns the service's pay period table without reading any input.
                return _rptVendorAgedRService.GetPayPeriodsData();
            });
        }

        #endregion
    }
}
