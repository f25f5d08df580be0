/*
 * Exposes four POST actions for the original invoice report, all forwarding to one
 * RptOrigInvService made in the constructor. Two take a from/to date range and a report type; the
 * other two take an XML document string and a report type instead. Each DT-suffixed action calls
 * the matching service DT method with fewer inputs: ucRptOrigInvDT drops userId and the company
 * code, and ucRptOrigInvNewDT drops the isOrder flag.
 */
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using PC = Palladium.Common;
using PB = Palladium.Model;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptOrigInvController : ApiController
    {
        RptOrigInvService _rptOrigInvService;
        public RptOrigInvController()
        {
            _rptOrigInvService = new RptOrigInvService();
        }
        [HttpPost]
        public HttpResponseMessage ucRptOrigInv(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Dates are parsed with Convert.ToDateTime, so a null entry yields
                // DateTime.MinValue and an unrecognised string throws FormatException.
                var fromdate = Convert.ToDateTime(paramList[0]);
                var todate = Convert.ToDateTime(paramList[1]);
                var repType = Convert.ToString(paramList[2]);
                // userId is read as a Boolean, so it carries a flag, not an identifier.
                var userId = Convert.ToBoolean(paramList[3]);
                var isOrder = Convert.ToBoolean(paramList[4]);
                var cmpCode = Convert.ToString(paramList[5]);
                return _rptOrigInvService.ucRptOrigInv(fromdate, todate, repType, userId, isOrder, cmpCode);

            });
        }

        [HttpPost]
        public HttpResponseMessage ucRptOrigInvNew(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The report type sits last, at index 3 here, but at index 2 in ucRptOrigInv and
                // ucRptOrigInvDT, so each action needs its own list layout.
                var xmlDoc = Convert.ToString(paramList[0]);
                var isOrder = Convert.ToBoolean(paramList[1]);
                var cmpCode = Convert.ToString(paramList[2]);
                var ReportType = Convert.ToString(paramList[3]);
                return _rptOrigInvService.ucRptOrigInvNew(xmlDoc, isOrder, cmpCode, ReportType);

            });
        }
        [HttpPost]
        public HttpResponseMessage ucRptOrigInvNewDT(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var xmlDoc = Convert.ToString(paramList[0]);
                var cmpCode = Convert.ToString(paramList[1]);
                var ReportType = Convert.ToString(paramList[2]);
                return _rptOrigInvService.ucRptOrigInvNewDT(xmlDoc, cmpCode, ReportType);
            });
        }
        [HttpPost]
        public HttpResponseMessage ucRptOrigInvDT(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var fromdate = Convert.ToDateTime(paramList[0]);
                var todate = Convert.ToDateTime(paramList[1]);
                var repType = Convert.ToString(paramList[2]);
                var isOrder = Convert.ToBoolean(paramList[3]);


                return _rptOrigInvService.ucRptOrigInvDT(fromdate, todate, repType, isOrder);

            });
        }
    }
}
