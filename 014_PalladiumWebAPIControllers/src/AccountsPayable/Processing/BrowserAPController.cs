/*
 * Serves vendor-browser data for accounts payable. The GET actions bind simple arguments directly.
 * The POST actions receive an untyped ArrayList and unpack it by position with Convert before
 * calling BrowserAPService. Every action runs its service call inside the inherited
 * HandleException, which builds the response from what the service returns. For the POST actions,
 * the position of each value in the posted list is the only agreement between client and server.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class BrowserAPController : ApiController
    {
        /// <summary>
        /// There is one service per controller instance. It is built in the constructor, not
        /// injected, so swapping the service means editing the constructor.
        /// </summary>
        private BrowserAPService _browserAPService;
        public BrowserAPController()
        {
            _browserAPService = new BrowserAPService();
        }

        [HttpGet]
        public HttpResponseMessage GetBrowserOptFieldsForAP()
        {
            return HandleException(() =>
            {
                return _browserAPService.GetBrowserOptFieldsForAP();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorContacts(string vendorNumber)
        {
            return HandleException(() =>
            {
                return _browserAPService.GetVendorContacts(vendorNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvVendPriceListsByDate(string vendorNumber)
        {
            return HandleException(() =>
            {
                return _browserAPService.GetInvVendPriceListsByDate(vendorNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRebateAP(string vendorNumber)
        {
            return HandleException(() =>
            {
                return _browserAPService.GetRebateAP(vendorNumber);
            });
        }

        /// <summary>
        /// fromDate and toDate reach the service unchecked, so nothing here makes sure that
        /// fromDate comes before toDate.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRebateSummaryAP(string vendorNumber, DateTime fromDate, DateTime toDate)
        {
            return HandleException(() =>
            {
                return _browserAPService.GetRebateSummaryAP(vendorNumber, fromDate, toDate);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckPurchaseHistoryTrans(string docNumber)
        {
            return HandleException(() =>
            {
                return _browserAPService.CheckPurchaseHistoryTrans(docNumber);
            });
        }

        /// <summary>
        /// paramList[0] is the vendor name and paramList[1] is the hide flag. A list with fewer
        /// than two entries makes the indexer throw ArgumentOutOfRangeException inside
        /// HandleException. A null second entry converts to false.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorInformation(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendName = Convert.ToString(paramList[0]);
                // Convert.ToBoolean accepts a bool or the text "True"/"False" in any case. Other
                // text, such as "yes", throws FormatException.
                var hideVendorsNotTransacted = Convert.ToBoolean(paramList[1]);

                return _browserAPService.GetVendorInformation(vendName, hideVendorsNotTransacted);
            });
        }

        /// <summary>
        /// The list holds four positions: name, from date, to date, show option. A null date entry
        /// converts to DateTime.MinValue instead of failing.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorItemPricing(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendName = Convert.ToString(paramList[0]);
                var fromDate = Convert.ToDateTime(paramList[1]);
                var toDate = Convert.ToDateTime(paramList[2]);
                // On a tie, Convert.ToInt32 rounds a fractional number to the even neighbour, so
                // 2.5 becomes 2 and 3.5 becomes 4.
                var showOption = Convert.ToInt32(paramList[3]);

                return _browserAPService.GetVendorItemPricing(vendName, fromDate, toDate, showOption);
            });
        }        

        /// <summary>
        /// The list holds six positions, in this order: name, period, open-only flag, rebate flag,
        /// from date, to date. If the client inserts a value, every later position shifts, and
        /// values that still convert land in the wrong argument without an error.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorTransactions(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendName = Convert.ToString(paramList[0]);
                var showPer = Convert.ToInt32(paramList[1]);
                var onlyShowOpenTrans_FOrAgeAnal = Convert.ToBoolean(paramList[2]);
                var hideRebate = Convert.ToBoolean(paramList[3]);
                var fromDate = Convert.ToDateTime(paramList[4]);
                var toDate = Convert.ToDateTime(paramList[5]);

                return _browserAPService.GetVendorTransactions(vendName, showPer, onlyShowOpenTrans_FOrAgeAnal
                                                                , hideRebate, fromDate, toDate);
            });
        }

        /// <summary>
        /// The list layout is name, hide flag, from date, to date. GetVendorOpenOrdersInfo uses the
        /// same layout, so one client list serves both actions.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorQuotesInfo(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var hideOrdersNotTransacted = Convert.ToBoolean(paramList[1]);
                var fromDate = Convert.ToDateTime(paramList[2]);
                var toDate = Convert.ToDateTime(paramList[3]);

                return _browserAPService.GetVendorQuotesInfo(vendorName, hideOrdersNotTransacted
                                                                , fromDate, toDate);
            });
        }

        /// <summary>
        /// This reads the same four positions as GetVendorQuotesInfo, and any entries past index 3
        /// are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorOpenOrdersInfo(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var hideOrdersNotTransacted = Convert.ToBoolean(paramList[1]);
                var fromDate = Convert.ToDateTime(paramList[2]);
                var toDate = Convert.ToDateTime(paramList[3]);

                return _browserAPService.GetVendorOpenOrdersInfo(vendorName, hideOrdersNotTransacted
                                                                , fromDate, toDate);
            });
        }

        /// <summary>
        /// Here the int period sits at index 1, before the two dates. A client that sends a date
        /// there makes Convert.ToInt32 throw.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendPayAndTransData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var showPeriod = Convert.ToInt32(paramList[1]);
                var fromDate = Convert.ToDateTime(paramList[2]);
                var toDate = Convert.ToDateTime(paramList[3]);

                return _browserAPService.GetVendPayAndTransData(vendorName, showPeriod
                                                                , fromDate, toDate);
            });
        }

        /// <summary>
        /// Only three entries are read and there is no to date, so a fourth entry from the client
        /// is ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendTransDataOpenBal(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var showPeriod = Convert.ToInt32(paramList[1]);
                var fromDate = Convert.ToDateTime(paramList[2]);                

                return _browserAPService.GetVendTransDataOpenBal(vendorName, showPeriod
                                                                , fromDate);
            });
        }

        /// <summary>
        /// The layout matches GetVendPayAndTransData: name, period, from date, to date.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorAgeAnalysisData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var showPeriod = Convert.ToInt32(paramList[1]);
                var fromDate = Convert.ToDateTime(paramList[2]);
                var toDate = Convert.ToDateTime(paramList[3]);

                return _browserAPService.GetVendorAgeAnalysisData(vendorName, showPeriod
                                                                , fromDate, toDate);
            });
        }

        /// <summary>
        /// The list holds three positions (name, from date, to date) with no period or flag. Extra
        /// entries are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorTrendsData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var fromDate = Convert.ToDateTime(paramList[1]);
                var toDate = Convert.ToDateTime(paramList[2]);

                return _browserAPService.GetVendorTrendsData(vendorName
                                                                , fromDate, toDate);
            });
        }

        /// <summary>
        /// The layout is the same as GetVendorTrendsData: name at index 0, then the from and to
        /// dates.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchaseData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                var fromDate = Convert.ToDateTime(paramList[1]);
                var toDate = Convert.ToDateTime(paramList[2]);

                return _browserAPService.GetPurchaseData(vendorName, fromDate, toDate);
            });
        }

        /// <summary>
        /// Only index 0 is read, so a one-element list is enough. An empty list throws inside
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCurrencyDetailsForVendor(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var vendorName = Convert.ToString(paramList[0]);
                return _browserAPService.GetCurrencyDetailsForVendor(vendorName);
            });
        }
    }
}
