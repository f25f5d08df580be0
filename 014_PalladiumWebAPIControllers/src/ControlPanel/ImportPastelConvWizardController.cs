/*
 * Exposes the steps of a data conversion wizard as Web API actions. Each action unpacks its
 * request, makes at most one call on the service held in a single field, and wraps the result in a
 * response that carries 200 OK. Read actions return a raw count or a list. Most write actions
 * return a Tuple whose first item holds model-state error messages and whose second holds the
 * service's reply text, while the Delete, Clear and a few other actions return true once the
 * service call comes back. Many POST actions bind a JSON array to an ArrayList and read it by
 * position, so each caller must send values in the exact order and JSON type the action casts to.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.ControlPanel
{
    /// <summary>
    /// Web API creates a controller instance per request, so each request builds its own service
    /// through the constructor. Apart from that service, the class keeps no state between calls, so
    /// the order in which wizard steps run is set entirely by the callers and the service.
    /// </summary>
    public class ImportPastelConvWizardController : ApiController
    {
        #region Services

        /// <summary>
        /// This is the only dependency; every action goes through it. It is readonly and assigned
        /// only in the constructor, so each action's outcome depends solely on what the service
        /// does with the arguments passed.
        /// </summary>
        private readonly ImportPastelConvWizardService _importPastelConvWizardService;

        #endregion

        #region Constructor

        /// <summary>
        /// The constructor takes no parameters, so Web API's default activator can create the
        /// controller without a dependency resolver. The price is that the service is constructed
        /// directly here, and substituting another implementation means editing this constructor.
        /// </summary>
        public ImportPastelConvWizardController()
        {
            _importPastelConvWizardService = new ImportPastelConvWizardService();
        }

        #endregion

        #region Main Convert Steps

        /// <summary>
        /// The attribute is written with its full namespace because both System.Web.Http and
        /// System.Web.Mvc are imported and each declares an HttpPost attribute, so the short name
        /// would be an ambiguous reference and fail to compile. The same qualification is needed on
        /// every verb attribute below.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetDataTransfersData([FromBody]ArrayList paramList)
        {
            // Casting a boxed element with (string) yields null for a JSON null and throws
            // InvalidCastException for a number or boolean. An empty array makes the index throw
            // ArgumentOutOfRangeException, and a missing body leaves paramList null, which throws
            // NullReferenceException. Each of these escapes the action and becomes a 500 response
            // rather than an entry in ModelState.
            var status = (string) paramList[0];
            // ToList enumerates the service result inside the action. If the service returns a
            // deferred query, it runs and fails here instead of later, while the formatter writes
            // the body. A null result would make ToList throw ArgumentNullException.
            var pastelConvDataImportEntity = _importPastelConvWizardService.GetDataTransfersData(status).ToList();

            return Request.CreateResponse(HttpStatusCode.OK, pastelConvDataImportEntity);
        }

        /// <summary>
        /// There is no verb attribute, so Web API matches this action to GET because its name
        /// starts with Get. The same convention applies to every unattributed Get action in the
        /// class.
        /// </summary>
        public HttpResponseMessage GetPeriod13Count()
        {
            // The count is serialized as a bare value, not wrapped in the Tuple that the write
            // actions return, so callers read it directly.
            var count = _importPastelConvWizardService.GetPeriod13Count();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetFinancialYearCheckData()
        {
            var yearCheckData = _importPastelConvWizardService.GetFinancialYearCheckData().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, yearCheckData);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetUtilityPervMaxDDate([FromBody]ArrayList paramList)
        {
            // An unboxing cast to DateTime succeeds only if the JSON reader has already produced a
            // DateTime for this element. Json.NET does that by default for ISO-style date strings.
            // A number, null or text it did not recognise as a date throws before the service is
            // called.
            var startDate = (DateTime) paramList[0];
            var date = _importPastelConvWizardService.GetUtilityPervMaxDDate(startDate);
            return Request.CreateResponse(HttpStatusCode.OK, date);
        }

        public HttpResponseMessage GetMissingCustomers()
        {
            // The GetMissing* actions and GetUnallocatedGenLedAcc take no input and differ only in
            // which service method they call. Each returns the service rows as a list, which
            // serializes as an empty JSON array when there are none.
            var missingCustomers = _importPastelConvWizardService.GetMissingCustomers().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, missingCustomers);
        }

        public HttpResponseMessage GetMissingCustomerInventory()
        {
            var missingCustInv = _importPastelConvWizardService.GetMissingCustomerInventory().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, missingCustInv);
        }

        public HttpResponseMessage GetMissingVendors()
        {
            var missingVend = _importPastelConvWizardService.GetMissingVendors().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, missingVend);
        }

        public HttpResponseMessage GetMissingVendorInventory()
        {
            var missingVendInv = _importPastelConvWizardService.GetMissingVendorInventory().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, missingVendInv);
        }

        public HttpResponseMessage GetUnallocatedGenLedAcc()
        {
            var unallocatedGenLedAcc = _importPastelConvWizardService.GetUnallocatedGenLedAcc().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, unallocatedGenLedAcc);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetMissingOpenSalesInventory([FromBody]ArrayList paramList)
        {
            // Index 0 is the start and index 1 the end, and both must already be DateTime. Nothing
            // here compares them, so a range with the end before the start reaches the service
            // exactly as sent.
            var startDate = (DateTime)paramList[0];
            var endDate = (DateTime)paramList[1];
            var missingOpenSalesInventory = _importPastelConvWizardService.GetMissingOpenSalesInventory(startDate, endDate);
            // No ToList is called here, so the service's return value goes to the formatter
            // unchanged. If it is a deferred sequence, it is enumerated during serialization,
            // after the action has returned.
            return Request.CreateResponse(HttpStatusCode.OK, missingOpenSalesInventory);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetMissingOpenPurchaseInventory([FromBody]ArrayList paramList)
        {
            // The layout is the same as GetMissingOpenSalesInventory: start at index 0, end at
            // index 1, and both unboxed as DateTime.
            var startDate = (DateTime)paramList[0];
            var endDate = (DateTime)paramList[1];
            var missingOpenPurchaseInventory = _importPastelConvWizardService.GetMissingOpenPurchaseInventory(startDate, endDate);
            return Request.CreateResponse(HttpStatusCode.OK, missingOpenPurchaseInventory);
        }

        public HttpResponseMessage GetOpenGRN()
        {
            var openGrnList = _importPastelConvWizardService.GetOpenGRN().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, openGrnList);
        }
            #endregion

            #region Accounts
        /// <summary>
        /// The count and list actions in this and later regions are independent requests. Nothing
        /// ties a count to a later list, so the two can disagree if the data changes between calls.
        /// </summary>
        public HttpResponseMessage GetUtilityAccountsCount()
        {
            var count = _importPastelConvWizardService.GetUtilityAccountsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityAccountsList()
        {
            // The list is materialised before serializing, so the response holds a snapshot of
            // what the service returned at that moment.
            var accountList = _importPastelConvWizardService.GetUtilityAccountsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, accountList);
        }

        public HttpResponseMessage GetPastelGLAccountData()
        {
            var accountList = _importPastelConvWizardService.GetPastelGLAccountData().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, accountList);
        }
            #endregion

            #region Tax Code
        public HttpResponseMessage GetUtilityTaxDefCount()
        {
            // The value is passed straight through, with no null check or conversion; whatever the
            // service returns is serialized as is.
            var count = _importPastelConvWizardService.GetUtilityTaxDefCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityTaxCodeExtList()
        {
            var taxList = _importPastelConvWizardService.GetUtilityTaxCodeExtList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, taxList);
        }

        public HttpResponseMessage GetMapUtilityTaxCodeExtList()
        {
            // This action and GetUtilityTaxCodeExtList call separate service methods. The
            // controller does no mapping between their results, so any pairing of the two happens
            // outside this class.
            var taxList = _importPastelConvWizardService.GetMapUtilityTaxCodeExtList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, taxList);
        }

        public HttpResponseMessage GetMapTaxCodeData()
        {
            var taxList = _importPastelConvWizardService.GetMapTaxCodeData().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, taxList);
        }

        public HttpResponseMessage GetUtilityPervHistoryLines()
        {
            // The action sits in the tax code region but forwards to its own service method; it
            // takes no arguments, so its result cannot be filtered here.
            var taxList = _importPastelConvWizardService.GetUtilityPervHistoryLines().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, taxList);
        }
        #endregion

            #region TaxParameter
        public HttpResponseMessage GetUtilityPervTaxDescriptionList()
        {
            // This action and the parameter list below are read separately. Their rows come from
            // two independent service calls made in two requests.
            var taxParameter = _importPastelConvWizardService.GetUtilityPervTaxDescriptionList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, taxParameter);
        }

        public HttpResponseMessage GetUtilityPervTaxParameterList()
        {
            var taxParameter = _importPastelConvWizardService.GetUtilityPervTaxParameterList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, taxParameter);
        }
            #endregion

            #region Terms
        public HttpResponseMessage GetUtilityTermsCount()
        {
            var count = _importPastelConvWizardService.GetUtilityTermsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityTermsList()
        {
            // The local variable is named count but holds a list, and the list is what gets
            // serialized.
            var count = _importPastelConvWizardService.GetUtilityTermsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityTerms()
        {
            var count = _importPastelConvWizardService.GetUtilityTerms().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityTerms_1()
        {
            // GetUtilityTerms_1 is a separate action from GetUtilityTerms and forwards to the
            // service method with the same suffix. Neither takes input.
            var count = _importPastelConvWizardService.GetUtilityTerms_1().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }
        #endregion

            #region Account Sets
        public HttpResponseMessage GetUtilityAccountSetsCount()
        {
            var count = _importPastelConvWizardService.GetUtilityAccountSetsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityAccountSetsUnassignedCount()
        {
            // This count covers the unassigned set, which a separate service call returns. It is
            // independent of GetUtilityAccountSetsCount.
            var count = _importPastelConvWizardService.GetUtilityAccountSetsUnassignedCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityAccountSetList()
        {
            var acctSetList = _importPastelConvWizardService.GetUtilityAccountSetList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, acctSetList);
        }

        public HttpResponseMessage GetUtilityAccountSetUnassignedList()
        {
            var acctSetList = _importPastelConvWizardService.GetUtilityAccountSetUnassignedList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, acctSetList);
        }

        public HttpResponseMessage GetAccountSetCount()
        {
            // The Utility-prefixed actions and these unprefixed ones call different service
            // methods. The controller treats them as unrelated reads.
            var acctSetCount = _importPastelConvWizardService.GetAccountSetCount();
            return Request.CreateResponse(HttpStatusCode.OK, acctSetCount);
        }
        public HttpResponseMessage GetAccountSetsList()
        {
            var acctSetList = _importPastelConvWizardService.GetAccountSetsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, acctSetList);
        }
        #endregion

            #region Inventory Control
        public HttpResponseMessage GetUtilityPervInvList()
        {
            // This action returns only the plain list. The variant below takes a flag.
            var invCtrlList = _importPastelConvWizardService.GetUtilityPervInvList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invCtrlList);
        }

        public HttpResponseMessage GetUtilityPervInventoryData([FromBody]ArrayList paramList)
        {
            // The flag at index 0 is unboxed directly, so it must be a JSON true or false. A
            // string "true" or the number 1 throws InvalidCastException, and null throws
            // NullReferenceException.
            var addDelist = (bool)paramList[0];
            var invCtrlList = _importPastelConvWizardService.GetUtilityPervInventoryData(addDelist).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invCtrlList);
        }
            #endregion

            #region Utility Currency
        public HttpResponseMessage GetCurrencyCount()
        {
            // The currency count is returned raw. A code-specific count is available through
            // GetCurrencyCountByCurrencyCode, which takes its code by position.
            var count = _importPastelConvWizardService.GetCurrencyCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityCurrencyList()
        {
            var currencyList = _importPastelConvWizardService.GetUtilityCurrencyList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, currencyList);
        }

        public HttpResponseMessage GetCurrencyList()
        {
            var currencyList = _importPastelConvWizardService.GetCurrencyList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, currencyList);
        }
            #endregion

            #region Sales Persons
        public HttpResponseMessage GetUtilitySalesPersonsCount()
        {
            // The sales person reads come in three families (Utility-prefixed, unprefixed and
            // Pastel-prefixed), and each forwards to the service method of the same name with no
            // transformation.
            var count = _importPastelConvWizardService.GetUtilitySalesPersonsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilitySalesPersonsList()
        {
            var salesPersonsList = _importPastelConvWizardService.GetUtilitySalesPersonsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, salesPersonsList);
        }

        public HttpResponseMessage GetSalesPersonsCount()
        {
            var count = _importPastelConvWizardService.GetSalesPersonsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetSalesPersonsList()
        {
            var salesPersonsList = _importPastelConvWizardService.GetSalesPersonsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, salesPersonsList);
        }

        public HttpResponseMessage GetPastelSalesPersonsList()
        {
            var salesPersonsList = _importPastelConvWizardService.GetPastelSalesPersonsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, salesPersonsList);
        }
            #endregion

            #region Utility Customers
        public HttpResponseMessage GetUtilityCustomerCount()
        {
            // The customer actions follow the same three-family pattern as the sales persons.
            // Counts, categories, locations and lists are separate requests, so a caller
            // assembling a full picture makes several calls.
            var count = _importPastelConvWizardService.GetUtilityCustomerCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityCustomersCatList()
        {
            var customersList = _importPastelConvWizardService.GetUtilityCustomersCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, customersList);
        }

        public HttpResponseMessage GetUtilityCustomerLoc()
        {
            var locationList = _importPastelConvWizardService.GetUtilityCustomerLoc().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, locationList);
        }

        public HttpResponseMessage GetUtilityCustomersList()
        {
            // The list is materialised here so that enumeration errors surface inside this action.
            var customersList = _importPastelConvWizardService.GetUtilityCustomersList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, customersList);
        }

        public HttpResponseMessage GetCustomerCount()
        {
            var count = _importPastelConvWizardService.GetCustomerCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetCustomersCatList()
        {
            var customersList = _importPastelConvWizardService.GetCustomersCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, customersList);
        }

        public HttpResponseMessage GetCustomerLoc()
        {
            var locationList = _importPastelConvWizardService.GetCustomerLoc().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, locationList);
        }

        public HttpResponseMessage GetCustomersList()
        {
            var customersList = _importPastelConvWizardService.GetCustomersList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, customersList);
        }

        public HttpResponseMessage GetPastelCustomersCatList()
        {
            var customersList = _importPastelConvWizardService.GetPastelCustomersCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, customersList);
        }

        public HttpResponseMessage GetPastelCustomerLocation()
        {
            // GetPastelCustomerLocation ends in Location, where its siblings end in Loc; it calls
            // the service method of the same spelling.
            var locationList = _importPastelConvWizardService.GetPastelCustomerLocation().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, locationList);
        }

        public HttpResponseMessage GetPastelCustomersList()
        {
            var customersList = _importPastelConvWizardService.GetPastelCustomersList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, customersList);
        }
        #endregion

            #region Vendors
        public HttpResponseMessage GetUtilityVendorCount()
        {
            // The vendor actions mirror the customer actions, except that there is no location
            // action among them.
            var count = _importPastelConvWizardService.GetUtilityVendorCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityVendorsCatList()
        {
            var vendorsList = _importPastelConvWizardService.GetUtilityVendorsCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorsList);
        }

        public HttpResponseMessage GetUtilityVendorsList()
        {
            var vendorsList = _importPastelConvWizardService.GetUtilityVendorsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorsList);
        }

        public HttpResponseMessage GetVendorsCount()
        {
            var count = _importPastelConvWizardService.GetVendorsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetVendorsCatList()
        {
            var vendorsList = _importPastelConvWizardService.GetVendorsCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorsList);
        }

        public HttpResponseMessage GetVendorsList()
        {
            var vendorsList = _importPastelConvWizardService.GetVendorsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorsList);
        }

        public HttpResponseMessage GetPastelVendorsCatList()
        {
            var vendorsList = _importPastelConvWizardService.GetPastelVendorsCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorsList);
        }

        public HttpResponseMessage GetPastelVednorsList()
        {
            // The name GetPastelVednorsList matches the service method of the same spelling, so
            // renaming one side without the other would stop this from compiling.
            var vendorsList = _importPastelConvWizardService.GetPastelVednorsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorsList);
        }
            #endregion

            #region Inventory
        public HttpResponseMessage GetUtilityInventoryCount()
        {
            // The inventory reads follow the same three families, with separate category and
            // location lists alongside the item lists.
            var count = _importPastelConvWizardService.GetUtilityInventoryCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetUtilityInvCatList()
        {
            var invList = _importPastelConvWizardService.GetUtilityInvCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetUtilityInvLocList()
        {
            var invList = _importPastelConvWizardService.GetUtilityInvLocList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetUtilityInventoryList()
        {
            var invList = _importPastelConvWizardService.GetUtilityInventoryList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetInventoryCount()
        {
            var count = _importPastelConvWizardService.GetInventoryCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetInvCatList()
        {
            var invList = _importPastelConvWizardService.GetInvCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetInvLocList()
        {
            var invList = _importPastelConvWizardService.GetInvLocList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetInventoryList()
        {
            var invList = _importPastelConvWizardService.GetInventoryList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }
        public HttpResponseMessage GetPastelInvCatList()
        {
            var invList = _importPastelConvWizardService.GetPastelInvCatList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetPastelInvLocList()
        {
            var invList = _importPastelConvWizardService.GetPastelInvLocList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }

        public HttpResponseMessage GetPastelInventoryList()
        {
            var invList = _importPastelConvWizardService.GetPastelInventoryList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, invList);
        }
        #endregion

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCurrencyCountByCurrencyCode([FromBody]ArrayList paramList)
        {
            // The code at index 0 must be a JSON string. A JSON null reaches the service as null,
            // and the count comes back unwrapped.
            var currencyCode = (string)paramList[0];
            var count = _importPastelConvWizardService.GetCurrencyCountByCurrencyCode(currencyCode);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        /// <summary>
        /// This action has no verb attribute, and its name starts with no HTTP verb, so Web API's
        /// convention treats it as POST. It therefore accepts the same kind of JSON array body as
        /// the attributed actions.
        /// </summary>
        public HttpResponseMessage ImportCurrencyCode([FromBody]ArrayList paramList)
        {
            // This positional read happens before ModelState is checked. A body whose first
            // element is not a string throws InvalidCastException even when the binder has
            // recorded errors that would otherwise be returned in the Tuple.
            var currencyCode = (string)paramList[0];
            var respMsg = string.Empty;
            // IsValid is true when no binding or validation errors were recorded for this request.
            // Only in that case is the service called.
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportCurrencyCode(currencyCode);
                // On success the first item is an empty list and the second is the service's text.
                // The status is 200 whatever that text says, so callers must read the message to
                // learn the outcome.
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            // The invalid path also returns 200, and it skips the service. Errors from every
            // ModelState key are flattened into one list of messages, so two keys with one error
            // each produce a two-item list. The second item stays empty because respMsg was never
            // assigned.
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetGLAccCountByGLNumber([FromBody]ArrayList paramList)
        {
            // The GL number must be sent as a JSON string even when it looks numeric. A JSON
            // number arrives as a boxed long, and the string cast throws.
            var glNumber = (string) paramList[0];
            var count = _importPastelConvWizardService.GetGLAccCountByGLNumber(glNumber);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        /// <summary>
        /// A complex-type parameter binds from the request body by default, so no FromBody
        /// attribute is needed. Any validation attributes on UtilityAccountEntity feed ModelState,
        /// and a failing one keeps the service from being called.
        /// </summary>
        public HttpResponseMessage ImportGLAccounts(UtilityAccountEntity accEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportGLAccounts(accEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetHistoryLinesList()
        {
            // The history lines come back as a list with no filtering. Filtered variants take a
            // document reference and number by position.
            var historyLinesList = _importPastelConvWizardService.GetHistoryLinesList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, historyLinesList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportInventoryPastel([FromBody]ArrayList paramList)
        {
            // The five positions are the stock code, the control description, the location id, the
            // category description and the tax-inclusive flag, in that order.
            var stockCode = (string) paramList[0];
            var invCtrlDescr = (string) paramList[1];
            // Positions 2 and 4 use Convert.ToInt32 instead of an unboxing cast because JSON
            // integers arrive boxed as long. Convert also accepts numeric strings ("7" becomes 7),
            // turns null into 0, rounds fractions to the nearest even integer (2.5 becomes 2, 3.5
            // becomes 4) and throws OverflowException beyond the Int32 range.
            var invLocId = Convert.ToInt32(paramList[2]);
            var invCatDescr = (string)paramList[3];
            var taxInc = Convert.ToInt32(paramList[4]);
            var respMsg = string.Empty;

            // Every argument has already been unpacked, so a type error in any position ends the
            // request before this check runs.
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInventoryPastel(stockCode, invCtrlDescr, invLocId, invCatDescr, taxInc);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportSalesPersons([FromBody]ArrayList paramList)
        {
            var custName = (string) paramList[0];
            // The flag must be a JSON boolean. The values 0 and 1, or any string, throw
            // InvalidCastException.
            var bUseAddr1 = (bool) paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportSalesPersons(custName, bUseAddr1);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        /// <summary>
        /// The list must hold ten elements in this order. Indexes 8 and 9 must unbox as bool.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportTaxCodes([FromBody]ArrayList paramList)
        {
            var taxCode = (string) paramList[0];
            var taxDescr = (string) paramList[1];
            var laCode = (string) paramList[2];
            var pastelAccCode =  (string)paramList[3];
            var accName =  (string)paramList[4];
            // The rate is converted to an integer, with ties rounded to even: 15.5 becomes 16 and
            // 14.5 becomes 14, and the fractional part is lost before the service sees it.
            var taxRate = Convert.ToInt32(paramList[5]);
            var taxPeriod = Convert.ToInt32(paramList[6]);
            // Convert.ToDecimal accepts the boxed long or double that a JSON number becomes, as
            // well as a numeric string parsed in the server's current culture. JSON null becomes
            // 0m.
            var balBf = Convert.ToDecimal(paramList[7]);
            var useCode = (bool) paramList[8];
            var isActive = (bool) paramList[9];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                // The ten values are forwarded in the same order they were read. Reordering either
                // the unpacking or this call without the other silently swaps like-typed strings.
                respMsg = _importPastelConvWizardService.ImportTaxCodes(taxCode, taxDescr, laCode,
                    pastelAccCode, accName, taxRate, taxPeriod, balBf, useCode, isActive);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportCustomersCat([FromBody]ArrayList paramList)
        {
            // Both strings are passed through unchanged, with index 0 first and index 1 second.
            // ImportVendorsCategory uses the same two-string layout.
            var custOrSupA = (string)paramList[0];
            var custOrSupAText = (string)paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportCustomersCat(custOrSupA, custOrSupAText);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportCustomers(UtilityCustomerEntity custEntity)
        {
            // The same response shape as the other imports, but the message variable exists only
            // inside the valid branch, so the invalid branch writes string.Empty as the second
            // item directly.
            if (ModelState.IsValid)
            {
                var respMsg1 = _importPastelConvWizardService.ImportCustomers(custEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg1));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), string.Empty));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCODTerm([FromBody] ArrayList paramList)
        {
            // The term is read from index 0, and the service value is returned unwrapped, not in a
            // Tuple.
            var term = (string)paramList[0];
            var val = _importPastelConvWizardService.GetCODTerm(term);
            return Request.CreateResponse(HttpStatusCode.OK, val);
        }

        /// <summary>
        /// The location entity is bound from the body, so its validation attributes, if any, are
        /// checked before the service call.
        /// </summary>
        public HttpResponseMessage ImportCustomersLocation(UtilityCustomerLocEntity custLocEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportCustomersLocation(custLocEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportCustomerSales([FromBody]ArrayList paramList)
        {
            // Index 0 is the country and index 1 the area. Both must be JSON strings or null.
            var country = (string) paramList[0];
            var area = (string) paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportCustomerSales(country, area);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportVendorsCategory([FromBody]ArrayList paramList)
        {
            // This mirrors ImportCustomersCat with the same two positions, but forwards to the
            // vendor category method.
            var custOrSupA = (string) paramList[0];
            var custOrSupAText =  (string)paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportVendorsCategory(custOrSupA, custOrSupAText);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportVendors(UtilityVendorEntity vendEntity)
        {
            // This follows the ImportCustomers pattern, with the message local to the valid branch
            // and an empty second item when the model is invalid.
            if (ModelState.IsValid)
            {
                var respMsg1 = _importPastelConvWizardService.ImportVendors(vendEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg1));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), string.Empty));
        }

        public HttpResponseMessage ImportAccountSets(UtilityAccountSetEntity acctSetEntity)
        {
            // The account set entity is validated through ModelState before the service writes it.
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportAccountSets(acctSetEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportInventoryCategory([FromBody]ArrayList paramList)
        {
            // Index 0 is the category and index 1 its description, passed in that order.
            var invCtrlCat = (string)paramList[0];
            var invCtrlCatDescr = (string)paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInventoryCategory(invCtrlCat, invCtrlCatDescr);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInventoryLocCountByLocName([FromBody]ArrayList paramList)
        {
            // The location name at index 0 is counted by the service. A count of zero for an
            // unknown name comes back as a plain value.
            var invCtrlLoc = (string)paramList[0];
            var count = _importPastelConvWizardService.GetInventoryLocCountByLocName(invCtrlLoc);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportInventoryLocation([FromBody]ArrayList paramList)
        {
            // Index 0 is the location and index 1 its description. The layout matches
            // ImportInventoryCategory.
            var invCtrlLoc = (string)paramList[0];
            var invCtrlLocDescr = (string)paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInventoryLocation(invCtrlLoc, invCtrlLocDescr);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetPriceListsList()
        {
            // Price lists are returned as a list with no arguments, so every price list the
            // service yields is sent.
            var priceList = _importPastelConvWizardService.GetPriceListsList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, priceList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInventoryCountByPartNumber([FromBody] ArrayList paramList)
        {
            // The part number must be a JSON string. A numeric part number sent as a JSON number
            // arrives as a boxed long and the cast throws.
            var partNo = (string)paramList[0];
            var count = _importPastelConvWizardService.GetInventoryCountByPartNumber(partNo);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        /// <summary>
        /// The inventory entity binds from the body, so its validation runs before the service is
        /// called.
        /// </summary>
        public HttpResponseMessage ImportInventory(UtilityInvEntity invEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInventory(invEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportInventoryPriceList([FromBody]ArrayList paramList)
        {
            var stockCode = (string)paramList[0];
            var priceList = (string)paramList[1];
            // Convert.ToString turns the element back into text and Guid.Parse reads it. A null or
            // malformed element makes Guid.Parse throw FormatException before ModelState is
            // consulted.
            var priceListLineId = Guid.Parse(Convert.ToString(paramList[2]));
            var retailCurrency = (string)paramList[3];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInventoryPriceList(stockCode, priceList, priceListLineId, retailCurrency);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportInventoryExt([FromBody]ArrayList paramList)
        {
            // The three strings are the stock code, the tax code and a third code, in that order,
            // and are forwarded unchanged.
            var stockCode = (string) paramList[0];
            var taxCode = (string) paramList[1];
            var laCode =  (string)paramList[2];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInventoryExt(stockCode, taxCode, laCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportTradeDiscMatrix([FromBody]ArrayList paramList)
        {
            var stockCode = (string) paramList[0];
            // The price is converted with Convert.ToInt32, which rounds fractions to the nearest
            // integer with ties to even: 19.99 becomes 20 and 10.5 becomes 10. A numeric string is
            // parsed, and null becomes 0.
            var price = Convert.ToInt32(paramList[1]);
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportTradeDiscMatrix(stockCode, price);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetUtilityPervLedgerParameterList()
        {
            // Ledger parameters are listed with no arguments; the list is materialised before
            // serializing.
            var ledgerParameter = _importPastelConvWizardService.GetUtilityPervLedgerParameterList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, ledgerParameter);
        }

        /// <summary>
        /// This action takes no input and has no verb attribute; with no verb prefix in its name,
        /// it is treated as POST. The service performs the whole save and returns the text placed
        /// in the Tuple.
        /// </summary>
        public HttpResponseMessage SaveAccountLY()
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveAccountLY();
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetLinkedAccountsCount()
        {
            var count = _importPastelConvWizardService.GetLinkedAccountsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        /// <summary>
        /// This action takes no input and, by the same naming convention, is a POST action. The
        /// response is the usual error-list and message Tuple.
        /// </summary>
        public HttpResponseMessage UpdateTenderTypesPastel()
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateTenderTypesPastel();
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetLinkedAccountsLYCount()
        {
            var count = _importPastelConvWizardService.GetLinkedAccountsLYCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetJournalsCount()
        {
            var count = _importPastelConvWizardService.GetJournalsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetJournalLYCount()
        {
            var count = _importPastelConvWizardService.GetJournalLYCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateCompanyTable([FromBody]ArrayList paramList)
        {
            // The single date at index 0 must already be a DateTime after JSON parsing, or the
            // unboxing cast throws before ModelState is checked.
            var convStartDate = (DateTime) paramList[0];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateCompanyTable(convStartDate);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetTransactionIDList([FromBody] ArrayList paramList)
        {
            var startDate = (DateTime) paramList[0];
            var endDate = (DateTime) paramList[1];
            // Like the missing-inventory actions, this passes the service result through without
            // ToList, so any deferred enumeration happens during serialization.
            var transIdList = _importPastelConvWizardService.GetTransactionIDList(startDate, endDate);
            return Request.CreateResponse(HttpStatusCode.OK, transIdList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportJournalCYHist([FromBody]ArrayList paramList)
        {
            // Positions: 0 start, 1 end, 2 next number, 3 account id, 4 date, 5 period, 6
            // transaction code. The three date positions must already be DateTime, while the three
            // integer positions tolerate numbers, numeric strings and null (which becomes 0).
            var startDate = (DateTime) paramList[0];
            var endDate = (DateTime) paramList[1];
            var nextNo = Convert.ToInt32(paramList[2]);
            var accId = (string) paramList[3];
            var dDate = (DateTime) paramList[4];
            var nTransPeriod = Convert.ToInt32(paramList[5]);
            var newTransCode = Convert.ToInt32(paramList[6]);
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                // All seven values are forwarded in the order they were read, so the caller's
                // array order is the service's argument order.
                respMsg = _importPastelConvWizardService.ImportJournalCYHist(startDate, endDate, nextNo, accId,
                dDate, nTransPeriod, newTransCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetUtilityPervHistoryHeaderList()
        {
            // The customer and vendor header lists come from two separate service calls and share
            // the same variable name only locally.
            var utilityPervHistHeadList = _importPastelConvWizardService.GetUtilityPervHistoryHeaderList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, utilityPervHistHeadList);
        }

        public HttpResponseMessage GetUtilityPervHistoryHeaderListVendor()
        {
            var utilityPervHistHeadList = _importPastelConvWizardService.GetUtilityPervHistoryHeaderListVendor().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, utilityPervHistHeadList);
        }

        /// <summary>
        /// This imports a single invoice header bound from the body. The P variant below takes its
        /// own entity type and service method.
        /// </summary>
        public HttpResponseMessage ImportInvoiceDoc(InvoiceDocEntity invDocEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInvoiceDoc(invDocEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportInvoiceDocP(InvoiceDocPEntity invDocPEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInvoiceDocP(invDocPEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvoiceDocCount([FromBody]ArrayList paramList)
        {
            // The document number is a string position. A numeric document number must be sent
            // quoted, or the cast throws.
            var docNumber = (string)paramList[0];
            var count = _importPastelConvWizardService.GetInvoiceDocCount(docNumber);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvoiceDocPCount([FromBody]ArrayList paramList)
        {
            var docNumber = (string)paramList[0];
            var count = _importPastelConvWizardService.GetInvoiceDocPCount(docNumber);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCustomersListByCustName([FromBody]ArrayList paramList)
        {
            // The value at index 0 (held in docuRef) is passed to the service as the name to look
            // up, and the matches come back as a list.
            var docuRef = (string)paramList[0];
            var custList = _importPastelConvWizardService.GetCustomersListByCustName(docuRef).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, custList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetVendorsListByVendName([FromBody]ArrayList paramList)
        {
            var docuRef = (string)paramList[0];
            var vendorList = _importPastelConvWizardService.GetVendorsListByVendName(docuRef).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, vendorList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetUtilityPervHistoryLinesList([FromBody]ArrayList paramList)
        {
            var docuRef = (string)paramList[0];
            // The document number here goes through Convert.ToInt32, unlike the string document
            // numbers used by the count actions, so 42, "42" and 42.0 all become 42.
            var docNo = Convert.ToInt32(paramList[1]);
            var hisLinesList = _importPastelConvWizardService.GetUtilityPervHistoryLinesList(docuRef, docNo).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, hisLinesList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateInvoiceDocDT([FromBody]ArrayList paramList)
        {
            var docRef = (string)paramList[0];
            var docNo = Convert.ToInt32(paramList[1]);
            // The due date is read as a string, not a DateTime. It must arrive in a text form that
            // the JSON reader does not recognise as a date; one it does recognise is boxed as
            // DateTime and this cast throws InvalidCastException.
            var dueDate = (string) paramList[2];
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateInvoiceDocDT(docRef, docNo, dueDate);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateInvoiceDocPDT([FromBody]ArrayList paramList)
        {
            // The layout is the same as UpdateInvoiceDocDT: reference, converted document number,
            // then the due date as text, under the same date-parsing caveat.
            var docRef = (string)paramList[0];
            var docNo = Convert.ToInt32(paramList[1]);
            var dueDate = (string)paramList[2];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateInvoiceDocPDT(docRef, docNo, dueDate);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportInvoiceDocDT([FromBody]ArrayList paramList)
        {
            var respMsg = string.Empty;
            // Here the positional reads happen inside the valid branch, so an invalid body returns
            // the error Tuple instead of throwing on a bad cast.
            if (ModelState.IsValid)
            {
                // Index 0 must be a JSON object, which Json.NET leaves in an ArrayList as a
                // JObject. ToObject maps its properties onto the entity by name. Because the
                // entity is built after the ModelState check, its validation attributes are never
                // evaluated.
                var invDocDtEnt = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<InvoiceDocDTEntity>();
                var dPstMetPldAccountCode =  (string)paramList[1];
                var dPstMetPldGLCode =  Convert.ToInt32(paramList[2]);
                respMsg = _importPastelConvWizardService.ImportInvoiceDocDT(invDocDtEnt, dPstMetPldAccountCode, dPstMetPldGLCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage InsertInvoiceREVAndREVDTForOpenItems([FromBody] ArrayList paramList)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                // The location string is read only after ModelState passes, so with an invalid
                // body the array is never indexed.
                var transLoc = (string)paramList[0];
                respMsg = _importPastelConvWizardService.InsertInvoiceREVAndREVDTForOpenItems(transLoc);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportInvoiceDocPDT([FromBody]ArrayList paramList)
        {
            var respMsg = string.Empty;
            // Unlike ImportInvoiceDocDT, all three positions are read before ModelState is
            // checked. A non-object at index 0 throws InvalidCastException even when the binder
            // has recorded errors.
            var invDocPDtEnt = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<InvoiceDocPDTEntity>();
            var dPstMetPldAccountCode =  (string)paramList[1];
            var dPstMetPldGLCode = Convert.ToInt32(paramList[2]);

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportInvoiceDocPDT(invDocPDtEnt, dPstMetPldAccountCode, dPstMetPldGLCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvoiceDocPCountByVend([FromBody]ArrayList paramList)
        {
            // The document number comes first and the reference second. The two OI count actions
            // below use the same order.
            var docNumber =  (string)paramList[0];
            var docuRef = (string)paramList[1];
            var count = _importPastelConvWizardService.GetInvoiceDocPCountByVend(docNumber, docuRef);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetOpenItems()
        {
            var openItemsList = _importPastelConvWizardService.GetOpenItems().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, openItemsList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvoiceDocOICount([FromBody]ArrayList paramList)
        {
            // Both positions are strings. This count and GetInvoiceDocPOICount call separate
            // service methods with identical argument layouts.
            var docNumber = (string) paramList[0];
            var docuRef = (string) paramList[1];
            var count = _importPastelConvWizardService.GetInvoiceDocOICount(docNumber, docuRef);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetInvoiceDocPOICount([FromBody]ArrayList paramList)
        {
            var docNumber = (string)paramList[0];
            var docuRef = (string)paramList[1];
            var count = _importPastelConvWizardService.GetInvoiceDocPOICount(docNumber, docuRef);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCustomersDataOI([FromBody] ArrayList paramList)
        {
            // The value at index 0 is forwarded as given, and the matching rows are materialised
            // into a list. The vendor variant below has the same layout.
            var docuRef = (string)paramList[0];
            var custList = _importPastelConvWizardService.GetCustomersDataOI(docuRef).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, custList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetVendorsDataOI([FromBody] ArrayList paramList)
        {
            var docuRef = (string)paramList[0];
            var custList = _importPastelConvWizardService.GetVendorsDataOI(docuRef).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, custList);
        }

        public HttpResponseMessage GetCustTrans()
        {
            // The service value is returned unwrapped and without list conversion.
            var transactionId = _importPastelConvWizardService.GetCustTrans();
            return Request.CreateResponse(HttpStatusCode.OK, transactionId);
        }

        public HttpResponseMessage GetVendTrans()
        {
            var transactionId = _importPastelConvWizardService.GetVendTrans();
            return Request.CreateResponse(HttpStatusCode.OK, transactionId);
        }

        /// <summary>
        /// The transaction entity binds from the body and is validated through ModelState before
        /// the service call. The vendor and DT variants below follow the same pattern.
        /// </summary>
        public HttpResponseMessage ImportCustTransaction(CustTransEntity custEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportCustTransaction(custEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportVendTransaction(VendTransEntity vendEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportVendTransaction(vendEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportCustTransactionDT(CustTransDTEntity custEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportCustTransactionDT(custEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportVendTransactionDT(VendTransDTEntity vendEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportVendTransactionDT(vendEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetUtilityCustomerMasterList()
        {
            // The customer and vendor master lists are read with no arguments and returned as
            // materialised lists.
            var resultList = _importPastelConvWizardService.GetUtilityCustomerMasterList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, resultList);
        }

        public HttpResponseMessage GetUtilityVendorMasterList()
        {
            var resultList = _importPastelConvWizardService.GetUtilityVendorMasterList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, resultList);
        }

        /// <summary>
        /// The customer code at index 2 identifies the row to update.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateCustomerBalance([FromBody]ArrayList paramList)
        {
            // Both amounts go through Convert.ToDecimal, so 1500, 1500.75 or "1500.75" are
            // accepted. JSON null becomes 0, which is forwarded as a zero amount.
            var nOpen = Convert.ToDecimal(paramList[0]);
            var nNotYetDue = Convert.ToDecimal(paramList[1]);
            var customerCode = (string)paramList[2];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateCustomerBalance(nOpen, nNotYetDue, customerCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateVendorBalance([FromBody]ArrayList paramList)
        {
            // This mirrors UpdateCustomerBalance with the same three positions. The string at
            // index 2 is the supplier code.
            var nOpen = Convert.ToDecimal(paramList[0]);
            var nNotYetDue = Convert.ToDecimal(paramList[1]);
            var supplierCode = (string)paramList[2];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateVendorBalance(nOpen, nNotYetDue, supplierCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetOpenItemsVendors()
        {
            // Open items for vendors and for inventory are separate reads with no arguments.
            var openItemsList = _importPastelConvWizardService.GetOpenItemsVendors().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, openItemsList);
        }

        public HttpResponseMessage GetOpenItemInvList()
        {
            var openItemsList = _importPastelConvWizardService.GetOpenItemInvList().ToList();
            return Request.CreateResponse(HttpStatusCode.OK, openItemsList);
        }

        /// <summary>
        /// Indexes 1 and 2 must be DateTime values.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateInvOpenItem([FromBody]ArrayList paramList)
        {
            // The open amount tolerates numbers, numeric strings and null (which becomes 0). Index
            // 3 is a string location passed last to the service.
            var nOpen =  Convert.ToDecimal(paramList[0]);
            var invUpdated = (DateTime) paramList[1];
            var dueDate = (DateTime) paramList[2];
            var transLoc = (string) paramList[3];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateInvOpenItem(nOpen, invUpdated, dueDate, transLoc);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetOpenSOHeaderList([FromBody]ArrayList paramList)
        {
            var startDate = (DateTime)paramList[0];
            var endDate = (DateTime)paramList[1];
            // This action calls ToList on the result, unlike GetMissingOpenSalesInventory, which
            // takes the same two dates; here enumeration happens inside the action.
            var list = _importPastelConvWizardService.GetOpenSOHeaderList(startDate, endDate).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, list);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetOpenPOHeaderList([FromBody]ArrayList paramList)
        {
            var startDate = (DateTime)paramList[0];
            var endDate = (DateTime)paramList[1];
            var list = _importPastelConvWizardService.GetOpenPOHeaderList(startDate, endDate).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, list);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetOrderDocCount([FromBody]ArrayList paramList)
        {
            // The order document number must be a JSON string for the cast to succeed.
            var docNumber = (string)paramList[0];
            var count = _importPastelConvWizardService.GetOrderDocCount(docNumber);
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        /// <summary>
        /// The order header entity binds from the body. ImportOrderDocP uses its own entity type
        /// and service method.
        /// </summary>
        public HttpResponseMessage ImportOrderDoc(OrderDocEntity orderDocEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportOrderDoc(orderDocEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportOrderDocP(OrderDocPEntity orderDocPEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportOrderDocP(orderDocPEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetUtilityPervHistoryLinesSOList([FromBody]ArrayList paramList)
        {
            var docuRef = (string)paramList[0];
            var docNo = Convert.ToInt32(paramList[1]);
            // The reference and converted document number select history lines, in the same layout
            // as GetUtilityPervHistoryLinesList.
            var hisLinesList = _importPastelConvWizardService.GetUtilityPervHistoryLinesSOList(docuRef, docNo).ToList();
            return Request.CreateResponse(HttpStatusCode.OK, hisLinesList);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateOrderDocDT([FromBody]ArrayList paramList)
        {
            var docRef = (string)paramList[0];
            var docNo = Convert.ToInt32(paramList[1]);
            // As with the invoice updates, the due date is unboxed as a string, so a value the
            // JSON reader turned into a DateTime fails the cast.
            var dueDate = (string)paramList[2];
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateOrderDocDT(docRef, docNo, dueDate);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateOrderDocPDT([FromBody]ArrayList paramList)
        {
            var docRef = (string)paramList[0];
            var docNo = Convert.ToInt32(paramList[1]);
            var dueDate = (string)paramList[2];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateOrderDocPDT(docRef, docNo, dueDate);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        /// <summary>
        /// Unlike ImportInvoiceDocDT, which reads a JObject and two extra codes from an array, the
        /// order DT actions bind a typed entity directly, so its validation attributes take part in
        /// ModelState.
        /// </summary>
        public HttpResponseMessage ImportOrderDocDT(OrderDocDTEntity invDocDTEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportOrderDocDT(invDocDTEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage ImportOrderDocPDT(OrderDocPDTEntity invDocDTEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.ImportOrderDocPDT(invDocDTEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateCustomersOnOpenSO([FromBody]ArrayList paramList)
        {
            // The customer code comes first and the reference second, and both are forwarded in
            // that order.
            var customerCode = (string)paramList[0];
            var docuRef = (string)paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateCustomersOnOpenSO(customerCode, docuRef);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateVendorsOnOpenPO([FromBody]ArrayList paramList)
        {
            // The value at index 0 is stored in customerCode and passed as the first argument of
            // the vendor update, with the reference second.
            var customerCode = (string)paramList[0];
            var docuRef = (string)paramList[1];
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.UpdateVendorsOnOpenPO(customerCode, docuRef);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage GetAccountsCount()
        {
            // These counts take no input and return the service value as is.
            var count = _importPastelConvWizardService.GetAccountsCount();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetInventoryCountByType()
        {
            var count = _importPastelConvWizardService.GetInventoryCountByType();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetCountUtilitiesProject()
        {
            var count = _importPastelConvWizardService.GetCountUtilitiesProject();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetCountUtilityCustomers()
        {
            var count = _importPastelConvWizardService.GetCountUtilityCustomers();
            return Request.CreateResponse(HttpStatusCode.OK, count);
        }

        public HttpResponseMessage GetDataFromUtilitiesProject()
        {
            // These three data reads skip ToList, so the service's return value reaches the
            // formatter unchanged.
            var utilityList = _importPastelConvWizardService.GetDataFromUtilitiesProject();
            return Request.CreateResponse(HttpStatusCode.OK, utilityList);
        }

        public HttpResponseMessage GetDataFromUtilityPervCostCodes()
        {
            var capexList = _importPastelConvWizardService.GetDataFromUtilityPervCostCodes();
            return Request.CreateResponse(HttpStatusCode.OK, capexList);
        }

        public HttpResponseMessage GetUtilityCustomerData()
        {
            var customerList = _importPastelConvWizardService.GetUtilityCustomerData();
            return Request.CreateResponse(HttpStatusCode.OK, customerList);
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityAccountSets()
        {
            // The service return, if any, is ignored, and true is sent once the call completes. An
            // exception from the service propagates as a 500 instead, so true signals only that
            // the call did not throw.
            _importPastelConvWizardService.DeleteUtilityAccountSets();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityAccountSetsUnassigned()
        {
            _importPastelConvWizardService.DeleteUtilityAccountSetsUnassigned();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityAccount()
        {
            _importPastelConvWizardService.DeleteUtilityAccount();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        /// <summary>
        /// This has the same shape as ImportGLAccounts, binding the account entity from the body
        /// and validating it first, but it forwards to SaveGLAccounts.
        /// </summary>
        public HttpResponseMessage SaveGLAccounts(UtilityAccountEntity accEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveGLAccounts(accEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityTaxDef()
        {
            _importPastelConvWizardService.DeleteUtilityTaxDef();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage SaveUtilityTaxDef([FromBody] ArrayList paramList)
        {
            // The three strings are the account code, the tax set description and a third code,
            // read before ModelState is checked and forwarded in that order.
            var pastelAccountCode = (string)paramList[0];
            var taxSetDesc = (string) paramList[1];
            var laCode = (string)paramList[2];
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityTaxDef(pastelAccountCode, taxSetDesc, laCode);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        /// <summary>
        /// The tax code and map tax code entities are each validated through ModelState before
        /// their save methods run.
        /// </summary>
        public HttpResponseMessage SaveUtilityTaxCodeExt(TaxCodesEntity taxCodeEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityTaxCodeExt(taxCodeEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityMapTaxCode(MapTaxCodeEntity mapTaxCodeEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityMapTaxCode(mapTaxCodeEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityTerms()
        {
            // As with the other delete actions, the reply is true after the service call returns.
            _importPastelConvWizardService.DeleteUtilityTerms();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage SaveUtilityTerms(UtilityTermsEntity termsEntity)
        {
            var respMsg = string.Empty;

            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityTerms(termsEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }

            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        /// <summary>
        /// The account set and unassigned account set saves use separate entity types but return
        /// the same Tuple shape.
        /// </summary>
        public HttpResponseMessage SaveUtilityAccountSet(UtilityAccountSetEntity acctSetEntity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityAccountSet(acctSetEntity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityAccountSetsUnassigned(UtilityAccountSetsUnassignedEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityAccountSetsUnassigned(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }
        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityCurrencyCodes()
        {
            // Clearing the currency codes and saving them are separate requests, so a caller that
            // wants a full replacement issues the delete first and then the saves.
            _importPastelConvWizardService.DeleteUtilityCurrencyCodes();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage SaveUtilityCurrencyCodes(UtilityCurrencyEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityCurrencyCodes(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityCustomersRecord()
        {
            // The delete for customer records takes no input. The three customer saves below each
            // bind and validate their own entity type.
            _importPastelConvWizardService.DeleteUtilityCustomersRecord();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage SaveUtilityCustomerCategories(UtilityCustomerCatEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityCustomerCategories(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityCustomerLocations(UtilityCustomerLocEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityCustomerLocations(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityCustomers(UtilityCustomerEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityCustomers(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityVendorsRecord()
        {
            // The vendor records delete and the category and vendor saves follow the same pattern
            // as the customer actions.
            _importPastelConvWizardService.DeleteUtilityVendorsRecord();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage SaveUtilityVendorCat(UtilityVendorCatEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityVendorCat(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityVendors(UtilityVendorEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityVendors(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilityInventoryRecords()
        {
            // The inventory records delete is followed by separate category, location and item
            // saves, each with its own entity type.
            _importPastelConvWizardService.DeleteUtilityInventoryRecords();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }
        public HttpResponseMessage SaveUtilityInvCat(UtilityInvCatEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityInvCat(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityInvLoc(UtilityInvLocEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityInvLoc(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        public HttpResponseMessage SaveUtilityInventories(UtilityInvEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilityInventories(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        [System.Web.Http.HttpDelete]
        public HttpResponseMessage DeleteUtilitySalesPersons()
        {
            _importPastelConvWizardService.DeleteUtilitySalesPersons();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        /// <summary>
        /// There is no attribute, but the Delete prefix makes Web API route this action to DELETE
        /// by convention. It returns true once the service call comes back.
        /// </summary>
        public HttpResponseMessage DeleteUtilityProjects()
        {
            _importPastelConvWizardService.DeleteUtilityProjects();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }
        /// <summary>
        /// This action does not consult ModelState and does not pass back a service message. It
        /// replies true once the call returns, and errors show up only as exceptions.
        /// </summary>
        public HttpResponseMessage SaveUtilityProjects(UtilityProjectsEntity entity)
        {
            _importPastelConvWizardService.SaveUtilityProjects(entity);
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage SaveUtilitySalesPersons(UtilitySalesPersonEntity entity)
        {
            var respMsg = string.Empty;
            if (ModelState.IsValid)
            {
                respMsg = _importPastelConvWizardService.SaveUtilitySalesPersons(entity);
                return Request.CreateResponse(HttpStatusCode.OK,
                new Tuple<List<string>, string>(new List<string>(), respMsg));
            }
            return Request.CreateResponse(HttpStatusCode.OK,
            new Tuple<List<string>, string>(ModelState.Keys.SelectMany(k => ModelState[k].Errors)
            .Select(m => m.ErrorMessage).ToList(), respMsg));
        }

        /// <summary>
        /// This takes no input and returns true after the service call completes, like the other
        /// delete actions.
        /// </summary>
        [System.Web.Http.HttpDelete]
        public HttpResponseMessage ClearUtilityTables()
        {
            _importPastelConvWizardService.ClearUtilityTables();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage ImportGLTransHistory([FromBody]ArrayList paramList)
        {
            // Index 0 must be a JSON object, which becomes a JObject and is mapped onto
            // ImportGLTransHistoryEntity by property name. Since ModelState is not consulted and
            // the entity is not a bound parameter, no validation runs before the service call.
            var model = ((Newtonsoft.Json.Linq.JObject)paramList[0]).ToObject<ImportGLTransHistoryEntity>();
            _importPastelConvWizardService.ImportGLTransHistory(model);
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage GetGLAccountSegment()
        {
            _importPastelConvWizardService.GetGLAccountSegment();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

        public HttpResponseMessage GetStoreCodes()
        {
            _importPastelConvWizardService.GetStoreCodes();
            return Request.CreateResponse(HttpStatusCode.OK, true);
        }

    }
}
