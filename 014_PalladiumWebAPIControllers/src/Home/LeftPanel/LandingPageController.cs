/*
 * Supplies the home landing page's data through a LandingPageService created in the constructor.
 * Each action wraps its service call in the inherited HandleException helper. Unlike the other
 * controllers, the POST actions read paramList with direct casts instead of Convert, so each
 * element must already hold exactly the expected runtime type. A boxed bool, DateTime or long is
 * unboxed as is, while a string element or a different numeric type throws InvalidCastException. A
 * null element throws NullReferenceException for value types and passes through as null for
 * strings.
 */
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.Home;
using Palladium.Entities.GeneralLedger;
using System.Collections;
using System;

namespace Palladium.WebAPI.Controllers.Home.LeftPanel
{
    public class LandingPageController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        /// <summary>
        /// Marked readonly, so only the constructor can set it.
        /// </summary>
        private readonly LandingPageService _landingPageService;

        #region v2
        public LandingPageController()
        {
            this._landingPageService = new LandingPageService();
        }

        [HttpGet]
        public HttpResponseMessage CheckSessionDateInFuture()
        {
            return HandleException(() =>
            {
                return this._landingPageService.CheckSessionDateInFuture();
            });
        }

        /// <summary>
        /// Same service check as CheckSessionDateInFuture, but calls the service's ADO-named
        /// variant.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage CheckSessionDateInFutureADO()
        {
            return HandleException(() =>
            {
                return this._landingPageService.CheckSessionDateInFutureADO();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetMachineName()
        {
            return HandleException(() => {
                return this._landingPageService.GetMachineName();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetHomeCurrenciesCount()
        {
            return HandleException(() =>
            {
                return this._landingPageService.GetHomeCurrenciesCount();
            });
        }

        [HttpGet]
        public HttpResponseMessage SetSystemVariables()
        {
            return HandleException(() =>
            {
                return this._landingPageService.SetSystemVariables();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabInventoryTransactions(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return this._landingPageService.GetTabInventoryTransactions();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabCustomerTransactions(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Unboxing requires a real boxed bool at position 0, so a string "true" throws
                // here. The cast to string accepts null, which the service then receives.
                bool isHome = (bool)paramList[0];
                string currencyId = (string)paramList[1];
                return this._landingPageService.GetTabCustomerTransactions(isHome, currencyId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabVendorTransactions(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool isHome = (bool)paramList[0];
                string currencyId = (string)paramList[1];
                return this._landingPageService.GetTabVendorTransactions(isHome, currencyId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabPaymentDue(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Currency comes first and the date second, which is the reverse of
                // GetTabReceiptDue, where the currency follows the isHome flag.
                string currencyId = (string)paramList[0];
                // An element holding a date string instead of a boxed DateTime throws
                // InvalidCastException.
                DateTime toDate = (DateTime)paramList[1];
                return this._landingPageService.GetTabPaymentDue(currencyId, toDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabLedgerTransactions(ArrayList paramList)
        {
            return HandleException(() =>
            {
                bool lastYear = (bool)paramList[0];
                string languageId = (string)paramList[1];
                return this._landingPageService.GetTabLedgerTransactions(lastYear, languageId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvTransReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                return this._landingPageService.GetInvTransReportData(languageId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvSalesReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                return this._landingPageService.GetInvSalesReportData(languageId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetAPTransactionReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                return this._landingPageService.GetAPTransactionReportData(languageId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabJournalEntries(ArrayList paramList)
        {
            return HandleException(() =>
            {
                DateTime toDate = (DateTime)paramList[0];
                return this._landingPageService.GetTabJournalEntries(toDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetARTransactionReportData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                bool lastYear = (bool)paramList[1];
                return this._landingPageService.GetARTransactionReportData(languageId, lastYear);
            });
        }

        [HttpPost]
        public HttpResponseMessage GeneralTransaction(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                return this._landingPageService.GeneralTransaction(languageId);
            });
        }

        [HttpPost]
        public HttpResponseMessage GeneralTransactionFindEntry(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                DateTime PostDate = (DateTime)paramList[1];
                return this._landingPageService.GeneralTransactionFindEntry(languageId, PostDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage GeneralTransactionPeriodReporting(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string languageId = (string)paramList[0];
                // The start date comes before the end date in the list, and both must be boxed
                // DateTime values.
                DateTime stateDate = (DateTime)paramList[1];
                DateTime toDate = (DateTime)paramList[2];
                return this._landingPageService.GeneralTransactionPeriodReporting(languageId, stateDate, toDate);
            });
        }

        [HttpPost]
        public HttpResponseMessage JournalItemActivate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The cast works only if element 0 is a boxed long. A boxed int such as 42 throws
                // InvalidCastException even though its value fits in a long.
                long JournalEntryItemID = (long)paramList[0];
                return this._landingPageService.JournalItemActivate(JournalEntryItemID);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetTabReceiptDue(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Three positional values: the home flag, the currency id (null is allowed), and
                // the cut-off date as a boxed DateTime.
                bool isHome = (bool)paramList[0];
                string currencyId = (string)paramList[1];
                DateTime toDate = (DateTime)paramList[2];
                return this._landingPageService.GetTabReceiptDue(isHome, currencyId, toDate);
            });
        }
        #endregion
    }
}
