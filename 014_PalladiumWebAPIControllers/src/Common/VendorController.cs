/*
 * Publishes vendor, customer, pricing and account lookups and updates as Web API actions, each
 * delegating to one VendorService created by the constructor. GET actions bind their simple
 * parameters from the query string and pass them through unchanged. Most POST actions instead take
 * an ArrayList whose first element is either a plain value, converted with Convert, or JSON text
 * that Newtonsoft deserializes into an entity. That conversion runs inside the lambda given to
 * HandleException, so a missing or malformed element fails within the delegate. Every action
 * returns what HandleException builds from the service result.
 */
using Newtonsoft.Json;
using Palladium.BusinessService;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.Entities.CommonEntity;
using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Common
{
    public class VendorController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor; no action replaces it.
        /// </summary>
        private VendorService _vendorService;
        public VendorController()
        {
            _vendorService = new VendorService();
        }

        [HttpGet]
        public HttpResponseMessage DeleteVendor(string vendorName)
        {
            // A deletion reachable through GET and identified by the vendor name alone.
            return HandleException(() => _vendorService.DeleteVendor(vendorName));
        }
        [HttpGet]
        public HttpResponseMessage GetSingleVendor(string vendorName)
        {
            return HandleException(() => _vendorService.GetSingleVendor(vendorName));
        }
        [HttpGet]
        public HttpResponseMessage GetVendorsImportItems(string vendorName)
        {
            return HandleException(() => _vendorService.GetVendorsImportItems(vendorName));
        }
        [HttpGet]
        public HttpResponseMessage GetOfflineCustomerData()
        {
            return HandleException(() => _vendorService.GetOfflineCustomerData());
        }
        [HttpGet]
        public HttpResponseMessage GetCustomerName(bool isStartWith, string StartWith, int length)
        {
            // The three query values go straight to the service, which applies isStartWith,
            // StartWith and length to the customer name search.
            return HandleException(() => _vendorService.GetCustomerName(isStartWith, StartWith, length));
        }
        [HttpGet]
        public HttpResponseMessage GetEnvironmentIntegration(string delMethodCode)
        {
            return HandleException(() => _vendorService.GetEnvironmentIntegration(delMethodCode));
        }
        [HttpGet]
        public HttpResponseMessage GetCustomerFilesList(string CustomerName)
        {
            return HandleException(() => _vendorService.GetCustomerFilesList(CustomerName));
        }
        [HttpGet]
        public HttpResponseMessage GetCustomersCount(string CustomerName)
        {
            return HandleException(() => _vendorService.GetCustomersCount(CustomerName));
        }
        [HttpGet]
        public HttpResponseMessage GetCustomeCenters(string CustomerName)
        {
            return HandleException(() => _vendorService.GetCustomeCenters(CustomerName));
        }
        [HttpGet]
        public HttpResponseMessage GetCustTransationID(string CustomerName)
        {
            return HandleException(() => _vendorService.GetCustTransationID(CustomerName));
        }
        [HttpGet]
        public HttpResponseMessage GetDefaultAccounts()
        {
            // The default-account lookups take no input, so the service alone decides what is
            // returned.
            return HandleException(() => _vendorService.GetDefaultAccounts());
        }
        [HttpGet]
        public HttpResponseMessage GetDefaultDepositAccount()
        {
            return HandleException(() => _vendorService.GetDefaultDepositAccount());
        }
        [HttpGet]
        public HttpResponseMessage GetDefaultARAccount()
        {
            return HandleException(() => _vendorService.GetDefaultARAccount());
        }
        [HttpGet]
        public HttpResponseMessage GetCustomerDeliveryMethods()
        {
            return HandleException(() => _vendorService.GetCustomerDeliveryMethods());
        }
        [HttpGet]
        public HttpResponseMessage GetDepositAmountLinkedToCustomer(string CustomerName)
        {
            return HandleException(() => _vendorService.GetDepositAmountLinkedToCustomer(CustomerName));
        }
        [HttpGet]
        public HttpResponseMessage DeleteItemPricing(Guid PriceBasedID)
        {
            // Identified by a Guid from the query string, whereas ValidateItemPricing below works
            // from a vendor name.
            return HandleException(() => _vendorService.DeleteItemPricing(PriceBasedID));
        }
        [HttpGet]
        public HttpResponseMessage ValidateItemPricing(string vendorname)
        {
            return HandleException(() => _vendorService.ValidateItemPricing(vendorname));
        }
        /// <summary>
        /// Accepts both GET and POST. As a complex type, the entity is bound from the request body
        /// under Web API's default rules.
        /// </summary>
        [HttpGet]
        [HttpPost]
        public HttpResponseMessage UpdateVenorPricing(VendorPriceListHelperEntity vendorPriceListHelperEntity)
        {
            return HandleException(() => _vendorService.UpdateVenorPricing(vendorPriceListHelperEntity));
        }
        [HttpGet]
        [HttpPost]
        public HttpResponseMessage InsertVendorPricing(VendorPriceListHelperEntity vendorPriceListHelperEntity)
        {
            return HandleException(() => _vendorService.InsertVendorPricing(vendorPriceListHelperEntity));
        }
        [HttpGet]
        public HttpResponseMessage GetInvVendPriceListsByDate(string vendorname, string searchtext)
        {
            return HandleException(() => _vendorService.GetInvVendPriceListsByDate(vendorname, searchtext));
        }
        [HttpGet]
        public HttpResponseMessage GetInvVendList(string vendorname, Guid guid)
        {
            // Combines a vendor name and a Guid, both read from the query string.
            return HandleException(() => _vendorService.GetInvVendList(vendorname, guid));
        }
        [HttpGet]
        public HttpResponseMessage GetInvVendPromotionalPriceList(long lngId)
        {
            return HandleException(() => _vendorService.GetInvVendPromotionalPriceList(lngId));
        }
        [HttpGet]
        public HttpResponseMessage GetAmountLinkedToCustomer(string CustomerName)
        {
            return HandleException(() => _vendorService.GetAmountLinkedToCustomer(CustomerName));
        }

        [HttpPost]
        public HttpResponseMessage ExcludeCustomerFromCommission(ArrayList paramList)
        {
            // Expects [vendorName, isExclude]. Convert.ToBoolean reads the second element whether
            // it arrived as a JSON bool or as a string such as "true".
            return HandleException(() =>
            {
                string vendorName = Convert.ToString(paramList[0]);
                bool isExclude = Convert.ToBoolean(paramList[1]);

                return _vendorService.ExcludeCustomerFromCommission(vendorName, isExclude);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetLastTransactionDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only element 0 is read, and any further elements are ignored.
                string vendorName = Convert.ToString(paramList[0]);
                return _vendorService.GetLastTransactionDate(vendorName);
            });
        }
        [HttpPost]
        public HttpResponseMessage GetDepositLastTransactionDate(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same single-name layout as GetLastTransactionDate but calls
                // GetDepositLastTransactionDate.
                string vendorName = Convert.ToString(paramList[0]);
                return _vendorService.GetDepositLastTransactionDate(vendorName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must hold the VendorEntity serialized as JSON text, which is rebuilt
                // here before the service sees it.
                VendorEntity vendorDr = JsonConvert.DeserializeObject<VendorEntity>(Convert.ToString(paramList[0]));
                return _vendorService.GetCustomers(vendorDr);
            });
        }
        [HttpPost]
        public HttpResponseMessage SaveOfflineCustomerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The offline data stays a raw string here; the service does any parsing.
                string offlineArrayList = Convert.ToString(paramList[0]);
                return _vendorService.SaveOfflineCustomerData(offlineArrayList);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeleteVendorItem(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt64 accepts a JSON number or a numeric string; for example, "42"
                // becomes 42L.
                long VendorItemID = Convert.ToInt64(paramList[0]);
                return _vendorService.DeleteVendorItem(VendorItemID);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Follows the same pattern: the customer picker filter entity arrives as JSON text
                // in element 0.
                GetCustomerPickerFormDataSetEntity pickerdr = JsonConvert.DeserializeObject<GetCustomerPickerFormDataSetEntity>(Convert.ToString(paramList[0]));
                return _vendorService.GetCustomerList(pickerdr);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveAddEditVendorDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The whole VendorDetailEntity is serialized into element 0 and rebuilt before the
                // single add-or-edit service call.
                VendorDetailEntity vendorDetailEntity = JsonConvert.DeserializeObject<VendorDetailEntity>(Convert.ToString(paramList[0]));

                return _vendorService.SaveAddEditVendorDetails(vendorDetailEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertUpdateVendorContacts(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The contact entity likewise arrives as JSON text in element 0 and goes to one
                // insert-or-update call.
                VendorContactsEntity vendorContactsEntity = JsonConvert.DeserializeObject<VendorContactsEntity>(Convert.ToString(paramList[0]));

                return _vendorService.InsertUpdateVendorContacts(vendorContactsEntity);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetVendorsGridData(GetVendorDataSetEntity getVendorDataSetEntity,string SearchText)
        {
            // Unlike the ArrayList actions, the entity here binds directly from the body.
            // SearchText is a simple type, so it is read from the query string.
            return HandleException(() => _vendorService.GetVendorsGridData(getVendorDataSetEntity, SearchText));
        }

        [HttpPost]
        public HttpResponseMessage FetchVendorDetails(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads the same GetVendorDataSetEntity type as GetVendorsGridData, but from JSON
                // text in element 0 rather than from a bound body.
                GetVendorDataSetEntity getVendorDataSetEntity = JsonConvert.DeserializeObject<GetVendorDataSetEntity>(Convert.ToString(paramList[0]));
                return _vendorService.FetchVendorDetails(getVendorDataSetEntity);
            });
        }
    }
}
