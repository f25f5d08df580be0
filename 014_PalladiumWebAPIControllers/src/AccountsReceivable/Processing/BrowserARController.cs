/*
 * Serves the accounts-receivable customer browser, exposing read queries for customers, contacts,
 * transactions, ageing, trends and contracts through one BrowserARService held by the controller.
 * Single-key lookups are GET actions taking the key as id. Queries that need several typed filters
 * are POST actions that read an ArrayList by fixed position and convert each element. Each action
 * wraps its service call in the base class's HandleException, which produces the
 * HttpResponseMessage.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    public class BrowserARController : ApiController
    {
        /// <summary>
        /// Created once in the constructor and used by every action, so all queries on one
        /// controller instance go to the same service object.
        /// </summary>
        private BrowserARService _browserARService;

        public BrowserARController()
        {
            this._browserARService = new BrowserARService();
        }

        /// <summary>
        /// No verb attribute is set here, so Web API's naming convention matches this action to GET
        /// because its name starts with Get.
        /// </summary>
        public HttpResponseMessage GetBrowserOptFields()
        {
            return this.HandleException(() => this._browserARService.GetBrowserOptFields());
        }

        [HttpGet]
        public HttpResponseMessage GetCompanyOptionsAccountEnquiry()
        {
            return this.HandleException(() => this._browserARService.GetCompanyOptions());
        }

        /// <summary>
        /// Element 0 is read with ToString rather than Convert.ToString, so a null first element
        /// throws NullReferenceException instead of becoming an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetClientInfo(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetClientInfo(paramList[0].ToString(), Convert.ToBoolean(paramList[1])));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerContacts(string id)
        {
            return this.HandleException(() => this._browserARService.GetCustomerContacts(id));
        }

        [HttpGet]
        public HttpResponseMessage GetVendorContacts(string id)
        {
            return this.HandleException(() => this._browserARService.GetVendorContacts(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerLocations(string id)
        {
            return this.HandleException(() => this._browserARService.GetCustomerLocations(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerProfitability(string id)
        {
            return this.HandleException(() => this._browserARService.GetCustomerProfitability(id));
        }

        /// <summary>
        /// The list carries customer key, a Boolean flag, then the from and to dates;
        /// GetOpenOrdersInfo below expects the same four-element layout.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetQuotesInfo(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetQuotesInfo(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToDateTime(paramList[3])));
        }

        [HttpPost]
        public HttpResponseMessage GetOpenOrdersInfo(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetOpenOrdersInfo(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToDateTime(paramList[3])));
        }

        [HttpGet]
        public HttpResponseMessage GetContractBillEnquiriesSelect(string id)
        {
            return this.HandleException(() => this._browserARService.GetContractBillEnquiriesSelect(id));
        }

        /// <summary>
        /// Five elements are read: customer key, an integer option, two dates and a Boolean flag,
        /// in that order.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAgeAnalysisData(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetAgeAnalysisData(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToDateTime(paramList[3]), Convert.ToBoolean(paramList[4])));
        }

        [HttpGet]
        public HttpResponseMessage GetInvDocIDList(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetInvDocIDList(id));
        }

        [HttpGet]
        public HttpResponseMessage GetLinkedCustomers(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetLinkedCustomers(id));
        }

        [HttpPost]
        public HttpResponseMessage GetItemSalesData(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetItemSalesData(Convert.ToString(paramList[0]), Convert.ToDateTime(paramList[1]), Convert.ToDateTime(paramList[2])));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerTargets(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetCustomerTargets(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerItems(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetCustomerItems(id));
        }
        /// <summary>
        /// Positions 1 and 2 are converted to integers; a null element becomes 0 rather than an
        /// error.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCustomerManJobs(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetCustomerManJobs(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]), Convert.ToInt32(paramList[2])));
        }

        /// <summary>
        /// This is the widest payload in the controller, six elements: key, integer, two Booleans,
        /// then the from and to dates.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCustomerTransactions(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetCustomerTransactions(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]), Convert.ToBoolean(paramList[2]), Convert.ToBoolean(paramList[3]), Convert.ToDateTime(paramList[4]), Convert.ToDateTime(paramList[5])));
        }

        /// <summary>
        /// Unlike GetCustomerTransactions, the single date here sits at position 2 and the Boolean
        /// comes last.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCustomerTransactionsOpenBal(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetCustomerTransactionsOpenBal(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]), Convert.ToDateTime(paramList[2]), Convert.ToBoolean(paramList[3])));
        }

        [HttpPost]
        public HttpResponseMessage GetTrendsData(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetTrendsData(Convert.ToString(paramList[0]), Convert.ToDateTime(paramList[1]), Convert.ToDateTime(paramList[2])));
        }

        [HttpGet]
        public HttpResponseMessage GetPaymentPlanData(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetPaymentPlanData(id));
        }

        /// <summary>
        /// Two string keys precede the date, so swapping the first two elements changes which
        /// values reach the service without any conversion error.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAmountForHPContract(ArrayList paramList)
        {
            return this.HandleException(()
                => this._browserARService.GetAmountForHPContract(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDateTime(paramList[2])));
        }

        [HttpGet]
        public HttpResponseMessage GetHistoryTrans(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetHistoryTrans(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustPayID(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetCustPayID(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerHistory(string id)
        {
            return this.HandleException(()
                => this._browserARService.GetCustomerHistory(id));
        }
    }
}
