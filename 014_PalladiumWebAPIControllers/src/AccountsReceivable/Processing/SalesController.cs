/*
 * Exposes the sales side of accounts receivable as ASP.NET Web API actions. Each action converts
 * its inputs and hands a lambda to the inherited HandleException, which produces the
 * HttpResponseMessage. Most lambdas call SalesService, two call CommonService, and the
 * GetNextDocNumbers overloads call the static CommonFunctions. Many operations come as a pair: a
 * GET overload that takes scalar id, id1 parameters from the URI, and a POST overload that takes
 * an ArrayList body and reads its elements by index. Clients must therefore send array elements in
 * the order each action reads them. The only state the actions share is the service objects built
 * in the constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.Entities.CommonEntity;
using System.Collections.ObjectModel;
using Palladium.BusinessService;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// Derives from the project's own ApiController, which supplies HandleException. Actions
    /// without HttpGet or HttpPost get their verb from Web API's name convention: a name starting
    /// with Get maps to GET, and a name with no verb prefix maps to POST.
    /// </summary>
    public class SalesController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        //Service Injection
        private readonly SalesService _salesService;
        /// <summary>
        /// Read only by GetStatusTypeCode and GetStatusTypeCodeDT. Every other action goes through
        /// _salesService or CommonFunctions.
        /// </summary>
        private readonly CommonService _commonService;
        private readonly SalesPricePickerService _salesPricePickerService;

        /// <summary>
        /// The readonly service fields are assigned only here. Web API's default activator builds a
        /// new controller for each request, so these service objects last for one request and are
        /// not shared between requests.
        /// </summary>
        public SalesController()
        {
            _commonService = new CommonService("", false);
            _salesService = new SalesService();
            _salesPricePickerService = new SalesPricePickerService();
        }

        //Get Next DocNumber in the Entry Screen
        [AllowAnonymous]
        public HttpResponseMessage GetNextDocNumbersSales()
            => HandleException(() =>
            {
                // AllowAnonymous makes Web API skip authorization filters for this action. It
                // takes no input, and the lambda's return value becomes the response through
                // HandleException.
                return _salesService.GetNextDocNumbersSales();
            });

        /// <summary>
        /// Has no verb attribute, so its Get prefix makes it a GET action by convention. It and the
        /// DT variant below are the only actions that use CommonService.
        /// </summary>
        public HttpResponseMessage GetStatusTypeCode() =>
           HandleException(() =>
           {
               return _commonService.GetStatusTypeCode();
           });

        public HttpResponseMessage GetStatusTypeCodeDT() =>
          HandleException(() =>
         {
             // A separate parameterless action over CommonService. Neither status-type action
             // reads anything from the request.
             return _commonService.GetStatusTypeCodeDT();
         });

        //Get Credit NoteReasons in the Entry Screen
        public HttpResponseMessage GetCreditNoteReasons()
            => HandleException(() =>
            {
                // Parameterless lookup. The action is reached as GET because of its Get prefix.
                return _salesService.GetCreditNoteReasons();
            });

        //Get Default Sales Person in the Entry Screen
        public HttpResponseMessage GetDefaultSalesPersonAndDepartment()
            => HandleException(() =>
            {
                // Takes no arguments, so any per-user choice of default is made inside
                // SalesService and not from request data.
                return _salesService.GetDefaultSalesPersonAndDepartment();
            });


        //Get Sales Persons in the Entry Screen
        [AllowAnonymous]
        public HttpResponseMessage GetSalesPersons()
            => HandleException(() =>
            {
                // Anonymous like GetNextDocNumbersSales, so this list can be fetched without
                // passing authorization filters.
                return _salesService.GetSalesPersons();
            });

        //Get Customer Delivery Methods in the Entry Screen
        public HttpResponseMessage GetCustomerDeliveryMethods()
            => HandleException(() =>
            {
                // Parameterless GET by convention, forwarded unchanged.
                return _salesService.GetCustomerDeliveryMethods();
            });

        //Get Get Serial Lot Types in the Entry Screen
        public HttpResponseMessage GetSerialLotTypes(ARSalesType id)
            => HandleException(() =>
            {
                // Model binding turns the id value into ARSalesType before the action runs. The
                // value is forwarded here with no range check.
                return _salesService.GetSerialLotTypes(id);
            });

        public HttpResponseMessage GetCustomerName(string id)
           => HandleException(() =>
           {
               // id is a simple type, so Web API binds it from the route or query string under the
               // name id.
               return _salesService.GetCustomerName(id);
           });

        /// <summary>
        /// Reads only element 0 of the posted array. An empty array makes the ArrayList indexer
        /// throw ArgumentOutOfRangeException, and a null element makes ToString throw
        /// NullReferenceException; both happen inside the lambda given to HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetMinCustomerDate(ArrayList paramList)
           => HandleException(() =>
           {

               return _salesService.GetMinCustomerDate(paramList[0].ToString());
           });


        public HttpResponseMessage GetUserCenterID(string id)
           => HandleException(() =>
           {
               // Single string id from the URI, passed through as is.
               return _salesService.GetUserCenterID(id);
           });


        public HttpResponseMessage GetISTerm(string id)
          => HandleException(() =>
          {
              // URI-bound id forwarded to the service. No conversion happens here.
              return _salesService.GetISTerm(id);
          });

        public HttpResponseMessage GetISCatSettings(string id)
           => HandleException(() =>
           {
               // GET by name convention, with id bound from the URI.
               return _salesService.GetISCatSettings(id);
           });

        [HttpGet]
        public HttpResponseMessage GetInvItemTaxByPart(string id)
            => HandleException(() =>
            {
                // Marked HttpGet explicitly. The part value arrives as id.
                return _salesService.GetInvItemTaxByPart(id);
            });

        [HttpGet]
        public HttpResponseMessage GetOldInvoiceQty(string id, int id1)
           => HandleException(() =>
           {
               // Both parameters are simple types, so Web API binds them from the URI. id1 must be
               // an integer there.
               return _salesService.GetOldInvoiceQty(id, id1);
           });

        [HttpGet]
        public HttpResponseMessage GetPartItemNumber(string id)
           => HandleException(() =>
           {
               return _salesService.GetPartItemNumber(id);
           });

        // Gets the Cash Price
        [HttpGet]
        public HttpResponseMessage GetInvCashPriceData(string id, DateTime id1)
          => HandleException(() =>
          {
              // id1 is a DateTime bound from the URI, so the client must send it as text Web API
              // can parse as a date.
              return _salesService.GetInvCashPriceData(id, id1);
          });

        // Gets the Cash Price Value against the Tendor Type
        [HttpGet]
        public HttpResponseMessage GetInvPriceforResetSalesOnTenderType(string id, string id1)
          => HandleException(() =>
          {
              // Two strings from the URI, forwarded in the same order.
              return _salesService.GetInvPriceforResetSalesOnTenderType(id, id1);
          });

        // Add Rebate Process Line Details
        [HttpGet]
        public HttpResponseMessage AddRebateProcessDetails(RebateProcessDocEntity rebateProcessEntity)
            => HandleException(() =>
            {
                return _salesService.AddRebateProcessDetails(rebateProcessEntity);
            });

        // Add Rebate Process Details
        [HttpGet]
        public HttpResponseMessage AddRebateProcessHeader(RebateProcessDocEntity rebateProcessDocEntity)
           => HandleException(() =>
           {
               return _salesService.AddRebateProcessHeader(rebateProcessDocEntity);
           });

        [HttpGet]
        public HttpResponseMessage GetRepairCharge(string id)
           => HandleException(() =>
           {
               // Explicit GET taking a single id from the URI.
               return _salesService.GetRepairCharge(id);
           });

        public HttpResponseMessage GetDistinctTerm(string id)
           => HandleException(() =>
           {
               // No verb attribute; the Get prefix makes it a GET action.
               return _salesService.GetDistinctTerm(id);
           });

        // get sales person for customer ID
        [AllowAnonymous]
        public HttpResponseMessage GetCustomerSalesPersons(string id)
           => HandleException(() =>
           {
               // Anonymous like the other sales-person lookup, but filtered by the customer id
               // taken from the URI.
               return _salesService.GetCustomerSalesPersons(id);
           });

        //Get Delivery Method Rates in the Entry Screen
        [HttpGet]
        [AllowAnonymous]
        public HttpResponseMessage GetDeliveryMethodList()
            => HandleException(() =>
            {
                // Carries both HttpGet and AllowAnonymous, so it is reachable by GET without
                // authorization filters.
                return _salesService.GetDeliveryMethodList();
            });

        //POSOpt
        public HttpResponseMessage GetERPInformation()
           => HandleException(() =>
              {
                  // Parameterless GET by convention, forwarded straight to SalesService.
                  return _salesService.GetERPInformation();
              });


        // Invoice DocDT Instealment Tab Functions
        [HttpGet]
        public HttpResponseMessage GetSalesAccrualProcess()
            => HandleException(() =>
            {
                // Explicit GET with no input. Any filtering happens inside SalesService.
                return _salesService.GetSalesAccrualProcess();
            });

        [HttpGet]
        public HttpResponseMessage GetEFDTransactionCount(string id)
            => HandleException(() =>
            {
                // Single URI id forwarded unchanged.
                return _salesService.GetEFDTransactionCount(id);
            });

        // Fill DataSet of Sales Invoice for Printing
        [HttpGet]
        public HttpResponseMessage FillDataSalesInvoice(string docNumber, string location, string custName,
                                                          bool isDisplayLogo, bool isDeliveryNote, bool isCustStockCodes)
            => HandleException(() =>
            {
                // All six parameters are simple types bound from the URI by name: docNumber,
                // location, custName and the three flags. They are passed on in the same order.
                return _salesService.FillDataSalesInvoice(docNumber, location, custName, isDisplayLogo, isDeliveryNote, isCustStockCodes);
            });

        [HttpGet]
        public HttpResponseMessage GetTenderTypeDetail(string id)
           => HandleException(() =>
           {
               // Explicit GET taking the tender type id from the URI.
               return _salesService.GetTenderTypeDetail(id);
           });

        [HttpGet]
        public HttpResponseMessage SaveSalesBOM(List<InvBOMEntity> listBOM, byte transactionType, string strDocID,
                bool isAdjust)
            => HandleException(() =>
            {
                // listBOM is a complex List bound from the request body. transactionType is a byte
                // bound from the URI, so it only accepts values from 0 to 255.
                return _salesService.SaveSalesBOM(listBOM, transactionType, strDocID, isAdjust);
            });


        // Get Pricelist DocId By DocNumber

        [HttpGet]
        public HttpResponseMessage GetPricelistbyDocId(string id)
           => HandleException(() =>
           {
               // GET with one id, forwarded to the price-list lookup.
               return _salesService.GetPricelistbyDocId(id);
           });

        // Gets the tender type exemplated
        [HttpGet]
        public HttpResponseMessage GetTop1FromTblTenderTypes(string strTenderType)
            => HandleException(() =>
            {
                // The parameter is named strTenderType rather than id, so the query-string key
                // must be strTenderType for Web API to bind it.
                return _salesService.GetTop1FromTblTenderTypes(strTenderType);
            });

        [HttpGet]
        public HttpResponseMessage GetMurchantCopyPrintDetails(string id)
            => HandleException(() =>
            {
                // Explicit GET over a single id.
                return _salesService.GetMurchantCopyPrintDetails(id);
            });

        [HttpPost]
        public HttpResponseMessage UpdateCustomerInfo(ArrayList paramList)
           => HandleException(() =>
           {
               // Element 0 becomes a decimal. Convert.ToString turns element 1 back into JSON
               // text, whether it arrived as a JSON array or as a string, and DeserializeObject
               // reparses it as a jagged array: for example, [["a","b"],["c"]] gives two rows
               // holding two and one values. Element 2 must be non-null for ToString.
               return _salesService.UpdateCustomerInfo(Convert.ToDecimal(paramList[0]),
                                                   JsonConvert.DeserializeObject<string[][]>(Convert.ToString(paramList[1])), paramList[2].ToString());
           });

        [HttpPost]
        public HttpResponseMessage ProcessInvoiceConvertReq(ArrayList paramList)
          => HandleException(() =>
          {
              // Element 0 is reparsed from its JSON text into a SalesHelperEntity.
              // ProcessInvoiceConvert below takes the same entity type directly from the body
              // instead.
              return _salesService.ProcessInvoiceConvertReq(JsonConvert.DeserializeObject<SalesHelperEntity>(Convert.ToString(paramList[0])));
          });

        // Get inventory details

        public HttpResponseMessage GetInvInformation(string id, string id1, string barCode, DateTime docDate, string unit)
          => HandleException(() =>
          {
              // GET by convention. All five values, including docDate as a DateTime, are bound
              // from the URI by their parameter names.
              return _salesService.GetInvInformation(id, id1, barCode, docDate, unit);
          });

        public HttpResponseMessage GetCustomerDeliveryLocation(string id, string id1)
           => HandleException(() =>
           {
               // GET overload with both values in the URI. The POST overload below serves the same
               // service call from an array body.
               return _salesService.GetCustomerDeliveryLocation(id, id1);
           });

        [HttpPost]
        public HttpResponseMessage GetCustomerDeliveryLocation(ArrayList paramList)
          => HandleException(() =>
          {
              // Convert.ToString maps a null element to an empty string, so a missing value
              // reaches the service as "" rather than failing here.
              return _salesService.GetCustomerDeliveryLocation(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
          });

        public HttpResponseMessage GetImageCount(string id)
          => HandleException(() =>
          {
              // Single id forwarded by GET convention.
              return _salesService.GetImageCount(id);
          });

        public HttpResponseMessage GetImageCountForPartNumbers(string id)
          => HandleException(() =>
          {
              // GET form that takes the part numbers in the id URI value.
              return _salesService.GetImageCountForPartNumbers(id);
          });

        [HttpPost]
        public HttpResponseMessage GetImageCountForPartNumbers(ArrayList paramList)
         => HandleException(() =>
         {
             // POST form of the same lookup. It reads element 0 with Convert.ToString, so a null
             // element becomes an empty string.
             return _salesService.GetImageCountForPartNumbers(Convert.ToString(paramList[0]));
         });

        public HttpResponseMessage GetDimensionProfile(string id)
            => HandleException(() =>
            {
                // GET by name convention, with one URI id.
                return _salesService.GetDimensionProfile(id);
            });

        // GET: api/Sales/GetStockAvail
        public HttpResponseMessage GetStockAvail(string id, string id1, bool id3 = false)
           => HandleException(() =>
           {
               // id3 is optional and defaults to false when the query string leaves it out.
               return _salesService.GetStockAvail(id, id1, id3);
           });

        public HttpResponseMessage GetInvSerialType(string id)
            => HandleException(() =>
            {
                // Single id, GET by convention.
                return _salesService.GetInvSerialType(id);
            });

        public HttpResponseMessage GetInvSerialTypeData(string id, decimal id1, bool id2)
           => HandleException(() =>
           {
               // The GET form binds the decimal and the bool from the URI.
               return _salesService.GetInvSerialTypeData(id, id1, id2);
           });

        [HttpPost]
        public HttpResponseMessage GetInvSerialTypeData(ArrayList paramList)
           => HandleException(() =>
           {
               // Element 1 goes through Convert.ToDecimal (a JSON 12.5 becomes 12.5m, and null
               // becomes 0). Element 2 goes through Convert.ToBoolean, where null becomes false
               // and text other than true or false throws FormatException.
               return _salesService.GetInvSerialTypeData(Convert.ToString(paramList[0]), Convert.ToDecimal(paramList[1]), Convert.ToBoolean(paramList[2]));
           });

        public HttpResponseMessage GetDimProSales(string id)
            => HandleException(() =>
            {
                // GET by convention over a single id.
                return _salesService.GetDimProSales(id);
            });



        [HttpPost]
        public HttpResponseMessage GetInvUpsellList(ArrayList paramList)
           => HandleException(() =>
           {
               // Elements 0 and 1 use ToString, so null there throws. Element 2 is converted to
               // int and then cast to ARSalesType, which accepts any integer, even one that
               // matches no enum member. Element 3 becomes a decimal.
               return _salesService.GetInvUpsellList(paramList[0].ToString(), paramList[1].ToString(),
                                          (ARSalesType)Convert.ToInt32(paramList[2]), Convert.ToDecimal(paramList[3]));
           });

        public HttpResponseMessage GetMarginPercentage(string id)
            => HandleException(() =>
            {
                // Single URI id forwarded unchanged.
                return _salesService.GetMarginPercentage(id);
            });

        public HttpResponseMessage GetPallet()
           => HandleException(() =>
           {
               // Parameterless GET by convention.
               return _salesService.GetPallet();
           });

        public HttpResponseMessage GetDistance(string id, string id1)
           => HandleException(() =>
           {
               // Two strings from the URI, kept in order.
               return _salesService.GetDistance(id, id1);
           });

        public HttpResponseMessage GetDeliveryMethodRateBillingWithTax(string id)
            => HandleException(() =>
            {
                // GET by convention with one URI id.
                return _salesService.GetDeliveryMethodRateBillingWithTax(id);
            });

        public HttpResponseMessage GetInvDocJournalData(string id)
            => HandleException(() =>
            {
                // GET with one id, forwarded to the journal lookup.
                return _salesService.GetInvDocJournalData(id);
            });

        public HttpResponseMessage GetJournalCenterData(long id, bool id1)
            => HandleException(() =>
            {
                // id must parse as long and id1 as bool from the URI.
                return _salesService.GetJournalCenterData(id, id1);
            });

        public HttpResponseMessage RemoveCenterAllocation(long id, bool id1)
           => HandleException(() =>
           {
               // Has no verb attribute and no verb prefix, so Web API's convention makes this a
               // POST action. Its simple parameters are still bound from the URI.
               return _salesService.RemoveCenterAllocation(id, id1);
           });

        public HttpResponseMessage GetInvoiceDocRevisionNumber(string id, int id1)
           => HandleException(() =>
           {
               // GET form. The revision lookup needs a document id and an integer.
               return _salesService.GetInvoiceDocRevisionNumber(id, id1);
           });

        [HttpPost]
        public HttpResponseMessage GetInvoiceDocRevisionNumber(ArrayList paramList)
          => HandleException(() =>
          {
              // Array form of the same lookup. Convert.ToInt32 turns a null element 1 into 0.
              return _salesService.GetInvoiceDocRevisionNumber(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]));
          });

        [HttpGet]
        public HttpResponseMessage CheckRevisionNumber(string id, int id1)
           => HandleException(() =>
           {
               // Explicit GET over the string and int pair.
               return _salesService.CheckRevisionNumber(id, id1);
           });

        [HttpPost]
        public HttpResponseMessage CheckRevisionNumber(ArrayList paramList)
        => HandleException(() =>
        {
            // POST counterpart reading elements 0 and 1 in the same order as the GET parameters.
            return _salesService.CheckRevisionNumber(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]));
        });

        public HttpResponseMessage GetRevisionNumber(string id, int id1)
           => HandleException(() =>
           {
               // Two-argument GET form. The ArrayList overload further down calls a four-argument
               // service method instead.
               return _salesService.GetRevisionNumber(id, id1);
           });

        //arraylist(0=arsalestype,1=customerid,2=custname,3=isorder,4=autotransaction)
        public HttpResponseMessage NavigateSalesByCustomer(ArrayList paramList)
           => HandleException(() =>
           {
               // The non-verb name and missing attribute make this a POST action by convention,
               // which suits the ArrayList body. The plain cast to ARSalesType does not check that
               // the integer names a defined member.
               var arSalesType = (ARSalesType)Convert.ToInt32(paramList[0]);
               // This direct string cast, unlike Convert.ToString, throws InvalidCastException if
               // the element arrived as a number or other non-string. A null element stays null.
               var customerID = (string)paramList[1];
               var custName = (string)paramList[2];
               bool _isAutoTransition = false, _isOrder = false;

               // The initial false values are overwritten at once. Convert.ToBoolean maps null to
               // false and parses the text true or false regardless of case.
               _isOrder = Convert.ToBoolean(paramList[3]);
               _isAutoTransition = Convert.ToBoolean(paramList[4]);

               return _salesService.NavigateDocumentNumberByCustomer(arSalesType, customerID, custName,
                                                                    _isOrder, _isAutoTransition);
           });

        //arraylist(0=arsaletype,1=docNumber,2=isorder,3=isAutoTransition,4=recordType)
        public HttpResponseMessage NavigateSalesByNumber(ArrayList paramList)
          => HandleException(() =>
          {
              // Follows the index layout in the comment above: 0 is the type, 1 the document id, 2
              // and 3 the flags, and 4 the record type. Like the customer variant, it is a POST
              // action by convention.
              var arSalesType = (ARSalesType)Convert.ToInt32(paramList[0]);
              var strDocID = (string)paramList[1];
              bool _isOrder = false, _isAutoTransaction = false;
              _isOrder = Convert.ToBoolean(paramList[2]);
              _isAutoTransaction = Convert.ToBoolean(paramList[3]);

              // Direct string cast, so element 4 must be a string or null. Any other type throws
              // InvalidCastException.
              var _strRecordType = (string)paramList[4];

              return _salesService.NavigateDocumentNumberByNumber(arSalesType, strDocID, _isOrder, _isAutoTransaction, _strRecordType);
          });

        [AllowAnonymous]
        public HttpResponseMessage GetDeliveryMethodRateBilling(string id)
            => HandleException(() =>
            {
                // Anonymous lookup of billing rates by a URI id.
                return _salesService.GetDeliveryMethodRateBilling(id);
            });

        // GET: api/Sales/GetInvContainerList
        public HttpResponseMessage GetInvContainerList(string id, string id1)
          => HandleException(() =>
          {
              // Two URI strings, GET by convention.
              return _salesService.GetInvContainerList(id, id1);
          });

        // GET: api/Sales/GetPriceListByDocDate
        public HttpResponseMessage GetPriceListByDocDate(string id, string id1, DateTime id2, string id3)
           => HandleException(() =>
           {
               // id2 is the document date, bound from the URI as a DateTime. The other three are
               // strings.
               return _salesService.GetPriceListByDocDate(id, id1, id2, id3);
           });

        public HttpResponseMessage GetPriceListByDocDateForPartNumbers(string id, string id1)
          => HandleException(() =>
          {
              // GET form of the part-number price lookup.
              return _salesService.GetPriceListByDocDateForPartNumbers(id, id1);
          });

        [HttpPost]
        public HttpResponseMessage GetPriceListByDocDateForPartNumbers(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form that reads two elements with Convert.ToString, so null elements become
            // empty strings.
            return _salesService.GetPriceListByDocDateForPartNumbers(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
        });

        //get sales order document
        public HttpResponseMessage GetOrderDoc(string id)
          => HandleException(() =>
          {
              // Single document id, GET by convention.
              return _salesService.GetOrderDoc(id);
          });


        //get sales order quote document
        public HttpResponseMessage GetOrderDocQ(string id)
          => HandleException(() =>
          {
              // GET form for the quote document.
              return _salesService.GetOrderDocQ(id);
          });

        [HttpPost]
        public HttpResponseMessage GetOrderDocQ(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form. It reads only element 0.
            return _salesService.GetOrderDocQ(Convert.ToString(paramList[0]));
        });

        public HttpResponseMessage GetOrderDocDT(string id, int id1, int id2, string id3)
         => HandleException(() =>
         {
             // Four URI-bound values, the middle two integers, forwarded in order.
             return _salesService.GetOrderDocDT(id, id1, id2, id3);
         });

        //get sales invoice document
        public HttpResponseMessage GetInvoiceDoc(string id)
         => HandleException(() =>
         {
             // GET form of the invoice document lookup.
             return _salesService.GetInvoiceDoc(id);
         });

        [HttpPost]
        public HttpResponseMessage GetInvoiceDoc(ArrayList paramList)
       => HandleException(() =>
       {
           // POST form over element 0.
           return _salesService.GetInvoiceDoc(Convert.ToString(paramList[0]));
       });

        public HttpResponseMessage GetInvoiceDocDT(string id, int id1, int id2, bool id3, string id4)
           => HandleException(() =>
           {
               // The GET form passes all five URI values, including id4.
               return _salesService.GetInvoiceDocDT(id, id1, id2, id3, id4);
           });


        /// <summary>
        /// Supplies string.Empty for the fifth service argument, so a POST caller cannot set the
        /// value that the GET form passes as id4.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvoiceDocDT(ArrayList paramList)
        => HandleException(() =>
        {
            //arraylist(0=strDocID,1=intModuleNo,2=intPartNumberID,3=isCheckBatchNumber);
            return _salesService.GetInvoiceDocDT(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]),
                         Convert.ToInt32(paramList[2]), Convert.ToBoolean(paramList[3]), string.Empty);
        });


        //get SalesOrder Document In Data Export
        public HttpResponseMessage GetOrderDocDataSales(string id)
         => HandleException(() =>
         {
             // The route name ends in Sales, but the service method is GetOrderDocData.
             return _salesService.GetOrderDocData(id);
         });

        [HttpPost]
        public HttpResponseMessage GetOrderDocDataSales(ArrayList paramList)
         => HandleException(() =>
         {
             // POST counterpart mapping to the same GetOrderDocData service call.
             return _salesService.GetOrderDocData(Convert.ToString(paramList[0]));
         });

        public HttpResponseMessage GetOrderDocumentDT(string id, int id1, int id2)
         => HandleException(() =>
         {
             // Calls GetOrderDocDTData with string.Empty as the last argument. The route never
             // exposes that argument.
             return _salesService.GetOrderDocDTData(id, id1, id2, string.Empty);
         });

        /// <summary>
        /// POST form with the same fixed empty last argument and the three elements in the order
        /// the comment gives.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOrderDocumentDT(ArrayList paramList)
          => HandleException(() =>
          {
              //arraylist(0=strDocID,1=intModuleNo,2=intPartNumberID)
              return _salesService.GetOrderDocDTData(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]),
                                                  Convert.ToInt32(paramList[2]), string.Empty);
          });

        //Get Account Description

        public HttpResponseMessage GetAccountDesc(string id)
           => HandleException(() =>
           {

               // Single id, GET by convention.
               return _salesService.GetAccountDesc(id);
           });


        //Get Inv Material Profile Image Count

        public HttpResponseMessage GetInvImgCount(string id)
           => HandleException(() =>
           {

               // The route is GetInvImgCount, but the service method is GetInvImageCount.
               return _salesService.GetInvImageCount(id);
           });


        //Get Dimension List

        public HttpResponseMessage GetDimensionList(string id)
           => HandleException(() =>
           {

               // One URI id forwarded.
               return _salesService.GetDimensionList(id);
           });


        // Get Voucher Print Count

        public HttpResponseMessage GetVoucherPrintCount(string id)
           => HandleException(() =>
           {

               // GET by convention with one id.
               return _salesService.GetVoucherPrintCount(id);
           });

        //Get Inventory Image Count

        public HttpResponseMessage GetInventoryImageCount()
           => HandleException(() =>
           {

               // Parameterless, unlike GetInvImgCount, which takes an id.
               return _salesService.GetInventoryImageCount();
           });

        // Get Voucher ReoPrint Count

        public HttpResponseMessage GetVoucherReprintCount(string id)
           => HandleException(() =>
           {

               // Single id forwarded to the reprint count.
               return _salesService.GetVoucherReprintCount(id);
           });

        public HttpResponseMessage GetInvoiceDocDTSerialDataByPartNumber(string id, string id1)
           => HandleException(() =>
           {

               // GET form taking both values from the URI.
               return _salesService.GetInvoiceDocDTSerialDataByPartNumber(id, id1);
           });

        [HttpPost]
        public HttpResponseMessage GetInvoiceDocDTSerialDataByPartNumber(ArrayList paramList)
           => HandleException(() =>
           {

               // POST form that reads two elements in the same order as id and id1.
               return _salesService.GetInvoiceDocDTSerialDataByPartNumber(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
           });

        public HttpResponseMessage GetInvoiceDocDTSerialData(string id, int id1)
           => HandleException(() =>
           {

               // The second value is an int from the URI.
               return _salesService.GetInvoiceDocDTSerialData(id, id1);
           });

        public HttpResponseMessage GetOrderDocDTSerialData(string id, int id1)
           => HandleException(() =>
           {

               // Order-side counterpart of the invoice serial lookup, with the same parameter
               // shape.
               return _salesService.GetOrderDocDTSerialData(id, id1);
           });

        public HttpResponseMessage GetInvoiceDocDTSerialDataForAdjust(string id, int id1)
           => HandleException(() =>
           {

               // Same parameter shape as the serial-data lookups, calling the adjust variant.
               return _salesService.GetInvoiceDocDTSerialDataForAdjust(id, id1);
           });

        public HttpResponseMessage GetCustomerTenderType(string id)
           => HandleException(() =>
           {
               // GET by convention with one id.
               return _salesService.GetCustomerTenderType(id);
           });

        [HttpPost]
        public HttpResponseMessage GetOrderDocDTForLoadDoc(ArrayList paramList)
            => HandleException(() =>
            {
                //arraylist(0=strDocID,1=InvoiceEntity,2=intModuleNo,3=PriceLevel,4=strUOM,5=blnUpateTag,6=loginUser);
                var invoice = ((JObject)paramList[1]).ToObject<InvoiceDocEntity>();
                // Needs at least seven elements; a shorter array makes the indexer throw inside
                // the lambda. The JObject cast above throws InvalidCastException unless element 1
                // arrived as a JSON object.
                var _strDocID = Convert.ToString(paramList[0]);
                var _strPartNumber = Convert.ToString(paramList[1]);
                var _intModuleNo = Convert.ToInt32(paramList[2]);
                var _intPriceLevel = Convert.ToInt32(paramList[3]);
                var _strUOM = Convert.ToString(paramList[4]);
                var _blnUpateTag = Convert.ToBoolean(paramList[5]);
                var _strLoginUser = Convert.ToString(paramList[6]);

                return _salesService.GetOrderDocDTForLoadDoc(_strDocID, _strPartNumber, _intModuleNo, _intPriceLevel,
                                                                          _strUOM, _blnUpateTag, _strLoginUser);
            });

        /// <summary>
        /// Element 1 must be a JSON object for the JObject cast.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOrderDocDTForLoadDocConversion(ArrayList paramList)
          => HandleException(() =>
          {
              //arraylist(0 = strDocID,1= Invoice,2= gpCalcInvLevel,3= lppGPcalc)
              var _invoice = ((JObject)paramList[1]).ToObject<InvoiceDocEntity>();
              var _strDocID = Convert.ToString(paramList[0]);
              // Elements 2 and 3 go through int casts into the two GP calculation enums. Neither
              // cast checks that the number is a defined member.
              var _invoiceGPCal = (GPCalcInvLevelEnum)Convert.ToInt32(paramList[2]);
              var _lppGPCalcMethod = (GPCalcLPPEnum)Convert.ToInt32(paramList[3]);

              return _salesService.GetOrderDocDTForLoadDocConversion(_strDocID, _invoiceGPCal, _lppGPCalcMethod);
          });

        [HttpPost]
        public HttpResponseMessage GetOrderDocDTSerialDataForLoadDocConversion(ArrayList paramList)
         => HandleException(() =>
         {
             // Only elements 0 and 1 are read, as a string and an int.
             var _strDocID = Convert.ToString(paramList[0]);
             var _intDtID = Convert.ToInt32(paramList[1]);
             return _salesService.GetOrderDocDTSerialDataForLoadDocConversion(_strDocID, _intDtID);
         });

        [HttpPost]
        public HttpResponseMessage GetOrderDocDTForConversion(ArrayList paramList)
          => HandleException(() =>
          {
              //arraylist(0=strDocID,1=intDtID,2=Boolean)
              var _strDocID = Convert.ToString(paramList[0]);
              // Reads elements 1 and 2 as int and bool. Null elements become 0 and false.
              var _intDtID = Convert.ToInt32(paramList[1]);
              var _IsInvoice = Convert.ToBoolean(paramList[2]);
              return _salesService.GetOrderDocDTForConversion(_strDocID, _intDtID, _IsInvoice);
          });


        //Get Document Reference Number

        [HttpGet]
        public HttpResponseMessage GetDocumentsForReference(string id, string id1, string id2)
          => HandleException(() =>
          {

              // Three strings from the URI, forwarded in the same order.
              return _salesService.GetDocumentsForReference(id, id1, id2);
          });


        [HttpGet]
        public HttpResponseMessage UpdateSalesPersonToLines(bool id, InvoiceDocEntity id1, bool id2)
          => HandleException(() =>
          {

              // The two bools come from the URI, while the InvoiceDocEntity in the middle is a
              // complex type that Web API binds from the request body.
              return _salesService.UpdateSalesPersonToLines(id, id1, id2);
          });

        [HttpPost]
        public HttpResponseMessage SaveOptionalFieldsAutoComplete(ArrayList paramList)
         => HandleException(() =>
         {
             // Element 0 must arrive as a JSON array, or the JArray cast throws
             // InvalidCastException. Each array item becomes an AutoCompleteEntity.
             var pqAutoCompleteEntity = ((JArray)paramList[0]).ToObject<List<AutoCompleteEntity>>();
             return _salesService.SaveOptionalFieldsAutoComplete(pqAutoCompleteEntity);
         });

        //Get Revision Number and retunr list
        [HttpPost]
        public HttpResponseMessage GetRevisionNumber(ArrayList param)
        {
            //param (1)--  DocNumbers,(2)-- ModuleNumber,(3)--  IsRevAdjust,(4)--  TransactionType
            string docNumber = Convert.ToString(param[0]);
            // These conversions run before HandleException is entered, so an exception from them
            // leaves the action without passing through HandleException.
            int moduleNumber = Convert.ToInt32(param[1]);
            bool isRevAdjust = Convert.ToBoolean(param[2]);
            int transType = Convert.ToInt32(param[3]);

            // Any integer converts to ARSalesType here, including values that match no enum
            // member.
            ARSalesType transactionType = (ARSalesType)transType;

            return HandleException(() =>
            {
                // Calls the four-argument service overload, unlike the GET form, which sends two
                // arguments.
                return _salesService.GetRevisionNumber(docNumber, moduleNumber, isRevAdjust, transactionType);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInventoryUpsellsData(ArrayList paramList)
            => HandleException(() =>
            {
                //arraylist(0=DocID, 1=partNo, 2=Doc Dat)
                var _strDocID = Convert.ToString(paramList[0]);
                // Convert.ToDateTime maps a null element to DateTime.MinValue and parses string
                // elements using the current culture.
                var _strPartNumber = Convert.ToString(paramList[1]);
                var dteDocDate = Convert.ToDateTime(paramList[2]);
                return _salesService.GetInventoryUpsellsData(_strDocID, _strPartNumber, dteDocDate);
            });

        [HttpPost]
        public HttpResponseMessage GetInventoryAlternateData(ArrayList paramList)
           => HandleException(() =>
           {
               //arraylist(0=DocID, 1=partNo, 2=UOM)
               var _strDocID = Convert.ToString(paramList[0]);
               // Three elements, all read with Convert.ToString, so nulls become empty strings.
               var _strPartNumber = Convert.ToString(paramList[1]);
               var _strUom = Convert.ToString(paramList[2]);
               return _salesService.GetInventoryAlternateData(_strDocID, _strPartNumber, _strUom);
           });

        [HttpGet]
        public HttpResponseMessage GetPickTicketsData(string id)
           => HandleException(() =>
           {
               // GET form of the pick-ticket lookup.
               return _salesService.GetPickTicketsData(id);
           });

        [HttpPost]
        public HttpResponseMessage GetPickTicketsData(ArrayList paramList)
          => HandleException(() =>
          {
              // POST form, element 0 only.
              return _salesService.GetPickTicketsData(Convert.ToString(paramList[0]));
          });


        [HttpGet]
        public HttpResponseMessage GetWHCompareData(string id)
         => HandleException(() =>
         {
             // Explicit GET with one id.
             return _salesService.GetWHCompareData(id);
         });

        [HttpPost]
        public HttpResponseMessage OptDocLinesUpdate(ArrayList paramList)
       => HandleException(() =>
       {
           //ArrayList(0:strWHCompareDetailsLines, )
           ObservableCollection<OptDocLinesGridDataFillEntity> optDocLinesObservableCollection = new ObservableCollection<OptDocLinesGridDataFillEntity>();
           // The deserialized collection replaces the one created on the line above. It is then
           // copied to a List because the service takes a List.
           optDocLinesObservableCollection = JsonConvert.DeserializeObject<ObservableCollection<OptDocLinesGridDataFillEntity>>(Convert.ToString(paramList[0]));

           return _salesService.OptDocLinesUpdate(optDocLinesObservableCollection.ToList());

       });



        [HttpGet]
        public HttpResponseMessage GetSalesREDataFromPickedRE(string id)
          => HandleException(() =>
          {
              // Single id forwarded.
              return _salesService.GetSalesREDataFromPickedRE(id);
          });


        [HttpGet]
        public HttpResponseMessage GetSalesREDTEntity(string id)
         => HandleException(() =>
         {
             // Explicit GET with one id.
             return _salesService.GetSalesREDTEntity(id);
         });


        [HttpGet]
        public HttpResponseMessage GetInventoryDataForPartNumber(string id, string unit)
           => HandleException(() =>
           {
               // GET form that binds both id and unit from the URI.
               return _salesService.GetInventoryDataForPartNumber(id, unit);
           });

        [HttpPost]
        public HttpResponseMessage GetInventoryDataForPartNumber(ArrayList paramList)
         => HandleException(() =>
         {
             // POST form that always sends an empty unit. Only the GET form can pass a unit.
             return _salesService.GetInventoryDataForPartNumber(Convert.ToString(paramList[0]), string.Empty);
         });

        [HttpGet]
        public HttpResponseMessage GetIncompatibleStorageSubCatDataForPartNumber(string id1
           , string id2, string id3, string id4)
        => HandleException(() =>
        {
            // The parameters are named id1 to id4 with no id, so the query-string keys must use
            // those exact names.
            return _salesService.GetIncompatibleStorageSubCatDataForPartNumber(id1, id2, id3, id4);
        });

        [HttpGet]
        public HttpResponseMessage GetCustomerTransactionCount(string id)
           => HandleException(() =>
           {
               // One URI id forwarded.
               return _salesService.GetCustomerTransactionCount(id);
           });

        [HttpPost]
        public HttpResponseMessage UpdateOrderDocument(ArrayList paramList)
        => HandleException(() =>
        {
            // (DateTime) is an unboxing cast, so element 0 must already be a boxed DateTime; a
            // string or other type throws InvalidCastException. Elements 1 to 3 must be non-null
            // for ToString.
            return _salesService.UpdateOrderDocument((DateTime)paramList[0], paramList[1].ToString(),
                                                  paramList[2].ToString(), paramList[3].ToString());
        });

        [HttpPost]
        public HttpResponseMessage UpdateCustomers(ArrayList paramList)
       => HandleException(() =>
       {
           // Two elements read with ToString, so both must be present and non-null.
           return _salesService.UpdateCustomers(paramList[0].ToString(), paramList[1].ToString());
       });

        [HttpPost]
        public HttpResponseMessage UpdatePickTickets(ArrayList paramList)
          => HandleException(() =>
          {
              // Only element 0 is used.
              return _salesService.UpdatePickTickets(paramList[0].ToString());
          });

        [HttpPost]
        public HttpResponseMessage RemoveSalesDocument(ArrayList paramList)
          => HandleException(() =>
          {
              // Expects five elements: four read with ToString, which throws on null, and a fifth
              // read with Convert.ToBoolean, where null gives false.
              return _salesService.RemoveSalesDocument(paramList[0].ToString(), paramList[1].ToString(),
                                                  paramList[2].ToString(), paramList[3].ToString(), Convert.ToBoolean(paramList[4]));
          });

        public HttpResponseMessage GetInvoiceDocDTVocher(string id)
           => HandleException(() =>
           {
               // GET by convention with one id.
               return _salesService.GetInvoiceDocDTVocher(id);
           });


        public HttpResponseMessage GetEnvironmentSetting(string id)
         => HandleException(() =>
         {
             // Single id forwarded.
             return _salesService.GetEnvironmentSetting(id);
         });

        [HttpPost]
        public HttpResponseMessage SaveSalesClickOperation(SalesSaveDocSetEntity salesSaveDocSetEntity)
          => HandleException(() =>
          {
              // The whole SalesSaveDocSetEntity is bound from the POST body and passed through
              // without any checks here.
              return _salesService.SaveSalesClickOperation(salesSaveDocSetEntity);
          });

        //Get Invoice Amount For the given Document And sum for voucher amount with condition TenderName='Voucher
        [HttpGet]
        public HttpResponseMessage GetInvoiceAmountForDocument(string id)
         => HandleException(() =>
         {
             // Single id from the URI.
             return _salesService.GetInvoiceAmountForDocument(id);
         });

        //Get Customer Details For CustomersPage
        [HttpGet]
        public HttpResponseMessage GetCustomerForCreditCheck(string id)
          => HandleException(() =>
          {
              // Explicit GET with one id.
              return _salesService.GetCustomerForCreditCheck(id);
          });

        //Get Documents Using Reference (ARSalesType Enum,Reference,customerID)
        [HttpGet]
        public HttpResponseMessage GetDocumentsUsingReference(ARSalesType id, string id1, string id2)
         => HandleException(() =>
         {
             // id binds to ARSalesType from the URI, while id1 and id2 are the reference and the
             // customer, as the comment above says.
             return _salesService.GetDocumentsUsingReference(id, id1, id2);
         });

        // Get Location Security data
        [HttpGet]
        public HttpResponseMessage GetLocationSecurityData()
          => HandleException(() =>
          {
              // Parameterless. Any user filtering happens in the service.
              return _salesService.GetLocationSecurityData();
          });

        // Get Location Bin Security data
        [HttpGet]
        public HttpResponseMessage GetLocationBinSecurityData()
         => HandleException(() =>
         {
             // Parameterless counterpart for bins.
             return _salesService.GetLocationBinSecurityData();
         });

        [HttpGet]
        public HttpResponseMessage GetCustomerReturnData()
       => HandleException(() =>
       {
           // Explicit GET with no input.
           return _salesService.GetCustomerReturnData();
       });


        // get inv ext stock details And Get Location No user Security 
        [HttpGet]
        public HttpResponseMessage GetInvExtStockData(string id, string id1)
        => HandleException(() =>
        {
            // GET form with two URI strings.
            return _salesService.GetInvExtStockData(id, id1);
        });

        [HttpPost]
        public HttpResponseMessage GetInvExtStockData(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form with two elements. Nulls become empty strings.
            return _salesService.GetInvExtStockData(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
        });

        [HttpGet]
        public HttpResponseMessage GetFirstInstallmentDate(string id)
         => HandleException(() =>
         {
             // Single id forwarded.
             return _salesService.GetFirstInstallmentDate(id);
         });

        // Get Tender Type Details
        [HttpGet]
        public HttpResponseMessage GetTenderTypeData(string id)
         => HandleException(() =>
         {
             // Explicit GET with one id.
             return _salesService.GetTenderTypeData(id);
         });
       
        [HttpGet]
        public HttpResponseMessage GetPickTicketsDTData(string id, bool id1 = false)
            => HandleException(() =>
            {
                // id1 is optional and is false when omitted from the query string.
                return _salesService.GetPickTicketsDTData(id, id1);
            });

        [HttpGet]
        public HttpResponseMessage GetPickedItemsForDocConversion(string id, bool id1 = false)
           => HandleException(() =>
           {
               // GET form in which the caller may set id1.
               return _salesService.GetPickedItemsForDocConversion(id, id1);
           });

        [HttpPost]
        public HttpResponseMessage GetPickedItemsForDocConversion(ArrayList paramList)
         => HandleException(() =>
         {
             // The POST form always passes false for the second argument.
             return _salesService.GetPickedItemsForDocConversion(Convert.ToString(paramList[0]), false);
         });

        /// <summary>
        /// Reads four elements with ToString in the order the inline comment lists, so every
        /// element must be present and non-null.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPickTicketsDTSerialForDocConversion(ArrayList paramList)
         => HandleException(() =>
         {
             //pqPickedLineID+","+pqOrderDocID+","+pqSerialDTID+","+pqSerial
             return _salesService.GetPickTicketsDTSerialForDocConversion(paramList[0].ToString(), paramList[1].ToString(),
                 paramList[2].ToString(), paramList[3].ToString());
         });

        [HttpPost]
        public HttpResponseMessage GetPickTicketsDTBinForDocConversion(ArrayList paramList)
         => HandleException(() =>
         {
             // Two elements, both required to be non-null for ToString.
             return _salesService.GetPickTicketsDTBinForDocConversion(paramList[0].ToString(),
                 paramList[1].ToString());
         });

        [HttpGet]
        public HttpResponseMessage GetOrderDocDTSerialForMulSOSQConversion(string id, int id1)
        => HandleException(() =>
        {
            // The string id and the int id1 both come from the URI.
            return _salesService.GetOrderDocDTSerialForMulSOSQConversion(id, id1);
        });


        [HttpGet]
        public HttpResponseMessage GetPickedDataForMulSOSQDoc(string id)
        => HandleException(() =>
        {
            // Single id forwarded.
            return _salesService.GetPickedDataForMulSOSQDoc(id);
        });


        [HttpGet]
        public HttpResponseMessage GetOrderDocDA(string id)
          => HandleException(() =>
          {
              // GET form.
              return _salesService.GetOrderDocDA(id);
          });

        [HttpPost]
        public HttpResponseMessage GetOrderDocDA(ArrayList paramList)
         => HandleException(() =>
         {
             // POST form that reads element 0.
             return _salesService.GetOrderDocDA(Convert.ToString(paramList[0]));
         });

        [HttpGet]
        public HttpResponseMessage GetInvIssReqDoc(string id)
          => HandleException(() =>
          {
              // Explicit GET with one id.
              return _salesService.GetInvIssReqDoc(id);
          });

        [HttpGet]
        public HttpResponseMessage GetOrderDocDADT(string id, bool id1)
          => HandleException(() =>
          {
              // GET form in which id1 is supplied by the caller.
              return _salesService.GetOrderDocDADT(id, id1);
          });



        [HttpPost]
        public HttpResponseMessage GetOrderDocDADT(ArrayList paramList)
         => HandleException(() =>
         {
             // The POST form fixes the second argument to false.
             return _salesService.GetOrderDocDADT(Convert.ToString(paramList[0]), false);
         });


        [HttpGet]
        public HttpResponseMessage GetInvIssReqDocDT(string id)
          => HandleException(() =>
          {
              // Single id from the URI.
              return _salesService.GetInvIssReqDocDT(id);
          });

        [HttpGet]
        public HttpResponseMessage GetOrderDocDADTSerialData(string id)
         => HandleException(() =>
         {
             // GET form.
             return _salesService.GetOrderDocDADTSerialData(id);
         });

        [HttpPost]
        public HttpResponseMessage GetOrderDocDADTSerialData(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form over element 0.
            return _salesService.GetOrderDocDADTSerialData(Convert.ToString(paramList[0]));
        });


        [HttpGet]
        public HttpResponseMessage GetInvIssReqDTSerialData(string id)
         => HandleException(() =>
         {
             // Explicit GET with one id.
             return _salesService.GetInvIssReqDTSerialData(id);
         });

        [HttpGet]
        public HttpResponseMessage GetPartNumbers(string id)
        => HandleException(() =>
        {
            // The route is GetPartNumbers, but the service method is spelled GetPartnumbers.
            return _salesService.GetPartnumbers(id);
        });

        [HttpGet]
        public HttpResponseMessage GetUserData(ARSalesType id, string id1)
         => HandleException(() =>
         {
             // id is bound as ARSalesType and id1 as a string, both from the URI.
             return _salesService.GetUserData(id, id1);
         });


        public HttpResponseMessage GetDimProLinesForLoadDimensions(string id)
           => HandleException(() =>
           {
               // GET by convention with one id.
               return _salesService.GetDimProLinesForLoadDimensions(id);
           });

        [HttpPost]
        //GetInvStoreDocDTData
        public HttpResponseMessage GetInvoiceDocDTData(string id)
           => HandleException(() =>
           {
               // Marked HttpPost, yet id is a simple string, so Web API binds it from the URI
               // rather than the body.
               return _salesService.GetInvoiceDocDTData(id);

           });

        [HttpPost]
        public HttpResponseMessage ProcessInvoice(SalesHelperEntity id)
          => HandleException(() =>
          {
              // The parameter is named id, but it is a SalesHelperEntity bound from the POST body.
              return _salesService.ProcessInvoice(id);
          });

        [HttpPost]
        public HttpResponseMessage ProcessInvoiceConvert(SalesHelperEntity id)
         => HandleException(() =>
         {
             // Takes the entity straight from the body, unlike ProcessInvoiceConvertReq, which
             // reparses it from array element 0.
             return _salesService.ProcessInvoiceConvert(id);
         });

        [HttpPost]
        public HttpResponseMessage AddUpdateOrderDoc(SalesHelperEntity id)
       => HandleException(() =>
       {
           // Body-bound SalesHelperEntity passed through unchanged.
           return _salesService.AddUpdateOrderDoc(id);
       });

        [HttpGet]
        // Get SOConvert object
        public HttpResponseMessage GetSoConvertObject(string id)
           => HandleException(() =>
           {
               // GET form of the conversion-object lookup.
               return _salesService.GetSoConvertObject(id);
           });

        [HttpPost]
        public HttpResponseMessage GetSoConvertObject(ArrayList paramList)
           => HandleException(() =>
           {
               // POST form over element 0.
               return _salesService.GetSoConvertObject(Convert.ToString(paramList[0]));
           });

        [HttpGet]
        //Order Doc Parcel Insert 
        public HttpResponseMessage OrderDocParcelInsert(string id, InvoiceDocParcelsEntity id1)
           => HandleException(() =>
           {

               // id comes from the URI, while the InvoiceDocParcelsEntity, as a complex type, is
               // bound from the request body despite HttpGet.
               return _salesService.OrderDocParcelInsert(id, id1);
           });

        [HttpGet]
        //Inv Doc Parcel Insert 
        public HttpResponseMessage InvDocParcelInsert(InvoiceDocParcelsEntity id)
           => HandleException(() =>
           {

               // Complex entity bound from the body. There is no URI parameter.
               return _salesService.InvDocParcelInsert(id);
           });

        // Order Doc Parcel Insert
        [HttpGet]
        public HttpResponseMessage OrderDocParcelDimensionInsert(string id, List<InvoiceDocParcelsEntity> id1)
          => HandleException(() =>
          {

              // The parcel list comes from the body and the document id from the URI.
              return _salesService.OrderDocParcelDimensionInsert(id, id1);
          });

        // Get Journal ID 
        [HttpGet]
        public HttpResponseMessage GetJournalId(string id, int id1)
          => HandleException(() =>
          {

              // GET form with a string id and an int id1.
              return _salesService.GetJournalId(id, id1);
          });


        [HttpPost]
        public HttpResponseMessage GetJournalId(ArrayList paramList)
          => HandleException(() =>
          {

              // POST form. Convert.ToInt32 maps a null element 1 to 0.
              return _salesService.GetJournalId(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]));
          });

        // Get Remaining Qty For Order Doc
        [HttpGet]
        public HttpResponseMessage GetRemainingQtyForOrderDoc(string id, int id1)
          => HandleException(() =>
          {

              // Two URI values, a string and an int.
              return _salesService.GetRemainingQtyForOrderDoc(id, id1);
          });


        // Invoice Doc Parcel Insert
        [HttpGet]
        public HttpResponseMessage InvoiceDocParcelDimensionInsert(string id, List<InvoiceDocParcelsEntity> id1)
         => HandleException(() =>
         {

             // Same binding shape as the order-side parcel dimension insert: the id from the URI
             // and the list from the body.
             return _salesService.InvoiceDocParcelDimensionInsert(id, id1);
         });

        // SMSMessage Insert
        [HttpGet]
        public HttpResponseMessage SMSMessageInsert(string id, string id1, string id2)
         => HandleException(() =>
         {

             // Three strings from the URI, forwarded in order.
             return _salesService.SMSMessageInsert(id, id1, id2);
         });

        public HttpResponseMessage GetDeliveryData(string id)
        => HandleException(() =>
        {
            // GET by convention with one id.
            return _salesService.GetDeliveryData(id);
        });

        /// Order Invoice Doc Update

        [HttpGet]
        public HttpResponseMessage OrderInvoiceDocUpdate(string id, bool id1)
        => HandleException(() =>
        {
            // id from the URI and the id1 flag as a bool.
            return _salesService.OrderInvoiceDocUpdate(id, id1);
        });

        public HttpResponseMessage GetInvoiceOrderDocParcels(string id, bool id1)
       => HandleException(() =>
       {
           // GET by convention with the same string and bool pair.
           return _salesService.GetInvoiceOrderDocParcels(id, id1);
       });

        //Get InvoiceDoc DT
        public HttpResponseMessage GetInvoiceDoctDtForCreditNote(string id, string id1)
        => HandleException(() =>
        {
            // Two URI strings.
            return _salesService.GetInvoiceDoctDtForCreditNote(id, id1);
        });

        //Get Customer Credit Request Tran Id
        public HttpResponseMessage GetCustomerCreditRequestTranId(string id)
        => HandleException(() =>
        {
            // Single id forwarded.
            return _salesService.GetCustomerCreditRequestTranId(id);
        });

        //Get Customer Credit Note Tran Id
        public HttpResponseMessage GetCustomerCreditNoteTranId(string id)
        => HandleException(() =>
        {
            // Single id forwarded.
            return _salesService.GetCustomerCreditNoteTranId(id);
        });

        //Get Receipt Count
        public HttpResponseMessage GetReceiptCount(long id)
        => HandleException(() =>
        {
            // id must parse as a long.
            return _salesService.GetReceiptCount(id);
        });


        //Get Receipt Price
        public HttpResponseMessage GetReceiptAmount(long id)
        => HandleException(() =>
        {
            // Same long id binding as the receipt count.
            return _salesService.GetReceiptAmount(id);
        });

        // Update Cust Tran Detail Table
        [HttpGet]
        public HttpResponseMessage UpdateCustTranDetailTable(UpdateCustTranDTEntity id)
        => HandleException(() =>
        {
            // Three actions take UpdateCustTranDTEntity. Being a complex type, it is read from the
            // request body even though the actions are marked HttpGet.
            return _salesService.UpdateCustTranDetailTable(id);
        });
        // Update Cust Tran Detail Table
        [HttpGet]
        public HttpResponseMessage UpdateCustTranDtTableForApplyToCreditNote(UpdateCustTranDTEntity id)
        => HandleException(() =>
        {
            // Same entity as the detail-table update, but calls the apply-to-credit-note variant.
            return _salesService.UpdateCustTranDtTableForApplyToCreditNote(id);
        });
        // Update Cust Tran  Table
        [HttpGet]
        public HttpResponseMessage UpdateCustTranTableForApplyToCreditNote(UpdateCustTranDTEntity id)
        => HandleException(() =>
        {
            // Writes through the header-table variant. Callers applying a credit note may need
            // both this and the detail variant.
            return _salesService.UpdateCustTranTableForApplyToCreditNote(id);
        });

        [HttpGet]
        public HttpResponseMessage GetDeliveryMethods(string id)
         => HandleException(() =>
         {
             // Explicit GET with one id.
             return _salesService.GetDeliveryMethods(id);
         });

        [HttpGet]
        // Get Customer Details
        public HttpResponseMessage GetCustomerDetails(string id)
        => HandleException(() =>
        {
            // Single id forwarded.
            return _salesService.GetCustomerDetails(id);
        });

        [HttpGet]
        // Get POSOpt Entity
        public HttpResponseMessage GetPOSOptEntity()
        => HandleException(() =>
        {
            // Parameterless GET.
            return _salesService.GetPOSOptEntity();
        });


        //GetPartNumberList
        [HttpGet]
        public HttpResponseMessage GetPartNumberList(string id)
          => HandleException(() =>
          {
              // Single id forwarded.
              return _salesService.GetPartNumberList(id);
          });

        //GetIventoryData
        [HttpPost]
        public HttpResponseMessage GeInvData(ArrayList paramList)
        => HandleException(() =>
        {
            //arraylist(0=partNumberID)
            return _salesService.GeInvData(Convert.ToString(paramList[0]));
        });

        // Get REV DocCount
        [HttpGet]
        public HttpResponseMessage GetCountInvoiceDocREV(string id, int? id2 = null)
        => HandleException(() =>
        {
            // id2 is a nullable int and is null when omitted. It is the only way to reach the
            // service with no second value.
            return _salesService.GetCountInvoiceDocREV(id, id2);
        });

        //ARRequest
        [HttpPost]
        public HttpResponseMessage GetCountInvoiceDocREV(ArrayList paramList)
        => HandleException(() =>
        {
            // The POST form always passes an int. A null element becomes 0 rather than null.
            return _salesService.GetCountInvoiceDocREV(Convert.ToString(paramList[0]), Convert.ToInt32(paramList[1]));
        });

        // Insert To InvoiceREV And InvoiceREVDT
        [HttpPost]
        public HttpResponseMessage InsertToInvoiceREVAndInvoiceREVDT(ArrayList paramList)
        {
            // Converted before HandleException is entered, so a conversion exception here is not
            // raised inside the lambda.
            var transactionType = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _salesService.InsertToInvoiceREVAndInvoiceREVDT(Convert.ToString(paramList[0]), transactionType);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetLocationDesc()
        => HandleException(() =>
        {
            // Parameterless GET.
            return _salesService.GetLocationDesc();
        });


        public HttpResponseMessage GetInvoiceDocForeign(string docNumber)
       => HandleException(() =>
       {
           // The parameter is named docNumber, so the query-string key must be docNumber rather
           // than id.
           return _salesService.GetInvoiceDocForeign(docNumber);
       });

        //Returns Sales Order Document List
        public HttpResponseMessage GetOrderDocument(string id)
        => HandleException(() =>
        {
            // Single id forwarded.
            return _salesService.GetOrderDocument(id);
        });

        [HttpGet]
        public HttpResponseMessage ChkEnbleEnvironIntegration(string id)
        => HandleException(() =>
        {

            // Explicit GET with one id.
            return _salesService.ChkEnbleEnvironIntegration(id);
        });

        [HttpPost]
        public HttpResponseMessage GetNextDocNumbers(long id, SalesHelperEntity sales)
        => HandleException(() =>
        {
            // id from the URI becomes the increment, and sales is bound from the body. Both go to
            // the two-argument CommonFunctions overload.
            long addIncrement = 0;
            addIncrement = id;

            return CommonFunctions.GetNextDocNumber(sales, addIncrement);
        });


        [HttpPost]
        public HttpResponseMessage GetNextDocNumbers(ArrayList paramList)
        {
            // These three lines run before HandleException, so their exceptions are not raised
            // inside it.
            var sales = JsonConvert.DeserializeObject<SalesHelperEntity>(paramList[0].ToString());
            // (long) is an unboxing cast: it succeeds only if element 1 is a boxed long. A boxed
            // int or string throws InvalidCastException, unlike the Convert call on the next line.
            var addIncrement = (long)paramList[1];
            var moduleType = Convert.ToInt32(paramList[2]);

            return HandleException(() =>
            {
                // The three-argument overload adds the module type, which the other
                // GetNextDocNumbers action does not pass.
                return CommonFunctions.GetNextDocNumber(sales, addIncrement, moduleType);
            });
        }


        [HttpPost]
        public HttpResponseMessage CalcDeliveryCost(CalcDeliveryCostHelperEntity calcDeliveryCostHelperEntity)
        => HandleException(() =>
        {
            // Unpacks seven properties of the body entity into positional arguments. Their order
            // must match the service signature.
            return _salesService.CalcDeliveryCost(calcDeliveryCostHelperEntity.SelectedDeliveryMethod, calcDeliveryCostHelperEntity.SalesEntities,
                calcDeliveryCostHelperEntity.CustName, calcDeliveryCostHelperEntity.LocationName, calcDeliveryCostHelperEntity.Weight,
                calcDeliveryCostHelperEntity.Volumetric, calcDeliveryCostHelperEntity.DeliveryCostList);
        });

        // Used both in Optimiser and Order while emailling Sales Order pdf as attachment to email	
        [HttpGet]
        public HttpResponseMessage GenerateSalesOrderDocPdf(string id, string id1)
        => HandleException(() =>
        {
            // GET form taking two URI strings.
            return _salesService.GenerateSalesOrderDocPdf(id, id1);
        });

        // Used both in Optimiser and Order while emailling Sales Order pdf as attachment to email	
        [HttpPost]
        public HttpResponseMessage GenerateSalesOrderDocPdf(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form that reads the same two values as elements 0 and 1.
            return _salesService.GenerateSalesOrderDocPdf(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
        });

        // Used both in Optimiser and Order while emailling sales invoice pdf as attachment to email	
        [HttpPost]
        public HttpResponseMessage GenerateSalesInvoiceDocPdf(ArrayList paramList)
        {
            // Element 2 is required JSON for the document list. It is parsed before
            // HandleException is entered.
            List<DocumentEntity> documentEntities = JsonConvert.DeserializeObject<List<DocumentEntity>>(Convert.ToString(paramList[2]));
            ZambiaCountryTransactionHelperEntity zambiaCountryTransactionHelperEntity = null;
            // A fourth element is optional. With only three elements, the helper entity stays null
            // and is passed as null.
            if (paramList.Count > 3)
            {
                zambiaCountryTransactionHelperEntity = JsonConvert.DeserializeObject<ZambiaCountryTransactionHelperEntity>(Convert.ToString(paramList[3]));
            }
            return HandleException(() =>
            {
                // The optional entity is passed by name.
                return _salesService.GenerateSalesInvoiceDocPdf(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), documentEntities,
            zambiaCountryTransactionHelperEntity: zambiaCountryTransactionHelperEntity);
            });
        }

        // Used both in Optimiser and Order while emailling Freehand Quote pdf as attachment to email	
        [HttpGet]
        public HttpResponseMessage GenerateFreehandQuoteDocPdf(string id, string id1)
        => HandleException(() =>
        {
            // GET form.
            return _salesService.GenerateFreehandQuoteDocPdf(id, id1);
        });

        [HttpPost]
        // Used both in Optimiser and Order while emailling Freehand Quote pdf as attachment to email	
        public HttpResponseMessage GenerateFreehandQuoteDocPdf(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form over elements 0 and 1.
            return _salesService.GenerateFreehandQuoteDocPdf(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
        });

        // Used both in Optimiser and Order while emailling Delivery Advice pdf as attachment to email	
        [HttpGet]
        public HttpResponseMessage GenerateDeliveryAdviceDocPdf(string id, string id1)
        => HandleException(() =>
        {
            // GET form.
            return _salesService.GenerateDeliveryAdviceDocPdf(id, id1);
        });

        // Used both in Optimiser and Order while emailling Delivery Advice pdf as attachment to email	
        [HttpPost]
        public HttpResponseMessage GenerateDeliveryAdviceDocPdf(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form over elements 0 and 1.
            return _salesService.GenerateDeliveryAdviceDocPdf(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
        });

        // Get POD Invoice Document List
        [HttpGet]
        public HttpResponseMessage GetPODInvoiceDocList()
        => HandleException(() =>
        {
            // The parameterless overload calls GetPODInvoiceDocList in the service.
            return _salesService.GetPODInvoiceDocList();
        });

        // Get POD Invoice Document List
        [HttpGet]
        public HttpResponseMessage GetPODInvoiceDocList(string id)
        => HandleException(() =>
        {
            // The overload with an id calls GetPODDocData rather than GetPODInvoiceDocList.
            return _salesService.GetPODDocData(id);
        });

        [HttpPost]
        public HttpResponseMessage GetPODInvoiceDocList(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form that also maps to GetPODDocData.
            return _salesService.GetPODDocData(Convert.ToString(paramList[0]));
        });


        // Gets the InvoiceDocEntity for the given Document Number. 
        [HttpGet]
        public HttpResponseMessage GetInvoiceDocDTDataForMobile(string id)
        => HandleException(() =>
        {
            // Single id forwarded.
            return _salesService.GetInvoiceDocDTDataForMobile(id);
        });



        // Updates the document  signature and print
        [HttpPost]
        public HttpResponseMessage SaveDocumentSignature(DocumentEntity documentEntity)
        => HandleException(() =>
        {
            // DocumentEntity is bound from the POST body.
            return _salesService.SaveDocumentSignature(documentEntity);
        });

        //Update the Customer captured POD for upstream in Planditor System
        [HttpPost]
        public HttpResponseMessage SaveCapturePOD(ObservableCollection<DocumentEntity> documentEntities)
       => HandleException(() =>
       {
           // The whole collection comes from the body in one request.
           return _salesService.SaveCapturePOD(documentEntities);
       });



        [HttpPost]
        public HttpResponseMessage CNApproveNotificationRaise(AuthorizeApproveRejectEntity authorizeApproveRejectEntity)
     => HandleException(() =>
     {
         // Body-bound entity passed through unchanged.
         return _salesService.CNApproveNotificationRaise(authorizeApproveRejectEntity);
     });

        //The Rejections from the Manager Approval page 
        [HttpPost]
        public HttpResponseMessage DeclineCreditRequest(ApproveRejectCNTrackingEntity approveRejectCNTrackingEntity)

        => HandleException(() =>
        {
            // Body-bound tracking entity forwarded.
            return _salesService.DeclineCreditRequest(approveRejectCNTrackingEntity);
        });

        //Get approver list from approval users table
        [HttpGet]
        public HttpResponseMessage GetCNApproverListbyDocNumber(string id)

        => HandleException(() =>
        {
            // GET form.
            return _salesService.GetCNApproverListbyDocNumber(id);
        });

        [HttpPost]
        public HttpResponseMessage GetCNApproverListbyDocNumber(ArrayList paramList)
         => HandleException(() =>
         {
             // POST form over element 0.
             return _salesService.GetCNApproverListbyDocNumber(Convert.ToString(paramList[0]));
         });

        // Gets the current document details CN
        [HttpGet]
        public HttpResponseMessage GetCNApprovalsDocLimitDetailsByDocNumber(string id)
        => HandleException(() =>
        {
            // GET form.
            return _salesService.GetCNApprovalsDocLimitDetailsByDocNumber(id);
        });

        [HttpPost]
        // Gets the current document details CN
        public HttpResponseMessage GetCNApprovalsDocLimitDetailsByDocNumber(ArrayList paramList)
        => HandleException(() =>
        {
            // POST form over element 0.
            return _salesService.GetCNApprovalsDocLimitDetailsByDocNumber(Convert.ToString(paramList[0]));
        });

        // This send consecutive notification to approver if someone rejected
        [HttpPost]
        public HttpResponseMessage SendConsecutiveNotificationToApproverCN(CNNotificationData pQNotificationData)
           => HandleException(() =>
           {
               // Notification data bound from the body.
               return _salesService.SendConsecutiveNotificationToApproverCN(pQNotificationData);
           });


        // This SendNotification To CreatorCN 
        [HttpPost]
        public HttpResponseMessage SendNotificationToCreatorCN(CNNotificationData pQNotificationData)
            => HandleException(() =>
            {
                // Same CNNotificationData shape as the approver notification, calling the creator
                // variant.
                return _salesService.SendNotificationToCreatorCN(pQNotificationData);
            });

        // This is Update Approver Status for Approval or Rejection
        [HttpPost]
        public HttpResponseMessage UpdateApproverStatusCN(CNApprovalsUserTracking pqApprovalsUserTracking)
            => HandleException(() =>
            {
                // Tracking entity bound from the body.
                return _salesService.UpdateApproverStatusCN(pqApprovalsUserTracking);
            });

        [HttpPost]
        public HttpResponseMessage GetInvTypeForBOM(ArrayList paramList)
           => HandleException(() =>
           {
               // Two elements; nulls become empty strings.
               return _salesService.GetInvTypeForBOM(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]));
           });


        public HttpResponseMessage FetchDeliveryCosts(ARSalesType id, string id1)
        => HandleException(() =>
        {
            // With no verb attribute and the prefix Fetch, convention makes this a POST action,
            // though both values bind from the URI.
            return _salesService.FetchDeliveryCosts(id, id1);
        });

        public HttpResponseMessage FetchInvLocationSales(string id, string id1)
        => HandleException(() =>
        {
            // The route name ends in Sales, while the service method is FetchInvLocation. Its
            // result is returned as the lambda's value.
            var strLocationID = _salesService.FetchInvLocation(id, id1);
            return strLocationID;
        });

        public HttpResponseMessage GetPartNumberInvContainers()
        => HandleException(() =>
        {
            // GET by convention, with no input.
            return _salesService.GetPartNumberInvContainers();
        });

        public HttpResponseMessage GetQuantityContainers()
        => HandleException(() =>
        {
            // GET by convention, with no input.
            return _salesService.GetQuantityContainers();
        });

        // Calculate the new Available Quantities of InvItemContainer
        [HttpPost]
        public HttpResponseMessage FetchLocationChange(ArrayList paramList)
        => HandleException(() =>
        {
            var invItemData = new InventoryDataEntity();

            // The deserialized entity replaces the instance created on the line above, then goes
            // to the service.
            invItemData = JsonConvert.DeserializeObject<InventoryDataEntity>(Convert.ToString(paramList[0]));
            return _salesService.FetchLocationChange(invItemData);
        });

        // Update particular field where Status 2 and GrandTotal same
        [HttpGet]
        public HttpResponseMessage UpdateReceiptOnSalesOrder()
        => HandleException(() =>
        {
            // Explicit GET with no input. Which rows change is decided in the service.
            return _salesService.UpdateReceiptOnSalesOrder();
        });

        // Update Invoice Print Column
        public HttpResponseMessage UpdateInvoicePrint(string id)
        => HandleException(() =>
        {
            // Has no verb attribute and the name starts with Update, so it is a POST action by
            // convention, with id from the URI.
            return _salesService.UpdateInvoicePrint(id);
        });

        // Update Sales Order Print Column
        public HttpResponseMessage UpdateOrderPrint(string id)
        => HandleException(() =>
        {
            // POST by convention, like UpdateInvoicePrint.
            return _salesService.UpdateOrderPrint(id);
        });

        public HttpResponseMessage GetCustomerEmailOso(string id)
        => HandleException(() =>
        {
            // GET by convention with one id.
            return _salesService.GetCustomerEmailOso(id);
        });

        // Update Sales Order Email Sent Column
        public HttpResponseMessage UpdateInvoiceEmail(string id)
        => HandleException(() =>
        {
            // POST by convention, with id bound from the URI.
            return _salesService.UpdateInvoiceEmail(id);
        });

        // Update Sales Order Email Sent Column
        public HttpResponseMessage UpdateOrderEmail(string id)
        => HandleException(() =>
        {
            // POST by convention, with id bound from the URI.
            return _salesService.UpdateOrderEmail(id);
        });

        // Get Negative Is this from the Company Option from SalesOrder Screen
        public HttpResponseMessage GetNegInvFromCompanyOption()
        => HandleException(() =>
        {
            // Parameterless GET.
            return _salesService.GetNegInvFromCompanyOption();
        });


        public HttpResponseMessage GetQtyFromBin(bool isGetUseCount = false)
        => HandleException(() =>
        {
            // isGetUseCount is optional and false when the query string omits it.
            return _salesService.GetQtyFromBin(isGetUseCount);
        });

        public HttpResponseMessage GetReqQtyFromBin()
        => HandleException(() =>
        {
            // Parameterless GET.
            return _salesService.GetReqQtyFromBin();
        });

        public HttpResponseMessage GetQtyFromOrderDocPGDTBin()
        => HandleException(() =>
        {
            // Parameterless GET.
            return _salesService.GetQtyFromOrderDocPGDTBin();
        });

        [HttpGet]
        public HttpResponseMessage GetPickTicketDTData(string id,bool id1,bool isConvertGRV)
        => HandleException(() =>
        {
            // isConvertGRV has no default, so the query string must include a key with that name.
            return _salesService.GetPickTicketDTData(id,id1,isConvertGRV);
        });

        [HttpGet]
        public HttpResponseMessage PrepareBinForAdjustStockPick(ArrayList paramList)
        => HandleException(() =>
        {
            //invDocDTID,intPartNumberID,arHelper.DocEntity.StrDocNo
            var strInvDocDTID = Convert.ToString(paramList[0]);
            // ArrayList is a complex type, so it is read from the request body even under HttpGet.
            // It needs three elements, read in the order the comment above gives.
            var intPartNumberID = Convert.ToInt32(paramList[1]);
            var pqDocNo = Convert.ToString(paramList[2]);
            return _salesService.PrepareBinForAdjustStockPick(strInvDocDTID,intPartNumberID, pqDocNo);
        });

        [HttpPost]
        public HttpResponseMessage GetRevisionData(ArrayList paramList)
        => HandleException(() =>
        {
            // Four elements, read as string, string, bool and string. Nulls become empty strings
            // or false.
            string docNumber = Convert.ToString(paramList[0]);
            string modules = Convert.ToString(paramList[1]);
            bool isBPToolMode = Convert.ToBoolean(paramList[2]);
            var userName = Convert.ToString(paramList[3]);
            return _salesService.GetRevisionData(docNumber, modules, isBPToolMode, userName);
        });



        [HttpPost]
        public HttpResponseMessage GetRevisionDTData(ArrayList paramList)
        => HandleException(() =>
        {
            // Three elements. Element 2 becomes a bool, with null giving false.
            string docNumber = Convert.ToString(paramList[0]);
            string modules = Convert.ToString(paramList[1]);
            bool isSales = Convert.ToBoolean(paramList[2]);
            return _salesService.GetRevisionDTData(docNumber, modules, isSales);
        });

        public HttpResponseMessage GetPartItemUpsell(string id)
        => HandleException(() =>
        {
            // GET by convention with one id.
            return _salesService.GetPartItemUpsell(id);
        });

        //SaveDocumentData
        public HttpResponseMessage SaveDocumentData(List<DocumentEntity> id, string tempGuid)
        => HandleException(() =>
        {
            // POST by convention, since Save is not a verb prefix. The document list comes from
            // the body and tempGuid from the URI.
            return _salesService.SaveDocumentData(id, tempGuid);
        });

        //GetBuyOutPricebyDocDate
        [HttpGet]
        public HttpResponseMessage GetBuyOutPricebyDocDate(string id, string id1)
        => HandleException(() =>
        {
            // Two URI strings.
            return _salesService.GetBuyOutPricebyDocDate(id, id1);
        });

        //GetQtyOfInvoiceDocDTBin
        [HttpGet]
        public HttpResponseMessage GetQtyOfInvoiceDocDTBin(string id1, int id2, long id3)
       => HandleException(() =>
       {
           // The parameters are named id1 to id3, with id2 an int and id3 a long, so the
           // query-string keys must use those names.
           return _salesService.GetQtyOfInvoiceDocDTBin(id1, id2, id3);
       });

        //GetIsCashPrice
        [HttpGet]
        public HttpResponseMessage GetIsCashPrice(string id1, DateTime id2, string id3)
        => HandleException(() =>
        {
            // id2 is a DateTime bound from the URI.
            return _salesService.GetIsCashPrice(id1, id2, id3);
        });

        #region Online Shop

        [HttpGet]
        public HttpResponseMessage GetOnHandQty(string id1, string id2)
        => HandleException(() =>
        {
            // Parameters id1 and id2 bind from the URI under those names.
            return _salesService.GetOnHandQty(id1, id2);
        });

        [HttpGet]
        public HttpResponseMessage GetListOfItems(string id1, string id2, string id3)
        => HandleException(() =>
        {
            // Three URI strings named id1 to id3.
            return _salesService.GetListOfItems(id1, id2, id3);
        });

        [HttpPost]
        public HttpResponseMessage ApproveRejectCNTracking(ApproveRejectCNTrackingEntity approveRejectCNTrackingEntity)
       => HandleException(() =>
       {
           // Body-bound entity, the same type DeclineCreditRequest takes, passed to the
           // approve-or-reject service call.
           return _salesService.ApproveRejectCNTracking(approveRejectCNTrackingEntity);
       });

        #endregion

    }
}
