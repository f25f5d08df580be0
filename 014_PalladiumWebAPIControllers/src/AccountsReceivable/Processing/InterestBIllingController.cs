using System;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using System.Collections;
using Palladium.WebAPI.Controllers.Common;
using System.Linq;
using Palladium.Entities.AccountsReceivable;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// Endpoints for a customer interest billing run. This controller is not sealed and its service
    /// is assigned in a field initializer, so a fresh service is created for each request.
    /// </summary>
    public class InterestBIllingController : ApiController
    {
        InterestBillingService _interestBillingService = new InterestBillingService();

        /// <summary>
        /// Gets the tax code count.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTaxCodeCount()
        {
            return HandleException(() => _interestBillingService.GetTaxCodeCount());
        }

        /// <summary>
        /// Gets the tax code for user.
        /// </summary>
        /// <param name="id">Name of the user.</param>
        [HttpGet]
        public HttpResponseMessage GetTaxCodeForUser(string id)
        {
            return HandleException(() => _interestBillingService.GetTaxCodeForUser(id));
        }

        /// <summary>
        /// Fills the customer data.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage FillCustomerData(ArrayList paramList)
        {
            // The second element is cast directly to DateTime. JSON binding into an ArrayList
            // normally yields a string or a JValue, not a DateTime, so this cast throws unless the
            // element really is a boxed DateTime. Convert.ToDateTime, as used elsewhere, is what
            // parses text.
            return HandleException(() => _interestBillingService.FillCustomerData(Convert.ToBoolean(paramList[0]), (DateTime)paramList[1]));
        }


        /// <summary>
        /// Gets the int bill tracking data.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetIntBillTrackingData(string id)
        {
            return HandleException(() => _interestBillingService.GetIntBillTrackingData(id));
        }

        /// <summary>
        /// Gets the tracking data.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTrackingData(long id)
        {
            return HandleException(() => _interestBillingService.GetTrackingData(id));
        }


        /// <summary>
        /// Gets the tracking data DT for grid.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTrackingDataDTForGrid( long id)
        {
            return HandleException(() => _interestBillingService.GetTrackingDataDTForGrid(id));
        }

        /// <summary>
        /// Gets the rec count.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRecCount(DateTime id)
        {
            return HandleException(() => _interestBillingService.GetRecCount(id));
        }

        /// <summary>
        /// Gets the int rate.
        /// </summary>
        /// <param name="id">The customer number.</param>
        [HttpGet]
        public HttpResponseMessage GetIntRate(string id)
        {
            return HandleException(() => _interestBillingService.GetIntRate(id));
        }

        /// <summary>
        /// Gets the delivery method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDelMethod(string id)
        {
            return HandleException(() => _interestBillingService.GetDelMethod(id));
        }

        /// <summary>
        /// The HttpGet attribute comes before the XML doc comment here. The attribute still
        /// applies, but documentation tools may not link the summary to this method.
        /// </summary>
        [HttpGet]
        /// <summary>
        /// Gets the payment plan data.
        /// </summary>
        public HttpResponseMessage GetPaymentPlanDataFotIB(string id)
        {
            return HandleException(() => _interestBillingService.GetPaymentPlanData(id));
        }

        /// <summary>
        /// Gets the interest billing customer transactions.
        /// </summary>
        /// <param name="iBRunEntity">The i b run entity.</param>
        [HttpGet]
        public HttpResponseMessage GetInterestBillingCustomerTransactions(IBRunEntity iBRunEntity)
        {
            // This is a GET action whose only parameter is a complex type, so Web API binds it
            // from the query string only when [FromUri] is present. Without that, the caller has
            // to send a body with a GET request.
            return HandleException(() => _interestBillingService.GetInterestBillingCustomerTransactions(iBRunEntity));
        }

        /// <summary>
        /// Updates the inv from interest billing.
        /// </summary>
        /// <param name="intBillTrackingEntity">The int bill tracking entity.</param>
        [HttpGet]
        public HttpResponseMessage UpdateInvFromInterestBilling(IntBillTrackingEntity intBillTrackingEntity)
        {
           // This GET action performs an update. Its entity parameter has the same binding
           // constraint as GetInterestBillingCustomerTransactions.
           return HandleException (()=> _interestBillingService.UpdateInvFromInterestBilling(intBillTrackingEntity));
        }


        /// <summary>
        /// Gets the customer transaction id.
        /// </summary>
        /// <param name="id">The customer number.</param>
        /// <param name="id1">The customer check.</param>
        [HttpGet]
        public HttpResponseMessage GetCustomerTransactionId(string id, string id1)
        {
            return HandleException(() => _interestBillingService.GetCustomerTransactionId(id, id1));
        }

        /// <summary>
        /// Gets the sum of all period IB.
        /// </summary>
        /// <param name="id">The customer number.</param>
        /// <param name="id1">The customer check.</param>
        /// <param name="id2">The trans date.</param>
        [HttpGet]
        public HttpResponseMessage GetSumOfAllPeriodIB(string id, string id1, DateTime id2)
        {
            // The trans date in id2 is bound from the route or query string and parsed with
            // invariant culture rules. The date range that is summed is decided by the service.
            return HandleException(() => _interestBillingService.GetSumOfAllPeriodIB(id, id1, id2));
        }
    }
}
