/*
 * Exposes shared lookups, settings, inventory bin records, document helpers and mobile user data
 * from the business layer as Web API actions. Most actions pass their inputs to one CommonService
 * instance inside a delegate given to HandleException from the base controller, and return the
 * HttpResponseMessage that HandleException produces. Many POST actions take an untyped ArrayList
 * body and read it by position, so the element order is a contract with the callers. Several
 * lookups come in pairs: a GET form that takes id from the URI and a POST form that reads the same
 * value from the list's first element.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using System.Collections;
using System.Collections.Generic;
using Palladium.Common;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Palladium.BusinessService;
using Palladium.Common.Helpers;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json;
using System.Xml;

namespace Palladium.WebAPI.Controllers
{    
    /// <summary>
    /// Web API controller built on the project's Common.ApiController, which supplies
    /// HandleException. An action without a verb attribute falls back on Web API's naming
    /// convention: a name starting with Get, Delete or another HTTP verb maps to that verb, and any
    /// other name maps to POST. An explicit attribute overrides that convention.
    /// </summary>
    public class CommonController : Common.ApiController
    {
        /// <summary>
        /// The single service behind the actions, apart from APIValidation and the
        /// GetNextDocNumbersPurchase pair. It is readonly and assigned once in the constructor. The
        /// default Web API activator creates a controller for each request, so each request works
        /// with its own service instance.
        /// </summary>
        private readonly CommonService _commonService;
        /// <summary>
        /// The constructor is parameterless, which the default Web API activator needs to create
        /// the controller. The service is constructed directly here rather than passed in, so every
        /// controller instance owns its own service.
        /// </summary>
        public CommonController()
        {
            _commonService = new CommonService("", false);
        }

        /// <summary>
        /// AllowAnonymous lets this action pass authorization filters without a signed-in user. The
        /// delegate does no work and yields true, so a caller can check that the API answers and
        /// that the HandleException wrapping responds.
        /// </summary>
        [HttpGet, AllowAnonymous]
        public HttpResponseMessage APIValidation()
        {            
            return HandleException(delegate()
            {
                return true;
            });
        }
        
        /// <summary>
        /// This action is also anonymous, so a client can fetch the list before it signs in. The
        /// content of the list comes entirely from CommonService.
        /// </summary>
        [HttpGet, AllowAnonymous]
        public HttpResponseMessage GetApiList()
        {
            return HandleException(delegate() { return _commonService.GetApiList(); });
        }

        /// <summary>
        /// This action has no attribute, so the Get prefix maps it to GET under the naming
        /// convention. The same holds for the other unattributed Get... actions that follow.
        /// </summary>
        public HttpResponseMessage GetMaxJournalDate()
        {
            return HandleException(delegate() { return _commonService.GetMaxJournalDate(); });
        }

        public HttpResponseMessage GetMaxLYJournalDate()
        {
            return HandleException(delegate() { return _commonService.GetMaxLYJournalDate(); });
        }

        public HttpResponseMessage GetGLNumberFromAccountsLYTable()
        {
            return HandleException(delegate() { return _commonService.GetGLNumberFromAccountsLYTable(); });
        }        

        public HttpResponseMessage GetCompanySetttingsEntity()        {
            return HandleException(delegate() { return _commonService.GetCompanySetttingsEntity(); });
        }
        /// <summary>
        /// The entity is a complex type, and Web API binds complex types from the request body by
        /// default. A caller therefore has to send the settings entity in the body even though the
        /// action maps to GET.
        /// </summary>
        public HttpResponseMessage GetCompanySetttings(MSysVariablesEntity _mSysVariablesEntity)
        {
            return HandleException(delegate() { return _commonService.GetCompanySetttings(_mSysVariablesEntity); });
        }
        public HttpResponseMessage GetAccountsLYCount()
        {
            return HandleException(delegate() { return _commonService.GetAccountsLYCount(); });
        }
        public HttpResponseMessage GetVersionData()
        {
            return HandleException(delegate() { return _commonService.GetVersionData(); });
        }

        /// <summary>
        /// Set is not an HTTP verb prefix, so this action maps to POST. id is a simple type taken
        /// from the URI and is passed to the service unchanged.
        /// </summary>
        public HttpResponseMessage SetDBSingleUser(string id)
        {
            return HandleException(delegate() { return _commonService.SetDBSingleUser(id); });
        }
        /// <summary>
        /// This action uses the same binding and POST mapping as SetDBSingleUser but calls a
        /// different service method.
        /// </summary>
        public HttpResponseMessage SetDBMultiUser(string id)
        {
            return HandleException(delegate() { return _commonService.SetDBMultiUser(id); });
        }
        /// <summary>
        /// id is a simple type, so Web API takes it from the URI and not the body. The explicit
        /// HttpGet matches what the Get prefix would give anyway.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetHSCodeByPartNumber(string id)
        {
            return HandleException(delegate() { return _commonService.GetHSCodeByPartNumber(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetInvCategory()
        {
            return HandleException(delegate() { return _commonService.GetInvCategory(); });
        }

        public HttpResponseMessage GetSMSControlData()
        {
            return HandleException(delegate() { return _commonService.GetSMSControlData(); });
        }

        /// <summary>
        /// The body is a JSON array read by position as [docType, docNumber]. A direct string cast
        /// succeeds only when the element already is a string or is null. A number in either slot
        /// throws InvalidCastException inside the delegate passed to HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDocumentCount(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
                =====================================================*/
                string docType = (string)paramList[0];
                string docNumber = (string)paramList[1];
                //====================================================
                return _commonService.GetDocumentCount(docType, docNumber);
            });
        }

        /// <summary>
        /// This action expects [customerId, transDate]. The DateTime unbox only works if element 1
        /// is already a boxed DateTime; a date that is still a plain string fails the cast.
        /// GetTradeDiscountsMobile reads its date with Convert.ToDateTime, which also accepts a
        /// string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetContractPrice(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                                * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string customerId = (string)paramList[0];
                DateTime transDate = (DateTime)paramList[1];
                //====================================================
                return _commonService.GetContractPrice(customerId, transDate);
            }); 
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerDescription(string id)
        {
            return HandleException(delegate() { return _commonService.GetCustomerDescription(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorDescription(string id)
        {
            return HandleException(delegate() { return _commonService.GetVendorDescription(id); });
        }

        /// <summary>
        /// Element 0 is read with Convert.ToString, so a null element becomes an empty string
        /// rather than null, and a number becomes its text. The value goes to the service without
        /// being parsed here.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvLocationList(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string xmlDocInvLocationNameList = Convert.ToString(paramList[0]);
                //====================================================
                return _commonService.GetInvLocationList(xmlDocInvLocationNameList);
            });
        }

        /// <summary>
        /// This action follows the same single-element pattern: the location name comes from
        /// element 0, and a null element is turned into an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryLocationData(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string locationName = Convert.ToString(paramList[0]);
                //====================================================
                return _commonService.GetInventoryLocationData(locationName);
            });
        }

        /// <summary>
        /// The three parameterless lookups below are explicitly marked HttpGet, which matches their
        /// Get prefix.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAllDepartments()
        {
            return HandleException(delegate() { return _commonService.GetAllDepartments(); });
        }

        [HttpGet]
        public HttpResponseMessage GetAllCategories()
        {
            return HandleException(delegate() { return _commonService.GetAllCategories(); });
        }

        [HttpGet]
        public HttpResponseMessage GetAllCustomerCategories()
        {
            return HandleException(delegate() { return _commonService.GetAllCustomerCategories(); });
        }

        /// <summary>
        /// id defaults to an empty string, so the action also matches a request with no id. In that
        /// case the service receives an empty string rather than null.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetBarcodes(string id = "")
        {
            return HandleException(delegate() { return _commonService.GetBarcodes(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetDeliveryMethodsList()
        {
            return HandleException(delegate() { return _commonService.GetDeliveryMethodsList(); });
        }

        /// <summary>
        /// The picker entity is bound from the JSON body and handed to the service unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorPickerData(GetVendorPickerFormDataSetEntity getVendorPickerFormDataSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetVendorPickerData(getVendorPickerFormDataSetEntity); });
        }

        /// <summary>
        /// This action has the same body-bound pattern as the vendor picker, here with the purchase
        /// document set entity.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchaseDocuments(GetPurchaseDocumentSetEntity getPurchaseDocumentSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetPurchaseDocuments(getPurchaseDocumentSetEntity); });
        }

        /// <summary>
        /// The int id comes from the URI and is forwarded as it is.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOptionFields(int id)
        {
            return HandleException(delegate() { return _commonService.GetOptionFields(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetDepartments()
        {
            return HandleException(delegate() { return _commonService.GetDepartments(); });
        }

        /// <summary>
        /// id is optional with an empty default, in the same way as GetBarcodes.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvoiceLocations(string id = "")
        {
            return HandleException(delegate() { return _commonService.GetInvoiceLocations(id); });
        }

        /// <summary>
        /// The advance-search entity arrives in the body. GetVendorAdvanceSearchData below follows
        /// the same pattern with its own entity type.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAdvanceSearchData(GetAdvanceSearchFormDataSetEntity getAdvanceSearchFormDataSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetAdvanceSearchData(getAdvanceSearchFormDataSetEntity); });
        }

        [HttpPost]
        public HttpResponseMessage GetVendorAdvanceSearchData(GetVendorAdvSearchPickerSetEntity getVendorAdvSearchPickerSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetVendorAdvanceSearchData(getVendorAdvSearchPickerSetEntity); });
        }

        /// <summary>
        /// GetActiveSalesNames, GetActiveStatusTypes and GetActiveCNReasons have no attribute and
        /// map to GET through their Get prefix.
        /// </summary>
        public HttpResponseMessage GetActiveSalesNames()
        {
            return HandleException(delegate() { return _commonService.GetActiveSalesNames(); });
        }

        public HttpResponseMessage GetActiveStatusTypes()
        {
            return HandleException(delegate() { return _commonService.GetActiveStatusTypes(); });
        }

        public HttpResponseMessage GetActiveCNReasons()
        {
            return HandleException(delegate() { return _commonService.GetActiveCNReasons(); });
        }

        /// <summary>
        /// Element 0 is narrowed to a byte. Convert.ToByte accepts values from 0 to 255: 7 or "7"
        /// gives 7, 300 throws OverflowException, and a null element gives 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAutoCompleteData(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetAutoCompleteData(Convert.ToByte(paramList[0])); });
        }

        /// <summary>
        /// The asset type entity comes from the body. The service decides which of its fields act
        /// as the lookup key.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetType(AssetTypeEntity assetType)
        {
            return HandleException(delegate() { return _commonService.GetAssetType(assetType); });
        }

        /// <summary>
        /// This action expects three booleans, [isAll, isActive, isInactive], each unboxed
        /// directly. Unlike most actions here, the unpacking runs before HandleException is called.
        /// A missing element or a non-bool value therefore throws straight out of the action
        /// instead of inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetProjectsPickerData(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            bool isAll = (bool)paramList[0];
            bool isActive = (bool)paramList[1];
            bool isInactive = (bool)paramList[2];
            //====================================================
            return HandleException(delegate() { return _commonService.GetProjectsPickerData(isAll, isActive, isInactive); });
        }

        /// <summary>
        /// This is the GET form, taking a bool and two strings from the URI; id3 is optional and
        /// defaults to empty. It shares its name with the POST overload below, and the verb
        /// attributes let Web API choose between the two.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCenterPickerData(bool id, string id2, string id3 = "")
        {
            return HandleException(delegate() { return _commonService.GetCenterPickerData(id, id2, id3); });
        }

        /// <summary>
        /// The POST form reads only the filter flag from element 0. Convert.ToBoolean turns true,
        /// "True" or 1 into true and null into false, while "1" as a string throws FormatException.
        /// It always passes empty strings as the second and third service arguments, so any further
        /// list elements are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCenterPickerData(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                bool filterRequired = Convert.ToBoolean(paramList[0]);
                string userId = string.Empty;
                string tranDate = string.Empty;
                //====================================================
                return _commonService.GetCenterPickerData(filterRequired, userId, tranDate);
            });
        }
        
        /// <summary>
        /// The name does not start with a verb, so the explicit HttpGet is what makes this a GET
        /// action. id is optional and defaults to empty.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage AccountSelect(string id = "")
        {
            return HandleException(delegate() { return _commonService.AccountSelect(id); });
        }

        /// <summary>
        /// This action uses the same verb handling and empty default as AccountSelect, but calls a
        /// different service method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SingleAccountSelect(string id = "")
        {
            return HandleException(delegate() { return _commonService.SingleAccountSelect(id); });
        }

        /// <summary>
        /// The ArrayList is a complex type, so Web API binds it from the request body. Element 0
        /// must be a boxed bool, and the cast runs before HandleException, so a bad value throws
        /// out of the action directly.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage AccountsSearch(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            bool isdefBank = (bool)paramList[0];
            //====================================================
            return HandleException(delegate() { return _commonService.AccountsSearch(isdefBank); });
        }

        /// <summary>
        /// The entity from the body goes straight to the service. The service's return value is
        /// what the delegate gives HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveAssetType(AssetTypeEntity assetTypeEntity)
        {
            return HandleException(delegate() { return _commonService.SaveAssetType(assetTypeEntity); });
        }

        [HttpGet]
        public HttpResponseMessage GetInvOptionFields()
        {
            return HandleException(delegate() { return _commonService.GetInvOptionFields(); });
        }

        /// <summary>
        /// The depreciation entity is bound from the body and passed through unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDepreciationMethodYearData(DepreciationMethodYearEntity depreciationMethodYearEntity)
        {
            return HandleException(delegate() { return _commonService.GetDepreciationMethodYearData(depreciationMethodYearEntity); });
        }

        /// <summary>
        /// The document number comes from element 0 through a direct cast. A null element passes
        /// null to the service, and a number throws InvalidCastException inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeleteDocument(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string docNumber = (string)paramList[0];
                //====================================================
                return _commonService.DeleteDocument(docNumber);
            });
        }

        /// <summary>
        /// This action has a required id from the URI and no POST twin.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDocumentList(string id)
        {
            return HandleException(delegate() { return _commonService.GetDocumentList(id); });
        }

        /// <summary>
        /// The parameterless Get... actions from here to GetProfileCode rely on the naming
        /// convention for their GET mapping.
        /// </summary>
        public HttpResponseMessage GetHomeCurrency()
        {
            return HandleException(delegate() { return _commonService.GetHomeCurrency(); });
        }

        public HttpResponseMessage GetOrderReceiptCount(string id)
        {
            return HandleException(delegate() { return _commonService.GetOrderReceiptCount(id); });
        }

        public HttpResponseMessage GetDefaultNotes()
        {
            return HandleException(delegate() { return _commonService.GetDefaultNotes(); });
        }

        public HttpResponseMessage GetTenderTypes()
        {
            return HandleException(delegate() { return _commonService.GetTenderTypes(); });
        }

        public HttpResponseMessage GetAirInformation()
        {
            return HandleException(delegate() { return _commonService.GetAirInformation(); });
        }

        public HttpResponseMessage GetOptionalFieldNames()
        {
            return HandleException(delegate() { return _commonService.GetOptionalFieldNames(); });
        }

        public HttpResponseMessage GetProfileCode()
        {
            return HandleException(delegate() { return _commonService.GetProfileCode(); });
        }

        /// <summary>
        /// id defaults to null here, not to an empty string as in GetBarcodes, so a request without
        /// id reaches the service with null.
        /// </summary>
        public HttpResponseMessage GetPaymentMethodList(string id = null)
        {
            return HandleException(delegate() { return _commonService.GetPaymentMethodList(id); });
        }

        /// <summary>
        /// The account status id comes from the URI. This action has no POST form.
        /// </summary>
        public HttpResponseMessage GetAccountStatus(string id)
        {
            return HandleException(delegate() { return _commonService.GetAccountStatus(id); });
        }

        /// <summary>
        /// This is the GET form of a pair, with id taken from the URI as sent.
        /// </summary>
        public HttpResponseMessage GetUserCategory(string id)
        {
            return HandleException(delegate() { return _commonService.GetUserCategory(id); });
        }

        /// <summary>
        /// The POST form reads the same value from element 0. Convert.ToString turns a null element
        /// into an empty string, so an absent value reaches the service as "" here but as null
        /// through the GET form.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetUserCategory(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetUserCategory(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This action takes no parameters and maps to GET by its prefix.
        /// </summary>
        public HttpResponseMessage GetTermsForNonExistingCustomer()
        {
            return HandleException(delegate() { return _commonService.GetTermsForNonExistingCustomer(); });
        }

        /// <summary>
        /// This GET form takes a bool from the URI. The POST overload below reads the flag from
        /// element 0 with Convert.ToBoolean, which also accepts the string "false" or a number.
        /// </summary>
        public HttpResponseMessage GetDistinctTerms(bool id)
        {
            return HandleException(delegate() { return _commonService.GetDistinctTerms(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetDistinctTerms(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetDistinctTerms(Convert.ToBoolean(paramList[0])); });
        }

        /// <summary>
        /// The customer settings pair follows the same GET and POST split as GetUserCategory.
        /// </summary>
        public HttpResponseMessage GetCustomerSettings(string id)
        {
            return HandleException(delegate() { return _commonService.GetCustomerSettings(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerSettings(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetCustomerSettings(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This action is POST only. The vendor code comes from element 0 through Convert.ToString,
        /// so a null element becomes an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorSettings(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string vendor = Convert.ToString(paramList[0]);
                //====================================================
                return _commonService.GetVendorSettings(vendor);
            });
        }

        /// <summary>
        /// The id comes from the URI and goes unchanged to the service's COD term lookup.
        /// </summary>
        public HttpResponseMessage GetCODTerm(string id)
        {
            return HandleException(delegate() { return _commonService.GetCODTerm(id); });
        }
        
        public HttpResponseMessage GetTerms()
        {
            return HandleException(delegate() { return _commonService.GetTerms(); });
        }
       
        /// <summary>
        /// This action takes a single URI value. GetSingleSalesName further down calls a different
        /// service method.
        /// </summary>
        public HttpResponseMessage GetSalesName(string id)
        {
            return HandleException(delegate() { return _commonService.GetSalesName(id); });
        }

        /// <summary>
        /// The date is a URI value that Web API parses into a DateTime. This form calls
        /// GetExchangeRate on the service.
        /// </summary>
        public HttpResponseMessage GetExchangeRate(string id, DateTime id1)
        {
            return HandleException(delegate() { return _commonService.GetExchangeRate(id, id1); });
        }

        /// <summary>
        /// The POST form does not call the same service method as the GET form: it calls
        /// GetExchangeRateMobile. A change to one service method therefore affects only one of the
        /// two verbs. Element 1 goes through Convert.ToDateTime, which parses a string with the
        /// current culture and turns a null element into DateTime.MinValue.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetExchangeRate(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string currencyCode = Convert.ToString(paramList[0]);
                DateTime transDate = Convert.ToDateTime(paramList[1]);
                //====================================================
                return _commonService.GetExchangeRateMobile(currencyCode, transDate);
            });
        }

        /// <summary>
        /// The tax name pair takes the same value through the URI or through element 0.
        /// </summary>
        public HttpResponseMessage GetTaxName(string id)
        {
            return HandleException(delegate() { return _commonService.GetTaxName(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetTaxName(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetTaxName(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This action is GET only and uses a separate vendor-side service method.
        /// </summary>
        public HttpResponseMessage GetVendorTaxName(string id)
        {
            return HandleException(delegate() { return _commonService.GetVendorTaxName(id); });
        }

        /// <summary>
        /// The WT variant has the same GET and POST pair shape as GetTaxName.
        /// </summary>
        public HttpResponseMessage GetTaxNameWT(string id)
        {
            return HandleException(delegate() { return _commonService.GetTaxNameWT(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetTaxNameWT(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetTaxNameWT(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This action has no POST twin; both the id and the date come from the URI.
        /// </summary>
        public HttpResponseMessage GetOverDueAmount(string id, DateTime id1)
        {
            return HandleException(delegate() { return _commonService.GetOverDueAmount(id, id1); });
        }

        /// <summary>
        /// The account info pair splits into GET and POST the same way as the pairs above.
        /// </summary>
        public HttpResponseMessage GetCustomerAccountInfo(string id)
        {
            return HandleException(delegate() { return _commonService.GetCustomerAccountInfo(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerAccountInfo(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetCustomerAccountInfo(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// The owner account pair mirrors the customer account pair above, calling the owner-side
        /// service method.
        /// </summary>
        public HttpResponseMessage GetOwnerAccountInfo(string id)
        {
            return HandleException(delegate() { return _commonService.GetOwnerAccountInfo(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetOwnerAccountInfo(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetOwnerAccountInfo(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// Customer details can be requested either with id in the URI or with id as element 0 of a
        /// POST list.
        /// </summary>
        public HttpResponseMessage GetCustomerDetails(string id)
        {
            return HandleException(delegate() { return _commonService.GetCustomerDetails(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerDetails(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetCustomerDetails(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This pair calls a service method separate from GetCustomerDetails, with the same two
        /// ways of passing the id.
        /// </summary>
        public HttpResponseMessage GetCustomerDetailsForMobileApps(string id)
        {
            return HandleException(delegate() { return _commonService.GetCustomerDetailsForMobileApps(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerDetailsForMobileApps(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetCustomerDetailsForMobileApps(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// The location name pair follows the usual GET and POST split.
        /// </summary>
        public HttpResponseMessage GetLocationName(string id)
        {
            return HandleException(delegate() { return _commonService.GetLocationName(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetLocationName(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetLocationName(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This action is GET only; the plural name refers to a different service method from
        /// GetLocationName.
        /// </summary>
        public HttpResponseMessage GetLocationNames(string id)
        {
            return HandleException(delegate() { return _commonService.GetLocationNames(id); });
        }

        /// <summary>
        /// This is the single-item standard cost lookup, with the id taken from the URI.
        /// </summary>
        public HttpResponseMessage GetStandardCost(string id)
        {
            return HandleException(delegate() { return _commonService.GetStandardCost(id); });
        }

        /// <summary>
        /// Element 0 is forwarded as one string even though the name is plural. How that string is
        /// split or read is left to the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetStandardCostForPartNumbers(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetStandardCostForPartNumbers(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// Element 0 holds the inventory entity as JSON. ToString() yields JSON text whether the
        /// element arrived as a string or as a parsed JSON object, and DeserializeObject rebuilds
        /// the entity from that text. This runs before HandleException, so malformed JSON, or
        /// ToString on a null element, throws out of the action directly.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryData(ArrayList paramList)
        {
            InventoryDataEntity inventoryData = new InventoryDataEntity();
            inventoryData = JsonConvert.DeserializeObject<InventoryDataEntity>(paramList[0].ToString());
            return HandleException(delegate() { return _commonService.GetInventoryData(inventoryData); });
        }

        /// <summary>
        /// This action uses the same unpacking and the same service call as GetInventoryData; only
        /// the action name differs.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryDataMobile(ArrayList paramList)
        {
            InventoryDataEntity inventoryData = new InventoryDataEntity();
            inventoryData = JsonConvert.DeserializeObject<InventoryDataEntity>(paramList[0].ToString());

            return HandleException(delegate() { return _commonService.GetInventoryData(inventoryData); });
        }

        /// <summary>
        /// This action uses the same JSON unpacking from element 0 but calls GetRelatedItemData on
        /// the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRelatedItemData(ArrayList paramList)
        {
            InventoryDataEntity inventoryData = new InventoryDataEntity();
            inventoryData = JsonConvert.DeserializeObject<InventoryDataEntity>(paramList[0].ToString());

            return HandleException(delegate() { return _commonService.GetRelatedItemData(inventoryData); });
        }

        /// <summary>
        /// This action calls the service's singular GetInventoryDataForPartNumber, the same method
        /// used by the POST action GetInventoryDataForPartNumber further down. It uses ToString()
        /// and so throws on a null element. That action uses Convert.ToString, which does not throw
        /// at that step.
        /// </summary>
        [HttpPost]        
        public HttpResponseMessage GetInventoryDataForPartNumbers(ArrayList paramList)
        {
            InventoryDataEntity inventoryData = new InventoryDataEntity();
            inventoryData = JsonConvert.DeserializeObject<InventoryDataEntity>(paramList[0].ToString());
            return HandleException(delegate() { return _commonService.GetInventoryDataForPartNumber(inventoryData); });
        }

        /// <summary>
        /// The decimal quantity pair takes the value from the URI or from element 0.
        /// </summary>
        public HttpResponseMessage GetDecimalQuantity(string id)
        {
            return HandleException(delegate() { return _commonService.GetDecimalQuantity(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetDecimalQuantity(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetDecimalQuantity(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// This form takes two URI values. The POST form reads them as elements 0 and 1 in the same
        /// order.
        /// </summary>
        public HttpResponseMessage GetDiscount(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.GetDiscount(id, id1); });
        }

        [HttpPost]
        public HttpResponseMessage GetDiscount(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetDiscount(Convert.ToString(paramList[0]), Convert.ToString(paramList[1])); });
        }

        /// <summary>
        /// The part-number variant has the same two-value layout and calls a separate service
        /// method.
        /// </summary>
        public HttpResponseMessage GetDiscountForPartNumbers(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.GetDiscountForPartNumbers(id, id1); });
        }

        [HttpPost]
        public HttpResponseMessage GetDiscountForPartNumbers(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetDiscountForPartNumbers(Convert.ToString(paramList[0]), Convert.ToString(paramList[1])); });
        }

        /// <summary>
        /// This action is GET only and takes a single URI value.
        /// </summary>
        public HttpResponseMessage GetTaxInvName(string id)
        {
            return HandleException(delegate() { return _commonService.GetTaxInvName(id); });
        }

        /// <summary>
        /// The GET form and the POST form below both reach the service method
        /// GetTaxInvNameForPartNnumbers.
        /// </summary>
        public HttpResponseMessage GetTaxInvNameForPartNumbers(string id)
        {
            return HandleException(delegate() { return _commonService.GetTaxInvNameForPartNnumbers(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetTaxInvNameForPartNumbers(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetTaxInvNameForPartNnumbers(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// GetPartItemNumber and GetPartItemNumberAlternate each pass one URI value to their own
        /// service method.
        /// </summary>
        public HttpResponseMessage GetPartItemNumber(string id)
        {
            return HandleException(delegate() { return _commonService.GetPartItemNumber(id); });
        }

        public HttpResponseMessage GetPartItemNumberAlternate(string id)
        {
            return HandleException(delegate() { return _commonService.GetPartItemNumberAlternate(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetValueBasedData()
        {
            return HandleException(delegate() { return _commonService.GetValueBasedData(); });
        }

        /// <summary>
        /// Both values come from the URI, in the order id then id1.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWarehouseDetails(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.GetWarehouseDetails(id, id1); });
        }

        public HttpResponseMessage GetARUsers()
        {
            return HandleException(delegate() { return _commonService.GetARUsers(); });
        }

        /// <summary>
        /// GetHiddenColumns takes one URI value. The Purchases variant below takes two, and
        /// GetHiddenColumnsPOS further down takes a part number and a unit.
        /// </summary>
        public HttpResponseMessage GetHiddenColumns(string id)
        {
            return HandleException(delegate() { return _commonService.GetHiddenColumns(id); });
        }

        public HttpResponseMessage GetHiddenColumnsPurchases(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.GetHiddenColumnsPurchases(id, id1); });
        }

        /// <summary>
        /// The price list id comes from the URI. GetPriceListDatewise further down uses a separate
        /// service method.
        /// </summary>
        public HttpResponseMessage GetPriceList(string id)
        {
            return HandleException(delegate() { return _commonService.GetPriceList(id); });
        }

        /// <summary>
        /// DELETE with an int id from the URI, which is forwarded to the service as it is.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DeleteCustomerContacts(int id)
        {
            return HandleException(delegate() { return _commonService.DeleteCustomerContacts(id); });
        }

        /// <summary>
        /// The explicit HttpDelete overrides the Get prefix, so this action only matches DELETE
        /// requests.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage GetMaxCustomerTranID()
        {
            return HandleException(delegate() { return _commonService.GetMaxCustomerTranID(); });
        }

        /// <summary>
        /// The two parcel id lookups below take no parameters and are marked HttpGet.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAllInvoiceDocParcelsID()
        {
            return HandleException(delegate() { return _commonService.GetAllInvoiceDocParcelsID(); });
        }

        [HttpGet]
        public HttpResponseMessage GetAllOrderDocParcelsID()
        {
            return HandleException(delegate() { return _commonService.GetAllOrderDocParcelsID(); });
        }

        /// <summary>
        /// This action reads four elements: [customerId, transDate, priceLevelId, partNumber].
        /// Every element goes through Convert, so a string such as "2" or a date string is
        /// accepted. A null priceLevelId becomes 0 and a null date becomes DateTime.MinValue.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetTradeDiscountsMobile(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string customerId = Convert.ToString(paramList[0]);
                DateTime transDate = Convert.ToDateTime(paramList[1]);
                int priceLevelId = Convert.ToInt32(paramList[2]);
                string partNumber = Convert.ToString(paramList[3]);
                //==================================================== 
                return _commonService.GetTradeDiscountsMobile(customerId, transDate, priceLevelId, partNumber);
            });
        }

        /// <summary>
        /// This form takes only two elements and uses direct casts. It therefore accepts only an
        /// actual string and an actual boxed DateTime, where GetTradeDiscountsMobile also accepts
        /// strings.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetTradeDiscounts(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string customerId = (string)paramList[0];
                DateTime transDate = (DateTime)paramList[1];
                //==================================================== 
                return _commonService.GetTradeDiscounts(customerId, transDate);
            });
        }

        /// <summary>
        /// For the matrix lookup, element 0 is the matrix name and element 1 the date, both read
        /// through Convert.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetTradeDiscountMatrixData(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                                * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string discountMatrixName = Convert.ToString(paramList[0]);
                DateTime transDate = Convert.ToDateTime(paramList[1]);
                //====================================================
                return _commonService.GetTradeDiscountMatrixData(discountMatrixName, transDate);
            });
        }

        /// <summary>
        /// This action has the same shape as GetTradeDiscountMatrixData, but element 0 is a matrix
        /// type rather than a name.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetTradeDiscountMatrixDataByMatrixType(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                                * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string discountMatrixType = Convert.ToString(paramList[0]);
                DateTime transDate = Convert.ToDateTime(paramList[1]);
                //====================================================
                return _commonService.GetTradeDiscountMatrixDataByMatrixType(discountMatrixType, transDate);
            });
        }

        /// <summary>
        /// The single sales name pair follows the usual GET and POST split.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSingleSalesName(string id)
        {
            return HandleException(delegate() { return _commonService.GetSingleSalesName(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetSingleSalesName(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetSingleSalesName(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// The search entity arrives in the body and is forwarded unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetCustomerAdvanceSearchData(GetCustomerAdvSearchPickerSetEntity getCustomerAdvSearchPickerSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetCustomerAdvanceSearchData(getCustomerAdvSearchPickerSetEntity); });
        }

        /// <summary>
        /// The WebStore variant is AllowAnonymous, so it passes authorization filters without a
        /// signed-in user. The plain version above carries no such exemption.
        /// </summary>
        [HttpPost, AllowAnonymous]
        public HttpResponseMessage GetCustomerAdvanceSearchDataWebStore(GetCustomerAdvSearchPickerSetEntity getCustomerAdvSearchPickerSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetCustomerAdvanceSearchDataWebStore(getCustomerAdvSearchPickerSetEntity); });
        }

        /// <summary>
        /// The employee search reuses the customer search entity type as its input.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetEmployeeAdvanceSearchData(GetCustomerAdvSearchPickerSetEntity getCustomerAdvSearchPickerSetEntity)
        {
            return HandleException(delegate() { return _commonService.GetEmployeeAdvanceSearchData(getCustomerAdvSearchPickerSetEntity); });
        }

        [HttpGet]
        public HttpResponseMessage GetPriceListDatewise(string id)
        {
            return HandleException(delegate() { return _commonService.GetPriceListDatewise(id); });
        }

        /// <summary>
        /// Element 1 is optional: with a one-element list, type stays an empty string. The service
        /// takes its arguments as (type, documentNumber), the reverse of their order in the list.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLocations(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string documentNumber = Convert.ToString(paramList[0]);
                string type = string.Empty;
                if (paramList.Count > 1)
                {
                    type = Convert.ToString(paramList[1]);
                }
                //====================================================
                return _commonService.GetLocations(type, documentNumber);
            });
        }

        /// <summary>
        /// This action uses the same unpacking and the same service call as GetLocations.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLocationsMobile(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string documentNumber = Convert.ToString(paramList[0]);
                string type = string.Empty;
                if (paramList.Count > 1)
                {
                    type = Convert.ToString(paramList[1]);
                }
                //====================================================
                return _commonService.GetLocations(type, documentNumber);
            });
        }

        /// <summary>
        /// Element 0 is read as a string and then converted with Convert.ToInt32, so "15" and 15
        /// both give 15. A null element becomes "", which makes Convert.ToInt32 throw
        /// FormatException. isActive uses Convert.ToBoolean, so a null element gives false.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetContacts(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string Id = Convert.ToString(paramList[0]);
                bool isActive = Convert.ToBoolean(paramList[1]);
                //====================================================
                return _commonService.GetContacts(Convert.ToInt32(Id), isActive);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvSerialNumbers(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                           * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string type = Convert.ToString(paramList[0]);
                int pagenumber = Convert.ToInt32(paramList[0]);
                int pagesize = Convert.ToInt32(paramList[1]);
                string searchtext = Convert.ToString(paramList[2]);
                //====================================================
                return _commonService.GetInvSerialNumbers(Convert.ToByte(type), pagenumber, pagesize, searchtext);
            });
        }
        
        /// <summary>
        /// The vendor code comes from element 0 through Convert.ToString.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorCurrency(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string vendor = Convert.ToString(paramList[0]);
                //====================================================
                return _commonService.GetVendorCurrency(vendor);
            });
        }

        /// <summary>
        /// The vendor code is read the same way as in GetVendorCurrency, but sent to the rate
        /// lookup.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVendorCurrencyRate(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string vendor = Convert.ToString(paramList[0]);
                //====================================================
                return _commonService.GetVendorCurrencyRate(vendor);
            });
        }

        /// <summary>
        /// This action calls the static CommonFunctions.GetNextDocNumber instead of the service. id
        /// is the increment and id1 the module type, both from the URI, and the helper entity comes
        /// from the body. The last argument is fixed to false in this form.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetNextDocNumbersPurchase(long id, int id1, DocNumberHelperEntity docNumberHelper)
        {
            long addIncrement = 0;
            addIncrement = id;
            int moduleType = id1;
            return HandleException(delegate()
            {
                return CommonFunctions.GetNextDocNumber(null, addIncrement, moduleType, docNumberHelper, false, 0, false);
            });
        }

        /// <summary>
        /// The list form reads [helper JSON, increment, moduleType, optional flag]. The increment
        /// is unboxed straight to long, which only works if element 1 is a boxed Int64; a boxed int
        /// of the same value throws InvalidCastException, because unboxing needs the exact type.
        /// With only three elements, isFromMobile stays false. All of this runs before
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetNextDocNumbersPurchase(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            DocNumberHelperEntity docNumberHelper = JsonConvert.DeserializeObject<DocNumberHelperEntity>(paramList[0].ToString());
            long addIncrement = (long)paramList[1];
            int moduleType = Convert.ToInt32(paramList[2]);
            bool isFromMobile = false;
            if (paramList.Count > 3)
            {
                isFromMobile = Convert.ToBoolean(paramList[3]);
            }
            //====================================================
            return HandleException(delegate()
            {
                return CommonFunctions.GetNextDocNumber(null, addIncrement, moduleType, docNumberHelper, false, 0, isFromMobile);
            });
        }

        /// <summary>
        /// Save is not a verb prefix, so this action maps to POST and the location entity comes
        /// from the body.
        /// </summary>
        public HttpResponseMessage SaveUserLocation(UsersLocationEntity location)
        {
            return HandleException(delegate() { return _commonService.SaveUserLocation(location); });
        }

        /// <summary>
        /// This action uses the same binding as SaveUserLocation but calls a different service
        /// method.
        /// </summary>
        public HttpResponseMessage SaveUserLiveLocation(UsersLocationEntity location)
        {
            return HandleException(delegate() { return _commonService.SaveUserLiveLocation(location); });
        }
        
        [HttpGet]
        public HttpResponseMessage GetmSysAndSystemVariables()
        {
            return HandleException(delegate() { return _commonService.GetmSysAndSystemVariables(); });
        }
        
        /// <summary>
        /// This action reads [docNumber, module, revisionNumber] before HandleException runs. A
        /// non-string docNumber throws out of the action, while Convert.ToInt32 accepts 3 or "3"
        /// and turns null into 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocREV(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string docNumber = (string)param[0];
            int module = Convert.ToInt32(param[1]);
            int revisionNumber = Convert.ToInt32(param[2]);
            //====================================================
            return HandleException(delegate() { return _commonService.GetInvoiceDocREV(docNumber, module, revisionNumber); });
        }

        /// <summary>
        /// This action uses the same three-element layout as GetInvoiceDocREV and sends it to the
        /// DT service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocREVDT(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string docNumber = (string)param[0];
            int module = Convert.ToInt32(param[1]);
            int revisionNumber = Convert.ToInt32(param[2]);
            //====================================================
            return HandleException(delegate() { return _commonService.GetInvoiceDocREVDT(docNumber, module, revisionNumber); });
        }

        /// <summary>
        /// This action uses Convert.ToString on element 0, so a null element reaches
        /// DeserializeObject as an empty string instead of throwing at the ToString step.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryDataContract(ArrayList paramList)
        {
            InventoryDataEntity inventoryData = new InventoryDataEntity();
            inventoryData = JsonConvert.DeserializeObject<InventoryDataEntity>(Convert.ToString(paramList[0]));
            
            return HandleException(delegate() { return _commonService.GetInventoryDataContract(inventoryData); });
        }

        /// <summary>
        /// This action takes two elements, the document number and the revision; the module
        /// argument used by GetInvoiceDocREV is absent here.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocREVForUserEnter(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string docNumber = (string)param[0];
            int revisionNumber = Convert.ToInt32(param[1]);
            //====================================================
            return HandleException(delegate() { return _commonService.GetInvoiceDocREVForUserEnter(docNumber, revisionNumber); });
        }

        /// <summary>
        /// Both values are unboxed: element 0 must be a bool and element 1 a boxed long. A journal
        /// id boxed as int throws InvalidCastException before HandleException is called.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetJournalEntryReportData(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            bool isCurrentYear = (bool)param[0];
            long journalID = (long)param[1];
            //====================================================
            return HandleException(delegate() { return _commonService.GetJournalEntryReportData(isCurrentYear, journalID); });
        }

        /// <summary>
        /// This is a DELETE action where id is required and id2 is optional with an empty default,
        /// both taken from the URI.
        /// </summary>
        [HttpDelete]
        public HttpResponseMessage DocumentSearchAndDelete(string id, string id2 = "")
        {
            return HandleException(delegate() { return _commonService.DocumentSearchAndDelete(id, id2); });
        }

        /// <summary>
        /// The four location criteria strings all bind from the URI and are passed on in the same
        /// order.
        /// </summary>
        public HttpResponseMessage GetLocationCriteria(string id, string id1, string id2, string id3)
        {
            return HandleException(delegate() { return _commonService.GetLocationCriteria(id, id1, id2, id3); });
        }

        /// <summary>
        /// The parameter named id is a complex entity, so Web API binds it from the body and not
        /// from the URI, whatever its name.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveInvBinLocation(InvLocationBinEntity id)
        {
            return HandleException(delegate() { return _commonService.SaveInvBinLocation(id); });
        }

        /// <summary>
        /// This action reads [bin entity JSON, searchText]. Element 0 goes through Convert.ToString
        /// and DeserializeObject, and element 1 must be a string or null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage BinLocationSearch(ArrayList param)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            InvLocationBinEntity invLocationBin = JsonConvert.DeserializeObject<InvLocationBinEntity>(Convert.ToString(param[0]));
            string searchText = (string)param[1];
            //====================================================
            return HandleException(delegate() { return _commonService.BinLocationSearch(invLocationBin, searchText); });
        }

        /// <summary>
        /// This action takes the location from the URI and returns the service's bin quantity
        /// total.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTotalBinQtyByLocation(string id)
        {
            return HandleException(delegate() { return _commonService.GetTotalBinQtyByLocation(id); });
        }

        /// <summary>
        /// Can is not a verb prefix, so Web API maps this action to POST. The long id still binds
        /// from the URI.
        /// </summary>
        public HttpResponseMessage CanDeleteInvBinLocation(long id)
        {
            return HandleException(delegate() { return _commonService.CanDeleteInvBinLocation(id); });
        }

        /// <summary>
        /// The two DeleteInvBinLocation overloads both map to DELETE through the prefix. Web API
        /// picks between them by whether an id1 value is present in the request.
        /// </summary>
        public HttpResponseMessage DeleteInvBinLocation(string id)
        {
            return HandleException(delegate() { return _commonService.DeleteInvBinLocation(id); });
        }

        public HttpResponseMessage DeleteInvBinLocation(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.DeleteInvBinLocation(id, id1); });
        }

        /// <summary>
        /// This action reads [bin extension entity JSON, searchText] and unpacks it before
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage BinExt_SearchTrans(ArrayList param)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            InvExtBinEntity invBinExt = JsonConvert.DeserializeObject<InvExtBinEntity>(Convert.ToString(param[0]));
            string searchText = (string)param[1];
            //====================================================
            return HandleException(delegate() { return _commonService.BinExt_SearchTrans(invBinExt, searchText); });
        }

        /// <summary>
        /// The list parameter is a complex type, so it is bound from the request body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveInvBinExtItems(List<InvExtBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveInvBinExtItems(id); });
        }

        /// <summary>
        /// Both strings come from the URI, and the action maps to POST by convention.
        /// </summary>
        public HttpResponseMessage SaveInvBinExtByItemByLocation(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.SaveInvBinExtByItemByLocation(id, id1); });
        }

        /// <summary>
        /// This action maps to DELETE by its prefix and takes a list of entities from the body.
        /// </summary>
        public HttpResponseMessage DeleteInvBinExtItem(List<InvExtBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.DeleteInvBinExtItem(id); });
        }

        /// <summary>
        /// Update is not a verb prefix, so this action maps to POST. Both names come from the URI,
        /// in the order id then id1.
        /// </summary>
        public HttpResponseMessage UpdateLocationNameToInvBinTable(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.UpdateLocationNameToInvBinTable(id, id1); });
        }

        /// <summary>
        /// This action reads [locationName, partNumber, searchText, binIds, zeroOnHand]. The first
        /// four must be strings or null and the fifth must be a bool. binIds is a single string
        /// passed whole, and this action always passes an empty string as the service's last
        /// argument.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLocationBins(ArrayList param)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string locationName = (string)param[0];
            string partNumber = (string)param[1];
            string searchText = (string)param[2];
            string binIds = (string)param[3];
            bool zeroOnHand = (bool)param[4];
            //====================================================
            return HandleException(delegate() { return _commonService.GetLocationBins(locationName, partNumber, searchText, binIds, zeroOnHand, ""); });
        }

        [HttpGet]
        public HttpResponseMessage SaveInvIssReqDocDTBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveInvIssReqDocDTBin(id); });
        }

        /// <summary>
        /// The bin-line save actions from here take a list or a single InvDocDTBinEntity from the
        /// body. Each one calls the service method of the same name.
        /// </summary>
        public HttpResponseMessage SaveInvoiceDocBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveInvoiceDocBin(id); });
        }

        public HttpResponseMessage SaveSalesREDTBin(InvDocDTBinEntity id)
        {
            return HandleException(delegate() { return _commonService.SaveSalesREDTBin(id); });
        }

        public HttpResponseMessage SavePurchaseREDTBin(InvDocDTBinEntity id)
        {
            return HandleException(delegate() { return _commonService.SavePurchaseREDTBin(id); });
        }

        /// <summary>
        /// This action takes a string and an int from the URI. GetSalesREBin and GetPurchaseREBin
        /// below share this shape.
        /// </summary>
        public HttpResponseMessage GetInvoiceDocBin(string id, int id1)
        {
            return HandleException(delegate() { return _commonService.GetInvoiceDocBin(id, id1); });
        }

        public HttpResponseMessage GetSalesREBin(string id, int id1)
        {
            return HandleException(delegate() { return _commonService.GetSalesREBin(id, id1); });
        }

        public HttpResponseMessage GetPurchaseREBin(string id, int id1)
        {
            return HandleException(delegate() { return _commonService.GetPurchaseREBin(id, id1); });
        }

        /// <summary>
        /// The list is bound from the body. Its parameter name differs from its neighbours', which
        /// has no effect on body binding.
        /// </summary>
        public HttpResponseMessage SavePickTicketsDTBin(List<InvDocDTBinEntity> invDocDT)
        {
            return HandleException(delegate() { return _commonService.SavePickTicketsDTBin(invDocDT); });
        }

        /// <summary>
        /// The Delete prefix maps this action to DELETE, with id taken from the URI;
        /// DeleteInvRepackDocDTBin below works the same way.
        /// </summary>
        public HttpResponseMessage DeletePickTicketsDTBin(string id)
        {
            return HandleException(delegate() { return _commonService.DeletePickTicketsDTBin(id); });
        }

        public HttpResponseMessage SaveInvRepackDocDTBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveInvRepackDocDTBin(id); });
        }

        public HttpResponseMessage DeleteInvRepackDocDTBin(string id)
        {
            return HandleException(delegate() { return _commonService.DeleteInvRepackDocDTBin(id); });
        }

        public HttpResponseMessage SaveOrderDocPGDTBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveOrderDocPGDTBin(id); });
        }

        /// <summary>
        /// This action reads a single-element list. A null element gives the service an empty id
        /// because of Convert.ToString.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ListOrderDocPGDTBin(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string ordPGDocId = Convert.ToString(param[0]);
            //====================================================
            return HandleException(delegate() { return _commonService.ListOrderDocPGDTBin(ordPGDocId); });
        }

        [HttpGet]
        public HttpResponseMessage SaveInvAsmDocDTBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveInvAsmDocDTBin(id); });
        }

        /// <summary>
        /// This action maps to DELETE through its prefix, with one URI value.
        /// </summary>
        public HttpResponseMessage DeleteInvAsmDocDTBin(string id)
        {
            return HandleException(delegate() { return _commonService.DeleteInvAsmDocDTBin(id); });
        }

        /// <summary>
        /// This action reads [docId, lineNo]. lineNo goes through Convert.ToInt32, so 2 and "2"
        /// both work and null gives 0. The unpacking runs before HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvAsmDocDTBin(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string strDocId = Convert.ToString(param[0]);
            int lineNo = Convert.ToInt32(param[1]);
            //====================================================
            return HandleException(delegate() { return _commonService.GetInvAsmDocDTBin(strDocId, lineNo); });
        }

        /// <summary>
        /// The entity named id is a complex type and is bound from the body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SaveOrderDocDABin(InvDocDTBinEntity id)
        {
            return HandleException(delegate() { return _commonService.SaveOrderDocDABin(id); });
        }

        /// <summary>
        /// The three List... actions from here each read one id from element 0 through
        /// Convert.ToString.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ListOrderDocDADTBin(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string orderDADocID = Convert.ToString(param[0]);
            //====================================================
            return HandleException(delegate() { return _commonService.ListOrderDocDADTBin(orderDADocID); });
        }

        [HttpPost]
        public HttpResponseMessage ListInvIssReqDTBin(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string invIssDocReqID = Convert.ToString(param[0]);
            //====================================================
            return HandleException(delegate() { return _commonService.ListInvIssReqDTBin(invIssDocReqID); });
        }

        [HttpGet]
        public HttpResponseMessage SaveManWIPCompInvBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveManWIPCompInvBin(id); });
        }

        [HttpPost]
        public HttpResponseMessage ListInvoiceDocPDTBin(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string docID = Convert.ToString(param[0]);
            //====================================================
            return HandleException(delegate() { return _commonService.ListInvoiceDocPDTBin(docID); });
        }

        [HttpGet]
        public HttpResponseMessage SaveManCloseJobBin(List<InvDocDTBinEntity> id)
        {
            return HandleException(delegate() { return _commonService.SaveManCloseJobBin(id); });
        }

        [HttpPost]
        public HttpResponseMessage ListManCloseJobBin(ArrayList param)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string ordPGDocID = Convert.ToString(param[0]);
            //====================================================
            return HandleException(delegate() { return _commonService.ListManCloseJobBin(ordPGDocID); });
        }

        /// <summary>
        /// This action has no attribute and no verb prefix, so it maps to POST, with the ArrayList
        /// taken from the body.
        /// </summary>
        public HttpResponseMessage ListManWIPBin(ArrayList param)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string jobDocID = Convert.ToString(param[0]);
            //====================================================
            return HandleException(delegate() { return _commonService.ListManWIPBin(jobDocID); });
        }

        /// <summary>
        /// This action reads [locName, search, includeInactive, isItem]. The flags go through
        /// Convert.ToBoolean, so true, "true" and 1 all give true and a null element gives false.
        /// </summary>
        public HttpResponseMessage RptListItemBin(ArrayList param)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string locName = Convert.ToString(param[0]);
            string search = Convert.ToString(param[1]);
            bool isIncludeInActive = Convert.ToBoolean(param[2]);
            bool isItem = Convert.ToBoolean(param[3]);
            //====================================================
            return HandleException(delegate() { return _commonService.RptListItemBin(locName, search, isIncludeInActive, isItem); });
        }

        /// <summary>
        /// This action maps to DELETE by its prefix, with two URI values passed on in order.
        /// </summary>
        public HttpResponseMessage DeleteSubCategory(string id, string id1)
        {
            return HandleException(delegate() { return _commonService.DeleteSubCategory(id, id1); });
        }

        public HttpResponseMessage GetNegativeInv()
        {
            return HandleException(delegate() { return _commonService.GetNegativeInv(); });
        }

        /// <summary>
        /// Element 0 holds the contract bill entity as JSON and is deserialized before
        /// HandleException runs. A null element throws at ToString.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ContractBillInvoiceSearch(ArrayList paramList)
        {
            ContractBillInvoiceEntity contractBillInvoiceEntity = new ContractBillInvoiceEntity();
            contractBillInvoiceEntity = JsonConvert.DeserializeObject<ContractBillInvoiceEntity>(paramList[0].ToString());

            return HandleException(delegate() { return _commonService.ContractBillInvoiceSearch(contractBillInvoiceEntity); });
        }

        public HttpResponseMessage GetProcessCount(string id)
        {
            return HandleException(delegate() { return _commonService.GetProcessCount(id); });
        }

        public HttpResponseMessage GetContractBillTypesData(string id)
        {
            return HandleException(delegate() { return _commonService.GetContractBillTypesData(id); });
        }

        /// <summary>
        /// The action is marked HttpPost, but both parameters are simple types, so they bind from
        /// the URI and not from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvOnHandFreeHandQuote(string partNumber, string location)
        {
            return HandleException(delegate() { return _commonService.GetInvOnHandFreeHandQuote(partNumber, location); });
        }

        /// <summary>
        /// The stock count entity comes from the body. SaveStockCountDifference below follows the
        /// same pattern.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveScannedData(StockCountEntity stockCountEntity)
        {
            return HandleException(delegate() { return _commonService.SaveScannedData(stockCountEntity); });
        }

        [HttpPost]
        public HttpResponseMessage SaveStockCountDifference(StockCountDifferenceEntity stockCountDifferenceEntity)
        {
            return HandleException(delegate() { return _commonService.SaveStockCountDifference(stockCountDifferenceEntity); });
        }

        /// <summary>
        /// Both forms of this action call the service's GetItemsByBinForLocations, whose name has
        /// an extra s.
        /// </summary>
        public HttpResponseMessage GetItemsByBinForLocation(string id)
        {
            return HandleException(delegate() { return _commonService.GetItemsByBinForLocations(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetItemsByBinForLocation(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetItemsByBinForLocations(Convert.ToString(paramList[0])); });
        }

        public HttpResponseMessage GetAllBagSize()
        {
            return HandleException(delegate() { return _commonService.GetAllBagSize(); });
        }

        /// <summary>
        /// The three reason lookups from here each take AuthorizationFilterCriteria from the body
        /// and differ only in the service method they call.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAuthorizeReasonsByCriteria(AuthorizationFilterCriteria authorizationCriteria)
        {
            return HandleException(delegate() { return _commonService.GetAuthorizeReasonsByCriteria(authorizationCriteria); });
        }

        [HttpPost]
        public HttpResponseMessage GetCreditNoteReasons(AuthorizationFilterCriteria authorizationCriteria)
        {
            return HandleException(delegate() { return _commonService.GetCreditNoteReasons(authorizationCriteria); });
        }

        [HttpPost]
        public HttpResponseMessage GetRequisitionReasons(AuthorizationFilterCriteria authorizationCriteria)
        {
            return HandleException(delegate() { return _commonService.GetRequisitionReasons(authorizationCriteria); });
        }

        /// <summary>
        /// The tracking preference pair follows the usual GET and POST split on the user id.
        /// </summary>
        public HttpResponseMessage GetUserLocationTrackingPreference(string id)
        {
            return HandleException(delegate() { return _commonService.GetUserLocationTrackingPreference(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetUserLocationTrackingPreference(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetUserLocationTrackingPreference(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// A list of preferences comes from the body, and Save maps the action to POST.
        /// </summary>
        public HttpResponseMessage SaveUserLocationTrackingPreference(List<UserLocationTrackingPreferenceEntity> userLocationTrackingPreferences)
        {
            return HandleException(delegate() { return _commonService.SaveUserLocationTrackingPreference(userLocationTrackingPreferences); });
        }

        /// <summary>
        /// This action reads [userName, day], both as strings through Convert.ToString.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetUserLocationTrackingPreferenceByDay(ArrayList paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string userName = Convert.ToString(paramList[0]);
                string day = Convert.ToString(paramList[1]);
                //====================================================
                return _commonService.GetUserLocationTrackingPreferenceByDay(userName, day);
            });
        }

        public HttpResponseMessage GetDefaultTerm()
        {
            return HandleException(delegate() { return _commonService.GetDefaultTerm(); });
        }

        /// <summary>
        /// This action reads [userName, version]. The unpacking and the HandleException call sit in
        /// a try block whose catch only rethrows, so a conversion failure still leaves the action
        /// as an exception. Convert.ToInt32 turns "3" or 3 into 3 and null into 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobileUserDataByUserName(ArrayList paramList)
        {
            try
            {
                /*=====================================================
                                 * ARRAY LIST PARAMETERS DECLARATION *
                     =====================================================*/
                string userName = Convert.ToString(paramList[0]);
                int version = Convert.ToInt32(paramList[1]);
                //==================================================== 

                return HandleException(delegate() { return _commonService.MobileUserDataByUserName(userName, version); });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// This action uses the same two-element layout and the same try and rethrow structure as
        /// MobileUserDataByUserName.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage MobileUserAccessRights(ArrayList paramList)
        {
            try
            {
                /*=====================================================
                             * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string userName = Convert.ToString(paramList[0]);
                int version = Convert.ToInt32(paramList[1]);
                //==================================================== 
                return HandleException(delegate() { return _commonService.MobileUserAccessRights(userName, version); });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public HttpResponseMessage GetAllAuthorizeReasons()
        {
            return HandleException(delegate() { return _commonService.GetAllAuthorizeReasons(); });
        }

        /// <summary>
        /// The documents pair takes the same key either from the URI or from element 0.
        /// </summary>
        public HttpResponseMessage GetDocuments(string id)
        {
            return HandleException(delegate() { return _commonService.GetDocuments(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetDocuments(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetDocuments(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// The approve or reject entity comes from the body and is forwarded unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RemoteAuthorize(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
        {
            return HandleException(delegate() { return _commonService.RemoteAuthorize(authorizeApproveRejectEntity); });
        }

        /// <summary>
        /// The body is a list of strings: [userName, token, optional platform]. With three or more
        /// entries, the three-argument service overload is called. With exactly two entries, the
        /// two-argument overload is called instead. With fewer than two, indexing throws
        /// ArgumentOutOfRangeException inside the delegate.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateMobileUserToken(List<string> paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string userName = paramList[0];
                string token = paramList[1];
                string platform = string.Empty;
                //====================================================
                if (paramList.Count > 2)
                {
                    platform = paramList[2];
                    return _commonService.UpdateMobileUserToken(userName, token, platform);
                }
                else
                {
                    return _commonService.UpdateMobileUserToken(userName, token);
                }
            });
            
        }

        /// <summary>
        /// The token lookup pair follows the usual GET and POST split on the user name.
        /// </summary>
        public HttpResponseMessage GetMobileUserToken(string id)
        {
            return HandleException(delegate() { return _commonService.GetMobileUserToken(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetMobileUserToken(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetMobileUserToken(Convert.ToString(paramList[0])); });
        }

        /// <summary>
        /// The notifications pair takes the user key from the URI or from element 0.
        /// </summary>
        public HttpResponseMessage GetNotificationsList(string id)
        {
            return HandleException(delegate() { return _commonService.GetNotificationsList(id); });
        }

        [HttpPost]
        public HttpResponseMessage GetNotificationsList(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.GetNotificationsList(Convert.ToString(paramList[0])); });
        }

        public HttpResponseMessage GetNextNotificationID()
        {
            return HandleException(delegate() { return _commonService.GetNextNotificationID(); });
        }       
        
        /// <summary>
        /// List is not a verb prefix, so this action maps to POST, with id taken from the URI.
        /// </summary>
        public HttpResponseMessage ListPickTicketsDTBin(string id)
        {
            return HandleException(delegate() { return _commonService.ListPickTicketsDTBin(id); });
        }

        [HttpGet]
        public HttpResponseMessage GetLotNumbers()
        {
            return HandleException(delegate() { return _commonService.GetLotNumbers(); });
        }
        
        /// <summary>
        /// Send is not a verb prefix; the user entity comes from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SendTokenEmail(UserEntity userEntity)
        {
            return HandleException(delegate() { return _commonService.SendTokenEmail(userEntity); });
        }
        
        /// <summary>
        /// The user entity comes from the body and is passed to the service unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SetPassword(UserEntity userEntity)
        {
            return HandleException(delegate() { return _commonService.SetPassword(userEntity); });
        }

        /// <summary>
        /// All six parameters are simple types, so every value, including the four decimals, comes
        /// from the URI query rather than the body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateOpeningBalance(decimal decOpenBal, decimal decOpenBalF, string account, decimal amount, decimal foreignAmount, bool isReverse)
        {
            return HandleException(delegate() { return _commonService.UpdateOpeningBalance(decOpenBal, decOpenBalF, account, amount, foreignAmount, isReverse); });
        }

        [HttpGet]
        public HttpResponseMessage LoadListData()
        {
            return HandleException(delegate() { return _commonService.LoadListData(); });
        }

        /// <summary>
        /// The explicit HttpGet overrides the Delete prefix, so this action runs on GET.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteAssetType(string code)
        {
            return HandleException(delegate() { return _commonService.DeleteAssetType(code); });
        }

        /// <summary>
        /// This action mixes URI-bound simple values (nullable isActive, page number, page size,
        /// search text) with an AssetTypeEntity, which Web API binds from the body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetTypePaginationList(bool? isActive, int pageNumber, int pageSize, string searchText, AssetTypeEntity assetType)
        {
            return HandleException(delegate() { return _commonService.GetAssetTypePaginationList(isActive, pageNumber, pageSize, searchText, assetType); });
        }

        /// <summary>
        /// isActive is nullable, so omitting it passes null rather than false.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAssetTypeDataCount(bool? isActive, string SearchText)
        {
            return HandleException(delegate() { return _commonService.GetAssetTypeDataCount(isActive, SearchText); });
        }

        [HttpGet]
        public HttpResponseMessage GetCompanyInfo()
        {
            return HandleException(delegate() { return _commonService.GetCompanyInfo(); });
        }
                

        [HttpGet]
        public HttpResponseMessage CheckTaxIncluded(string taxCode)
        {
            return HandleException(delegate() { return _commonService.CheckTaxIncluded(taxCode); });
        }

        /// <summary>
        /// The byte type and the search text both come from the URI.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvSerialNumbersDataCount(byte type, string searchText)
        {
            return HandleException(delegate() { return _commonService.GetInvSerialNumbersDataCount(type, searchText); });
        }

        /// <summary>
        /// The explicit HttpGet overrides the Delete prefix; contactId binds from the URI as a
        /// long.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeleteVendorContacts(long contactId)
        {
            return HandleException(delegate() { return _commonService.DeleteVendorContacts(contactId); });
        }

        [HttpGet]
        public HttpResponseMessage GetHiddenColumnsPOS(string partNumber, string unit)
        {
            return HandleException(delegate() { return _commonService.GetHiddenColumnsPOS(partNumber, unit); });
        }

        [HttpGet]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_2()
        {
            return HandleException(delegate() { return _commonService.ucRptBusinessLogicOnLoaded_2(); });
        }

        [HttpGet]
        public HttpResponseMessage GetCurrencyListForReport()
        {
            return HandleException(delegate() { return _commonService.GetCurrencyListForReport(); });
        }

        [HttpGet]
        public HttpResponseMessage LoadDepartment()
        {
            return HandleException(delegate() { return _commonService.LoadDepartment(); });
        }

        /// <summary>
        /// The currency code comes from the URI and is passed on unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage ucRptBusinessLogicCurrency_5(string currencyCode)
        {
            return HandleException(delegate() { return _commonService.ucRptBusinessLogicCurrency_5(currencyCode); });
        }

        [HttpGet]
        public HttpResponseMessage GetPaymentDocuments(string documentNumber)
        {
            return HandleException(delegate() { return _commonService.GetPaymentDocuments(documentNumber); });
        }

        [HttpGet]
        public HttpResponseMessage Accounts_SelectAll()
        {
            return HandleException(delegate() { return _commonService.Accounts_SelectAll(); });
        }

        [HttpGet]
        public HttpResponseMessage Users_SelectAll()
        {
            return HandleException(delegate() { return _commonService.Users_SelectAll(); });
        }
        
        /// <summary>
        /// The segment entity is a complex type, so it is bound from the body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GLSegmentSetup_Search(GLSegmentSetupEntity glSegmentSetup)
        {
            return HandleException(delegate() { return _commonService.GLSegmentSetup_Search(glSegmentSetup); });
        }
        
        /// <summary>
        /// The explicit HttpGet makes this Save action a GET, with the entity bound from the body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage AccountsSec_Save(AccountsSecEntity accountsSecEntity)
        {
            return HandleException(delegate() { return _commonService.AccountsSec_Save(accountsSecEntity); });
        }

        /// <summary>
        /// The GL number arrives and is forwarded as a string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage Accounts_Select(string intGLNumber)
        {
            return HandleException(delegate() { return _commonService.Accounts_Select(intGLNumber); });
        }

        /// <summary>
        /// The Rpt...HyperLink actions below each forward one URI value to the service method of
        /// the same name. The document-number forms take a string and the journal-id forms take a
        /// long.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage RptCashBookHyperLinkCount(string SQstrDocNumber)
        {
            return HandleException(delegate() { return _commonService.RptCashBookHyperLinkCount(SQstrDocNumber); });
        }

        [HttpGet]
        public HttpResponseMessage RptCashBookVendPayHyperLinkCount(string SQstrDocNumber)
        {
            return HandleException(delegate() { return _commonService.RptCashBookVendPayHyperLinkCount(SQstrDocNumber); });
        }

        [HttpGet]
        public HttpResponseMessage RptCustTranHyperLinkCount(string SQstrDocNumber)
        {
            return HandleException(delegate() { return _commonService.RptCustTranHyperLinkCount(SQstrDocNumber); });
        }

        [HttpGet]
        public HttpResponseMessage RptJournalHyperLinkCount(string SQstrDocNumber)
        {
            return HandleException(delegate() { return _commonService.RptJournalHyperLinkCount(SQstrDocNumber); });
        }

        [HttpGet]
        public HttpResponseMessage RptJournalHyperLinkVendPayId(string SQstrDocNumber)
        {
            return HandleException(delegate() { return _commonService.RptJournalHyperLinkVendPayId(SQstrDocNumber); });
        }

        [HttpGet]
        public HttpResponseMessage RptJournalCustPayHyperLinkCount(string SQstrDocNumber)
        {
            return HandleException(delegate() { return _commonService.RptJournalCustPayHyperLinkCount(SQstrDocNumber); });
        }

        [HttpGet]
        public HttpResponseMessage RptJournalEntHyperLinkCount(long SQlngJourID)
        {
            return HandleException(delegate() { return _commonService.RptJournalEntHyperLinkCount(SQlngJourID); });
        }

        [HttpGet]
        public HttpResponseMessage RptJournalEntCustPayHyperLinkCount(long SQlngJourID)
        {
            return HandleException(delegate() { return _commonService.RptJournalEntCustPayHyperLinkCount(SQlngJourID); });
        }

        [HttpGet]
        public HttpResponseMessage GLSegmentFormatSetup_SelectAll()
        {
            return HandleException(delegate() { return _commonService.GLSegmentFormatSetup_SelectAll(); });
        }

        public HttpResponseMessage GetPasswordPolicy()
        {
            return HandleException(delegate() { return _commonService.GetPasswordPolicy(); });
        }

        /// <summary>
        /// This action reads [serial type, part number], both through direct string casts before
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLatestNextLotNumber(ArrayList paramList)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string inventorySerialType = (string)paramList[0];
            string partNumber = (string)paramList[1];
            //====================================================
            return HandleException(delegate() { return _commonService.GetLatestNextLotNumber(inventorySerialType, partNumber); });
        }

        /// <summary>
        /// This action uses the same [entity JSON, searchText] layout as BinExt_SearchTrans.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage BinExtReceiving_Search(ArrayList paramList)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            InvExtBinEntity invBinExt = JsonConvert.DeserializeObject<InvExtBinEntity>(Convert.ToString(paramList[0]));
            string searchText = (string)paramList[1];
            //====================================================
            return HandleException(delegate() { return _commonService.BinExtReceiving_Search(invBinExt, searchText); });
        }

        /// <summary>
        /// Element 0 is cast to XmlDataDocument and passed by ref. Anything the service assigns to
        /// that reference stays in the local variable; the response carries only the delegate's
        /// return value.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GenerateInventoryXML(ArrayList paramList)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            var xmlDataDocument = (XmlDataDocument)paramList[0];
            string partNumber = (string)paramList[1];
            string transType = (string)paramList[2];
            //====================================================

            return HandleException(delegate() { return _commonService.GenerateInventoryXML(ref xmlDataDocument, partNumber, transType); });
        }

        /// <summary>
        /// This action uses the same by-ref document handling, with a work order number in element
        /// 1.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GenerateOX_XML(ArrayList paramList)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            var xmlDataDocument = (XmlDataDocument)paramList[0];
            string woNumber = (string)paramList[1];
            string transType = (string)paramList[2];
            //====================================================

            return HandleException(delegate() { return _commonService.GenerateOX_XML(ref xmlDataDocument, woNumber, transType); });
        }

        /// <summary>
        /// This action reads four elements: the document, a bool, the transfer document id and the
        /// transaction type.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GenerateRX_XML(ArrayList paramList)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            XmlDataDocument xmlDataDocument = (XmlDataDocument)paramList[0];
            bool isFromLocation = (bool)paramList[1];
            string trfDocId = (string)paramList[2];
            string transType = (string)paramList[3];
            //====================================================
            return HandleException(delegate() { return _commonService.GenerateRX_XML(ref xmlDataDocument, isFromLocation, trfDocId, transType); });
        }

        /// <summary>
        /// This action reads a single DateTime element, which is unboxed and so must already be a
        /// DateTime.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GAdjHist(ArrayList paramList)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            DateTime SQGRVDate = (DateTime)paramList[0];
            //====================================================
            return HandleException(delegate() { return _commonService.GAdjHist(SQGRVDate); });
        }

        /// <summary>
        /// The selected year is taken as a string through a direct cast.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicHistoryYear_4(ArrayList paramList)
        {
            /*=====================================================
                        * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string SelectedHistoryYear = (string)paramList[0];
            //====================================================
            return HandleException(delegate() { return _commonService.ucRptBusinessLogicHistoryYear_4(SelectedHistoryYear); });
        }

        /// <summary>
        /// The sales variants use the same three-element layout as GetInvoiceDocREV.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocREVSales(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string docNumber = (string)paramList[0];
            int module = Convert.ToInt32(paramList[1]);
            int revisionNumber = Convert.ToInt32(paramList[2]);
            //====================================================
            return HandleException(delegate() { return _commonService.GetInvoiceDocREVSales(docNumber, module, revisionNumber); });
        }

        [HttpPost]
        public HttpResponseMessage GetInvoiceDocREVDTSales(ArrayList paramList)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string docNumber = (string)paramList[0];
            int module = Convert.ToInt32(paramList[1]);
            int revisionNumber = Convert.ToInt32(paramList[2]);
            //====================================================
            return HandleException(delegate() { return _commonService.GetInvoiceDocREVDTSales(docNumber, module, revisionNumber); });
        }

        /// <summary>
        /// The GL number comes from element 0 through a direct string cast.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetJournalEntryReportData2(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string GLNumber = (string)paramList[0];
            //====================================================
            return HandleException(delegate() { return _commonService.GetJournalEntryReportData2(GLNumber); });
        }

        /// <summary>
        /// The list parameter is not read; the service call takes no arguments. The two actions
        /// that follow do the same.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ucRptLoadQuerySegmentData(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.ucRptLoadQuerySegmentData(); });
        }

        [HttpPost]
        public HttpResponseMessage ucRptFetchNamingConvention(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.ucRptFetchNamingConvention(); });
        }

        [HttpPost]
        public HttpResponseMessage ucRptBusinessLogicOnLoaded_1(ArrayList paramList)
        {
            return HandleException(delegate() { return _commonService.ucRptBusinessLogicOnLoaded_1(); });
        }

        /// <summary>
        /// This action uses Convert.ToString before deserializing, so a null element does not throw
        /// at the string step.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryDataForPartNumber(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            InventoryDataEntity inventoryData = JsonConvert.DeserializeObject<InventoryDataEntity>(Convert.ToString(paramList[0]));
            //====================================================
            return HandleException(delegate() { return _commonService.GetInventoryDataForPartNumber(inventoryData); });
        }

        /// <summary>
        /// The part number comes from element 0 through a direct string cast.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CheckItemIsBOMGetCount(ArrayList paramList)
        {
            /*=====================================================
                            * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            string SQPartNumber = (string)paramList[0];
            //====================================================
            return HandleException(delegate() { return _commonService.CheckItemIsBOMGetCount(SQPartNumber); });
        }

        /// <summary>
        /// This action reads ten positional elements: four amounts, four amounts with the f suffix,
        /// then the GL number and the reverse flag. Convert.ToDecimal accepts numbers or numeric
        /// strings and parses strings with the current culture, so "12.5" is 12.5 where the decimal
        /// separator is a dot. The GL number and the flag are cast directly, and every element is
        /// read before HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateCurrentYearAccountTbl(ArrayList paramList)
        {
            /*=====================================================
                         * ARRAY LIST PARAMETERS DECLARATION *
             =====================================================*/
            decimal amtChange = Convert.ToDecimal(paramList[0]);
            decimal amtChange1 = Convert.ToDecimal(paramList[1]);
            decimal amtChange2 = Convert.ToDecimal(paramList[2]);
            decimal amtChange3 = Convert.ToDecimal(paramList[3]);
            decimal amtChangef = Convert.ToDecimal(paramList[4]);
            decimal amtChange1f = Convert.ToDecimal(paramList[5]);
            decimal amtChange2f = Convert.ToDecimal(paramList[6]);
            decimal amtChange3f = Convert.ToDecimal(paramList[7]);
            string gLNumber = (string)paramList[8];
            bool isReverse = (bool)paramList[9];
            //====================================================
            return HandleException(delegate()
            {
                return _commonService.UpdateCurrentYearAccountTbl(amtChange, amtChange1, amtChange2, amtChange3, amtChangef, amtChange1f, amtChange2f, amtChange3f, gLNumber, isReverse);
            });

        }

        /// <summary>
        /// The bin entity comes from element 0 through ToString, so a null element throws before
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage BinExt_Search(ArrayList paramList)
        {
            InvExtBinEntity invExtBinEntity = new InvExtBinEntity();
            invExtBinEntity = JsonConvert.DeserializeObject<InvExtBinEntity>(paramList[0].ToString());
            string searchText = (string)paramList[1];
            return HandleException(delegate() { return _commonService.BinExt_Search(invExtBinEntity, searchText); });
        }

        /// <summary>
        /// The digit count goes through Convert.ToInt32 inside the delegate: "6" gives 6, null
        /// gives 0, and "six" throws FormatException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateAutoLotNumber(List<string> paramList)
        {
            return HandleException(delegate()
            {
                /*=====================================================
                                * ARRAY LIST PARAMETERS DECLARATION *
                 =====================================================*/
                string invSerialType = paramList[0];
                string invSerialAutoNoDig = paramList[1];
                //====================================================
                return _commonService.UpdateAutoLotNumber(invSerialType, Convert.ToInt32(invSerialAutoNoDig));
            });
        }

        /// <summary>
        /// AllowAnonymous lets this action run without a signed-in user; the OCR entity comes from
        /// the body.
        /// </summary>
        [HttpPost,AllowAnonymous]
        public HttpResponseMessage GetOCRResponse(ExpenseClaimOCREntity expenseClaimOCREntity)
        {
            return HandleException(delegate() { return _commonService.GetOCRResponse(expenseClaimOCREntity); });
        }

        /// <summary>
        /// This action maps to GET by its prefix and returns the service's company data.
        /// </summary>
        public HttpResponseMessage GetCompanyData()
        {
            return HandleException(delegate()
            {
                return _commonService.GetCompanyData();
            });
        }        
    }
}
