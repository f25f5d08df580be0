/*
 * Exposes customer operations over Web API by passing each action's arguments to CustomerService,
 * or to CustomerTradingTimesService for trading times, and returning what HandleException from the
 * Common.ApiController base builds from that call. The constructor creates both services, and each
 * controller instance keeps them. The actions share no other state and need no call order. Several
 * lookups come in pairs: a GET that binds the key from the URL, and a POST that takes an ArrayList
 * body and unpacks its elements by position with Convert before making the same service call.
 * Apart from that unpacking and one defaulting case, the actions do no work of their own.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class CustomerController : Common.ApiController
    {

        /// <summary>
        /// Serves every customer action except the trading-times lookups; it is assigned once in
        /// the constructor and, being readonly, never reassigned.
        /// </summary>
        private readonly CustomerService _customerService;

        /// <summary>
        /// Used only by the two GetCustomerTradingTimes overloads.
        /// </summary>
        private readonly CustomerTradingTimesService _customerTradingTimeService;

        /// <summary>
        /// Creates both services directly with new, so each controller instance holds its own
        /// service objects.
        /// </summary>
        private CustomerController()
        {
            _customerService = new CustomerService();
            _customerTradingTimeService = new CustomerTradingTimesService();
        }


        [HttpPost]
        public HttpResponseMessage GetCustomerList(GetCustomerPickerFormDataSetEntity getCustomerPickerFormDataSetEntity)
        {
            // Every action below has this shape: the service call is wrapped in a lambda so it
            // runs inside HandleException, and HandleException supplies the HttpResponseMessage.
            return HandleException(()=>_customerService.GetCustomerList(getCustomerPickerFormDataSetEntity));

        }

        [HttpPost]
        public HttpResponseMessage GetCustomerGridData(GetCustomerDataSetEntity getCustomerDataSetEntity)
        {
            // PageIndex, PageSize, SearchText and SortIndex are read from the same entity and
            // passed again as separate arguments, so the service receives both the whole entity
            // and those four values.
            return HandleException(() => _customerService.GetCustomerGridData(getCustomerDataSetEntity, getCustomerDataSetEntity.PageIndex, 
                                                                                getCustomerDataSetEntity.PageSize, 
                                                                                getCustomerDataSetEntity.SearchText,
                                                                                getCustomerDataSetEntity.SortIndex));
        }

        [HttpPost]
        public HttpResponseMessage FetchCustomerDetails(GetCustomerDataSetEntity getCustomerDataSetEntity)
        {
            return HandleException(() => _customerService.FetchCustomerDetails(getCustomerDataSetEntity));
        }

        [HttpDelete]
        public HttpResponseMessage DeleteCustomer(string id)
        {
            // Mapped to HTTP DELETE by the attribute; the string id goes to the service unchanged.
            return HandleException(() => _customerService.DeleteCustomer(id));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomers(CustomerEntity customerEntity)
        {
            return HandleException(() => _customerService.GetCustomers(customerEntity));
        }

        [HttpPost]
        public HttpResponseMessage GetLinkedCustomersForPicker(GetCustomerDataSetEntity getCustomerDataSetEntity)
        {
            return HandleException(() => _customerService.GetLinkedCustomersForPicker(getCustomerDataSetEntity));
        }

        [HttpPost]
        public HttpResponseMessage GetDepositLastTransactionDate(string customerName)
        {
            return HandleException(() => _customerService.GetDepositLastTransactionDate(customerName));
        }

        /// <summary>
        /// Registered as GET, so customerDetailEntity is a simple string bound from the URL and is
        /// handed to the service without parsing.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveOfflineCustomerData(string customerDetailEntity)
        {
            return HandleException(() => _customerService.SaveOfflineCustomerData(customerDetailEntity));
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultARAccount()
        {
            return HandleException(() => _customerService.GetDefaultARAccount());
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultDepositAccount()
        {
            return HandleException(() => _customerService.GetDefaultDepositAccount());
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultAccounts()
        {
            return HandleException(() => _customerService.GetDefaultAccounts());
        }

        [HttpGet]
        public HttpResponseMessage GetCustomersDataCount(GetCustomerPickerFormDataSetEntity getCustomerPickerFormDataSetEntity)
        {
            return HandleException(() => _customerService.GetCustomersDataCount(getCustomerPickerFormDataSetEntity));
        }

        [HttpGet]
        public HttpResponseMessage CheckEmailCount(string webStoreEmail,string CustomerNumber)
        {
            return HandleException(() => _customerService.CheckEmailCount(webStoreEmail, CustomerNumber)); 
        }

        [HttpGet]
        public HttpResponseMessage GetOfflineCustomerData()
        {
            return HandleException(() => _customerService.GetOfflineCustomerData()); ;
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerDeliveryMethods()
        {
            return HandleException(() => _customerService.GetCustomerDeliveryMethods());
        }

        [HttpGet]
        public HttpResponseMessage GetDepositAmountLinkedToCustomer(string customerName)
        {
            return HandleException(() => _customerService.GetDepositAmountLinkedToCustomer(customerName));
        }

        [HttpGet]
        public HttpResponseMessage GetEnvironmentIntegration(string id)
        {
            return HandleException(()=>_customerService.GetEnvironmentIntegration(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerDataCount(GetCustomerDataSetEntity getCustomerDataSetEntity, string SearchText)
        {
            return HandleException(() => _customerService.GetCustomerDataCount(getCustomerDataSetEntity,SearchText));
        }

        /// <summary>
        /// GET form of the lookup: id, id1 and id2 sit in the same positions as allowBlank,
        /// customerName and customerLocationId in the POST overload below.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomerName(bool id, string id1, int id2)
        {
            return HandleException(()=>_customerService.GetCustomerName(id, id1, id2));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerName(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // paramList must hold at least three elements in the order flag, name, location
                // id. Convert accepts string forms such as "true" or "42" and turns null into
                // false or 0. A shorter list throws inside the delegate.
                var allowBlank = Convert.ToBoolean(paramList[0]);
                var customerName = Convert.ToString(paramList[1]);
                var customerLocationId = Convert.ToInt32(paramList[2]);
                return _customerService.GetCustomerName(allowBlank, customerName, customerLocationId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomersCount(string id)
        {
            return HandleException(()=>_customerService.GetCustomersCount(id));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomersCount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // POST twin of the GET above; Convert.ToString turns a null element 0 into an
                // empty string.
                var customerName = Convert.ToString(paramList[0]);
                return _customerService.GetCustomersCount(customerName);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertUpdateCustomerContacts(CustomerContactsEntity customerContactsEntity)
        {
            return HandleException(() => _customerService.InsertUpdateCustomerContacts(customerContactsEntity));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerFilesList(string id)
        {
            return HandleException(()=>_customerService.GetCustomerFilesList(id));
        }

        [HttpGet]
        public HttpResponseMessage GetChildCustomers(string id)
        {
            return HandleException(()=>_customerService.GetChildCustomers(id));
        }

        [HttpGet]
        public HttpResponseMessage GetSingleCustomer(string id)
        {
            return HandleException(()=>_customerService.GetSingleCustomer(id));
        }

        [HttpPost]
        public HttpResponseMessage SaveAddEditCustomerDetails(CustomerDetailEntity customerDetailEntity)
        {
            return HandleException(() => _customerService.SaveAddEditCustomerDetails(customerDetailEntity));
        }

        [HttpGet]
        public HttpResponseMessage GetCustTransationID(string id)
        {
            return HandleException(()=>_customerService.GetCustTransationID(id));
        }

        /// <summary>
        /// This action has no verb attribute, so Web API's naming convention applies and the Get
        /// prefix maps it to GET; the same holds for the unattributed Get actions further down.
        /// </summary>
        public HttpResponseMessage GetCustomeCenters(string id)
        {
            return HandleException(()=>_customerService.GetCustomeCenters(id));
        }

        [HttpPost]
        public HttpResponseMessage ExcludeCustomerFromCommission(ArrayList paramList)
        {
            return HandleException(()=>
            {
                // Element 0 is the customer number and element 1 the exclusion flag; both are
                // converted inside the delegate, so a missing element fails within the call handed
                // to HandleException.
                var CustomerNumber = Convert.ToString(paramList[0]);
                var ExcludeFromCommission = Convert.ToBoolean(paramList[1]);
                return _customerService.ExcludeCustomerFromCommission(CustomerNumber, ExcludeFromCommission);
            });
        }

        /// <summary>
        /// Without an attribute, the Delete prefix maps this action to HTTP DELETE; id must bind as
        /// a long.
        /// </summary>
        public HttpResponseMessage DeleteCustomerItem(long id)
        {
            return HandleException(()=>_customerService.DeleteCustomerItem(id));
        }

        public HttpResponseMessage GetCustomersImportItems(string id)
        {
            return HandleException(()=>_customerService.GetCustomersImportItems(id));
        }

        public HttpResponseMessage GetAmountLinkedToCustomer(string id)
        {
            return HandleException(()=>_customerService.GetAmountLinkedToCustomer(id));
        }

        public HttpResponseMessage GetLastTransactionDate(string id)
        {
            return HandleException(()=>_customerService.GetLastTransactionDate(id));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerContacts(string id)
        {
            return HandleException(()=>_customerService.GetCustomerContacts(id));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerContacts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same positional unpacking as the other ArrayList overloads: only element 0 is
                // read, and it becomes the id.
                var id = Convert.ToString(paramList[0]);
                return _customerService.GetCustomerContacts(id);
            }); 
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerShippingLocations(string id)
        {
            return HandleException(()=>_customerService.GetCustomerShippingLocations(id));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerShippingLocations(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var id = Convert.ToString(paramList[0]);
                return _customerService.GetCustomerShippingLocations(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerTradingTimes(string id)
        {
            // Queries the trading-times service, not CustomerService.
            return HandleException(()=>_customerTradingTimeService.FindCustomerTradingTimes(id));
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerTradingTimes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var id = Convert.ToString(paramList[0]);
                return _customerTradingTimeService.FindCustomerTradingTimes(id);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveCustomerDetailsForMobileApps(Entities.CommonEntity.Customer Customer)
        {
            // Takes the CommonEntity Customer type, not the CustomerDetailEntity used by
            // SaveAddEditCustomerDetails.
            return HandleException(() => _customerService.SaveCustomerDetailsForMobileApps(Customer));
        }

        /// <summary>
        /// AllowAnonymous exempts this action from authorization filters that honour the attribute;
        /// no other action in this controller carries it.
        /// </summary>
        [HttpPost]
        [AllowAnonymous]
        public HttpResponseMessage GetMobileCustomerDropdownList(System.Collections.Generic.List<string> paramList)
        {
            // An empty list leaves the name as an empty string and the service is still called.
            // Only element 0 is read. This read happens before HandleException is entered.
            string CustomerName = "";
            if (paramList.Count > 0)
            {
                CustomerName = paramList[0];
            }
            return HandleException(() => _customerService.GetMobileCustomerDropdownList(CustomerName));
        }

    }
}
