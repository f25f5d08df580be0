/*
 * Exposes the contract billing screen's lookups, navigation, save, delete, print and email
 * operations as Web API actions over one ContractBillingService. Each action passes its service
 * call as a lambda to the inherited HandleException, whose return value becomes the action's
 * HttpResponseMessage. Simple parameters named id, id1, id2 and id3 are bound from the request URI
 * and forwarded in order. POST actions that take an ArrayList read their arguments by position
 * from the JSON body, so callers must send the elements in the exact order each action indexes
 * them.
 */
using Palladium.BusinessService;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using Palladium.Entities;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Maintenance
{
    public class ContractBillingController : ApiController
    {
        /// <summary>
        /// Created in the constructor and never reassigned, so every action of a given controller
        /// instance shares this one service object.
        /// </summary>
        private readonly ContractBillingService _contractBillingService;

        public ContractBillingController()
        {
            _contractBillingService = new ContractBillingService();
        }
        [HttpGet]
        public HttpResponseMessage GetDocNumber()
        {
            return HandleException(() => _contractBillingService.GetDocNumber());
        }
        [HttpGet]
        public HttpResponseMessage GetContractType()
        {
            return HandleException(() => _contractBillingService.GetContractType());
        }
        [HttpGet]
        public HttpResponseMessage GetSalesPersonList()
        {
            return HandleException(() => _contractBillingService.GetSalesPersons());
        }
        [HttpGet]
        public HttpResponseMessage GetCustomerDeliveryMethod()
        {
            return HandleException(() => _contractBillingService.GetCustomerDeliveryMethods());
        }
        [HttpGet]
        public HttpResponseMessage GetCustomerNumber(string id)
        {
            return HandleException(() => _contractBillingService.GetCustomerNumber(id));
        }
        /// <summary>
        /// Only element 0 of the posted array is read. Convert.ToString turns a null element into
        /// an empty string instead of throwing, but an empty array throws
        /// ArgumentOutOfRangeException inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetMinimumJournalDate(ArrayList paramList)
        {
            return HandleException(() => _contractBillingService.GetMinimumJournalDate(Convert.ToString(paramList[0])));
        }
        /// <summary>
        /// Both strings come from the URI and are forwarded unchanged in the same order, so id must
        /// be the first argument the service expects and id1 the second.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomerDeliveryLocation(string id, string id1)
        {
            return HandleException(() => _contractBillingService.GetCustomerDeliveryLocation(id, id1));
        }
        [HttpGet]
        public HttpResponseMessage GetInvUpsellLists(string id, string id1)
        {
            return HandleException(() => _contractBillingService.GetInvUpsellList(id, id1));
        }
        [HttpGet]
        public HttpResponseMessage GetTaxCodeList(string id)
        {
            return HandleException(() => _contractBillingService.GetTaxCodeList(id));
        }
        /// <summary>
        /// The bool comes from the URI as text such as "true" or "false", and Web API's binding
        /// converts it before the service is called.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetContractBillData(string id, bool id1)
        {
            return HandleException(() => _contractBillingService.GetContractBillData(id, id1));
        }
        [HttpGet]
        public HttpResponseMessage GetContractBillDTData(string id, int id1, int id2, string id3)
        {
            return HandleException(() => _contractBillingService.GetContractBillDTData(id, id1, id2, id3));
        }
        /// <summary>
        /// Reads four positional elements, for example ["C100", "D5", true, false], giving two
        /// strings followed by two flags. Convert.ToBoolean accepts JSON booleans or the strings
        /// "true" and "false"; a null element yields false, while any other text throws
        /// FormatException inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage NavigateContractByCustomer(ArrayList paramList)
        {
            return HandleException(() => _contractBillingService.NavigateDocumentNumberByCustomer(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToBoolean(paramList[2]), Convert.ToBoolean(paramList[3])));
        }
        [HttpGet]
        public HttpResponseMessage NavigateContractByNumber(string id, bool id1)
        {
            return HandleException(() => _contractBillingService.NavigateDocumentNumberByNumber(id, id1));
        }
        [HttpGet]
        public HttpResponseMessage GetUsersData(string id)
        {
            return HandleException(() => _contractBillingService.GetUserData(id));
        }
        [HttpGet]
        public HttpResponseMessage GetContractInvoiceDetails(string id)
        {
            return HandleException(() => _contractBillingService.GetContractInvoiceDetails(id));
        }
        [HttpGet]
        public HttpResponseMessage GetContractID(string id, string id1)
        {
            return HandleException(() => _contractBillingService.GetContractID(id, id1));
        }

        #region RECORDDATA
        /// <summary>
        /// Element 0 is turned back into text and then deserialized. This works whether the client
        /// posted the entity as a JSON string or as a nested object, because a parsed object's
        /// ToString yields its JSON.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RecordData(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                ContractHelperEntity data = new ContractHelperEntity();
                data = JsonConvert.DeserializeObject<ContractHelperEntity>(Convert.ToString(paramList[0]));
                return _contractBillingService.RecordData(data);
            }
            );
        }
        #endregion
        /// <summary>
        /// Deletion is exposed as POST with the key in the URI, so a plain GET to this action is
        /// not routed here.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RemoveContractDocument(string id)
        {
            return HandleException(() => _contractBillingService.DeleteDocument(id));
        }
        /// <summary>
        /// This action has no verb attribute, so Web API picks the verb from the name prefix and
        /// serves it only on GET. The same rule covers the other unattributed actions whose names
        /// start with Get.
        /// </summary>
        public HttpResponseMessage GetContractCustomerTransactionCount(string id)
        {
            return HandleException(() => _contractBillingService.GetCustomerTransactionCount(id));
        }
        /// <summary>
        /// The name has no HTTP verb prefix and there is no attribute, so by Web API's convention
        /// this action answers POST only, not GET.
        /// </summary>
        public HttpResponseMessage FetchInvLocation(string id, string id1)
        {
            return HandleException(() => _contractBillingService.FetchInvLocation(id, id1));
        }
        public HttpResponseMessage GetCustomerEmailInv(string id)
        {
            return HandleException(() => _contractBillingService.GetCustomerEmailInv(id));
        }
        public HttpResponseMessage GetCompanyData()
        {
            return HandleException(() => _contractBillingService.GetCompanyData());
        }
        /// <summary>
        /// Marked POST, yet the only input is a single URI-bound string, so the body is ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateEmail(string id)
        {
            return HandleException(() => _contractBillingService.UpdateEmail(id));
        }
        public HttpResponseMessage GetFileInfo(string id, int id1, int id2)
        {
            return HandleException(() => _contractBillingService.GetFileInfo(id, id1, id2));
        }
        public HttpResponseMessage GetContractBillDTDetails(string id)
        {
            return HandleException(() => _contractBillingService.GetContractBillDTDetails(id));
        }
        public HttpResponseMessage GetCustomerData(string id)
        {
            return HandleException(() => _contractBillingService.GetCustomerData(id));
        }
        public HttpResponseMessage GetContractInvoiceSplitPmt(string id)
        {
            return HandleException(() => _contractBillingService.GetContractInvoiceSplitPmt(id));
        }
        public HttpResponseMessage GetInventoryBOM(string id)
        {
            return HandleException(() => _contractBillingService.GetInventoryBOM(id));
        }
        /// <summary>
        /// The single argument is a bool bound from the URI, not a key string like most other
        /// actions here.
        /// </summary>
        public HttpResponseMessage GetLogoData(bool id)
        {
            return HandleException(() => _contractBillingService.GetLogoData(id));
        }
        public HttpResponseMessage GetInventoryLocationDetails(string id, string id1)
        {
            return HandleException(() => _contractBillingService.GetInventoryLocationDetails(id, id1));
        }
        [HttpPost]
        public HttpResponseMessage UpdatePrint(string id)
        {
            return HandleException(() => _contractBillingService.UpdatePrint(id));
        }
        /// <summary>
        /// The explicit POST attribute overrides the Get name prefix, so this lookup answers POST
        /// and not GET.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDeliveryMethodRateBillingContract(string id)
        {
            return HandleException(() => _contractBillingService.GetDeliveryMethodRateBillingContract(id));
        }
    }
}
