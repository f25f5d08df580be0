/*
 * Serves the inventory transaction grid and its detail and summary report data over POST. Each
 * action unpacks a positional ArrayList into typed values and forwards them to a
 * RptInvTransactionService held in a field. The three layouts differ. The grid starts with
 * TypeOption and ends with a FromDate string. Details and summary start with TransTypReceipt, then
 * TypeOption, and end with a DateTime range. Details carries one extra flag at index 13, which
 * pushes its dates to 14 and 15. HandleException produces each HttpResponseMessage from the
 * service result.
 */
using System;
using System.Collections;
using System.Net.Http;
using Palladium.BusinessService.Inventory;
using Palladium.Entities.Inventory;
using Palladium.WebAPI.Controllers.Common;
using System.Web.Mvc;

using Test = Palladium.WebAPI.Controllers;
namespace Palladium.WebAPI.Controllers.Inventory.Reports
{
    public class RptInvTransactionController : ApiController
    {
        /// <summary>
        /// Built in the constructor under its fully qualified name and used by all three actions.
        /// </summary>
        private Palladium.BusinessService.Inventory.RptInvTransactionService _RptInvTransactionService;

        public RptInvTransactionController()
        {
            _RptInvTransactionService = new Palladium.BusinessService.Inventory.RptInvTransactionService();
        }

        #region Grid
        [HttpPost]
        public HttpResponseMessage rptInvTranGird(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Grid layout: TypeOption at 0, nine transaction-type flags at 1 to 9, and
                // FromDate at 10. FromDate is read as a string, not a date, so the service
                // receives the client's text without any parsing here.
                var TypeOption = Convert.ToString(paramList[0]);
                var TransTypReceipt = Convert.ToBoolean(paramList[1]);
                var TransTypIssue = Convert.ToBoolean(paramList[2]);
                var TransTypPurch = Convert.ToBoolean(paramList[3]);
                var TransTypWO = Convert.ToBoolean(paramList[4]);
                var TransTransfer = Convert.ToBoolean(paramList[5]);
                var TransTypAdjust = Convert.ToBoolean(paramList[6]);
                var TransTypSales = Convert.ToBoolean(paramList[7]);
                var TransTypRMA = Convert.ToBoolean(paramList[8]);
                var TransTypCount = Convert.ToBoolean(paramList[9]);
                var FromDate = Convert.ToString(paramList[10]);
                return _RptInvTransactionService.rptInvTranGird(TypeOption, TransTypReceipt, TransTypIssue, TransTypPurch, TransTypWO, TransTransfer, TransTypAdjust, TransTypSales, TransTypRMA, TransTypCount, FromDate);
             });
        }
        #endregion
        #region  Report Details
        [HttpPost]
        public HttpResponseMessage rptInvTransactionReporDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The details layout swaps the first two positions relative to the grid, putting a
                // flag at 0 and TypeOption at 1. An array built for the grid cannot be reused here
                // without reordering.
                var TransTypReceipt = Convert.ToBoolean(paramList[0]);   
                var TypeOption = Convert.ToString(paramList[1]);
                var TransTypIssue = Convert.ToBoolean(paramList[2]);
                var TransTypPurch = Convert.ToBoolean(paramList[3]);
                var TransTypWO = Convert.ToBoolean(paramList[4]);
                // TransTransfer, TransTypRMA and TransTypCount are read with Convert.ToString
                // here, not ToBoolean as in the grid, and reach the service as strings. For
                // example, a boolean true sent by the client arrives as "True".
                var TransTransfer = Convert.ToString(paramList[5]);
                var TransTypAdjust = Convert.ToBoolean(paramList[6]);
                var TransTypSales = Convert.ToBoolean(paramList[7]);
                var TransTypRMA = Convert.ToString(paramList[8]);
                 var TransTypCount = Convert.ToString(paramList[9]);
                // Indexes 10 to 13 are report options; chkFromDocumentNumber at 13 exists only in
                // this layout.
                var cbSortType = Convert.ToBoolean(paramList[10]);
                var cbChart = Convert.ToBoolean(paramList[11]);
                var detailInforatmation = Convert.ToBoolean(paramList[12]);
                var chkFromDocumentNumber = Convert.ToBoolean(paramList[13]);
                // The period bounds come last; a null element becomes DateTime.MinValue, while
                // unparseable text throws FormatException.
                var FromPeriod = Convert.ToDateTime(paramList[14]);
                var ToPeriod = Convert.ToDateTime(paramList[15]);
             
                
                return _RptInvTransactionService.rptInvTransactionReporDetails(TransTypReceipt, TypeOption, TransTypIssue, TransTypPurch, TransTypWO,
                    TransTransfer, TransTypAdjust, TransTypSales, TransTypRMA, TransTypCount,
                    cbSortType, cbChart, detailInforatmation, chkFromDocumentNumber,
                    FromPeriod, ToPeriod);

            });
        }
        #endregion
        #region  Report Summary (report data)
        [HttpPost]
        public HttpResponseMessage rptInvTransactionReportSummary(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Summary uses the details layout without chkFromDocumentNumber: positions 0 to 12
                // are the same, then FromPeriod at 13 and ToPeriod at 14. Sending a details array
                // here would feed its bool at 13 to Convert.ToDateTime, which throws
                // InvalidCastException.
                var TransTypReceipt = Convert.ToBoolean(paramList[0]);
                var TypeOption = Convert.ToString(paramList[1]);
                var TransTypIssue = Convert.ToBoolean(paramList[2]);
                var TransTypPurch = Convert.ToBoolean(paramList[3]);
                var TransTypWO = Convert.ToBoolean(paramList[4]);
                var TransTransfer = Convert.ToString(paramList[5]);
                var TransTypAdjust = Convert.ToBoolean(paramList[6]);
                var TransTypSales = Convert.ToBoolean(paramList[7]);
                var TransTypRMA = Convert.ToString(paramList[8]);
                var TransTypCount = Convert.ToString(paramList[9]);
                var cbSortType = Convert.ToBoolean(paramList[10]);
                var cbChart = Convert.ToBoolean(paramList[11]);
                var detailInforatmation = Convert.ToBoolean(paramList[12]);
                var FromPeriod = Convert.ToDateTime(paramList[13]);
                var ToPeriod = Convert.ToDateTime(paramList[14]);
                
                return _RptInvTransactionService.rptInvTransactionReportSummary(TransTypReceipt, TypeOption, TransTypIssue, TransTypPurch, TransTypWO,
                    TransTransfer, TransTypAdjust, TransTypSales, TransTypRMA, TransTypCount,
                     cbSortType, cbChart, detailInforatmation,
                     FromPeriod, ToPeriod);

            });
        }
        #endregion
    }

}
