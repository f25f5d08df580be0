/*
 * Exposes purchase-side accounts-payable operations over Web API, such as purchase orders,
 * invoices, approvals, revisions and lookups, as a thin layer over PurchasesService. Every action
 * hands a lambda to HandleException, inherited from the base controller, and returns the
 * HttpResponseMessage it produces; the lambda makes exactly one _purchasesService call and returns
 * that call's result. Input comes in two shapes: simple parameters bound from the query string, or
 * a positional ArrayList posted in the body that the action unpacks by index into typed arguments.
 * The controller itself keeps no state between calls other than the service objects its
 * constructor creates, and it enforces no order between actions.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Common;
using Palladium.Common.Enums;
using Palladium.BusinessService;
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Newtonsoft.Json.Linq;
namespace Palladium.WebAPI.Controllers.AccountsPayable
{
    /// <summary>
    /// Derives from the ApiController in the controllers' Common namespace, which the qualified
    /// name resolves to here in place of the framework class. That base supplies HandleException,
    /// the wrapper every action below returns through. Action names come from the method names
    /// unless an ActionName attribute overrides them. The HTTP verb comes from an HttpGet or
    /// HttpPost attribute, or, when neither is present, from Web API's naming convention: a method
    /// name starting with Get maps to GET, and one starting with no verb prefix maps to POST.
    /// </summary>
    public class PurchasesController : Common.ApiController
    {
        /// <summary>
        /// The one service every action delegates to; it is readonly and assigned only in the
        /// constructor, so all actions on one controller instance share the same object.
        /// </summary>
        private readonly PurchasesService _purchasesService;
        private readonly CommonService _commonService;
        /// <summary>
        /// With Web API's default activator a new controller instance is built for each request, so
        /// both services here are created per request and carry nothing from one request to the
        /// next.
        /// </summary>
        public PurchasesController()
        {
            _purchasesService = new PurchasesService();
            _commonService = new CommonService("",false);
        }

        #region GET List of Terms,Buyers,TransactionType:Service,GetCurrent month of docnumber

        /// <summary>
        /// Clients address this action as GetNextDocNumbers, the attribute's value, not the method
        /// name. Because the method name starts with Get and no verb attribute is present, it
        /// answers GET. It takes no input.
        /// </summary>
        [System.Web.Http.ActionName("GetNextDocNumbers")]
        public HttpResponseMessage GetNextDocNumbersPurchases()
        {
            // The lambda is only passed here and is not run at this point; the service call
            // happens when HandleException invokes it, and whatever HandleException returns
            // becomes the response. The actions below follow the same shape.
            return HandleException(() =>
            {
                return _purchasesService.GetNextDocNumbersPurchases();
            });
        }

        /// <summary>
        /// No verb attribute is present; the Get prefix of the method name makes this a GET action.
        /// The same applies to the three parameterless lookups that follow.
        /// </summary>
        public HttpResponseMessage GetTermsPurchases()
        {
            return HandleException(() =>
            {
                return _purchasesService.GetTermsPurchases();
            });
        }

        public HttpResponseMessage GetBuyersList()
        {
            return HandleException(() =>
            {
                return _purchasesService.GetBuyersList();
            });
        }

        public HttpResponseMessage GetSerialLotTypesAP()
        {
            return HandleException(() =>
            {
                return _purchasesService.GetSerialLotTypesAP();
            });
        }

        public HttpResponseMessage GetTenderTypesAP()
        {
            return HandleException(() =>
            {
                return _purchasesService.GetTenderTypesAP();
            });
        }

        #endregion

        #region Get the Navigation Objects

        /// <summary>
        /// Routed under the ActionName value NavigateDocumentNumberByVendor, so renaming the method
        /// leaves the URL unchanged. The method has no verb attribute and its name starts with no
        /// HTTP verb, so Web API treats it as POST. The ArrayList is a complex type and is
        /// therefore read from the request body.
        /// </summary>
        [System.Web.Http.ActionName("NavigateDocumentNumberByVendor")]
        public HttpResponseMessage NavigateSalesByCustomer(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The body must be an array of at least five positions in this order: type,
                // vendor, document number, direction, consider-type flag. For example, [1, "V100",
                // "PO0005", true, false] becomes (PurchasesType)1, "V100", "PO0005", true and
                // false. The enum cast does no range check, so an integer with no matching member
                // still passes through. A shorter array throws ArgumentOutOfRangeException;
                // because this happens inside the lambda, HandleException sees the failure.
                var transactionType = (PurchasesType)Convert.ToInt32(paramList[0]);
                // A direct cast, not Convert.ToString: a JSON null gives a null string, but a
                // number in this slot throws InvalidCastException, because Json.NET yields a boxed
                // Int64 there rather than a string.
                var vendName = (string)paramList[1];
                var docNumber = (string)paramList[2];
                // Convert.ToBoolean accepts a JSON boolean or the text "true" or "false" in any
                // letter case. A null slot becomes false, and any other text, including "1",
                // throws FormatException.
                var direction = Convert.ToBoolean(paramList[3]);

                var considerTransactionType = Convert.ToBoolean(paramList[4]);
                return _purchasesService.NavigateDocumentNumberByVendor(transactionType, vendName, docNumber, direction, considerTransactionType);
            });
        }

        /// <summary>
        /// Also treated as POST by naming convention. The body needs six positions: type, document
        /// number, direction, consider-type flag, vendor status text and consider-status flag.
        /// Unlike the vendor variant above, no vendor name is passed.
        /// </summary>
        public HttpResponseMessage NavigateSalesByNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var transactionType = (PurchasesType) Convert.ToInt32(paramList[0]);
                var docNumber = (string) paramList[1];
                var direction = Convert.ToBoolean(paramList[2]);
                
                var considerTransactionType = Convert.ToBoolean(paramList[3]);
                // Direct cast again, so this slot must hold a JSON string or null; a number or
                // boolean here throws InvalidCastException.
                var strVendStatus = (string) paramList[4];
                var blnConsiderVendStatus = Convert.ToBoolean(paramList[5]);
                return _purchasesService.NavigateDocumentNumberByNumber(transactionType, docNumber, direction, considerTransactionType, strVendStatus, blnConsiderVendStatus);
            });
        }

         #endregion

        #region Get the Vendor eCommerceCaliber setup by vendor Name

        /// <summary>
        /// A GET action by naming convention. vendName is a simple type, so it binds from the query
        /// string key of the same name; renaming the parameter changes the key that clients must
        /// send.
        /// </summary>
        public HttpResponseMessage GetVendEComData(string vendName)
        {
           return HandleException(() =>
            {
                return _purchasesService.GetVendEComData(vendName);
            });
        } 

        #endregion

        #region Get the OrderDocP Informations by docNumber

        /// <summary>
        /// The document number arrives under the query key id1, matching the parameter name, not
        /// under docNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocQData(string id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocQData(id1);
            });
        } 

        #endregion

        #region GEt the Details on Purchase Order Request

        /// <summary>
        /// This order pair, and the invoice pair further down, each take a single docNumber query
        /// value and return the service result unchanged.
        /// </summary>
        public HttpResponseMessage GetPurchaseOrderDataForESubmit(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseOrderDataForESubmit(docNumber);
            });
        }

        public HttpResponseMessage GetPurchaseOrderDocDTForESubmit(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseOrderDocDTForESubmit(docNumber);
            });
        }

        /// <summary>
        /// No verb attribute is present; the Get prefix makes this GET, with docNumber read from
        /// the query string.
        /// </summary>
        public HttpResponseMessage GetImportCount(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetImportCount(docNumber);
            });
        }
        #endregion

        #region Get the customer Passwor

        /// <summary>
        /// A GET action by naming convention, with the name read from the custName query key.
        /// </summary>
        public HttpResponseMessage GetCustomerPassword(string custName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetCustomerPassword(custName);
            });
        } 

        #endregion

        #region sales Info Save
        
        /// <summary>
        /// Explicitly POST and addressed as UpdateSalesDocNo rather than by the method name. The
        /// body is a two-position array, and any positions past the second are ignored.
        /// </summary>
        [HttpPost]
        [System.Web.Http.ActionName("UpdateSalesDocNo")]
        public HttpResponseMessage UpdateCustomers(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Here .ToString() is called on each element directly, so a JSON null in either
                // slot throws NullReferenceException, where Convert.ToString would have produced
                // an empty string. Numbers are accepted and passed on as their text, for example
                // 42 becomes "42".
                return _purchasesService.UpdateSalesDocNo(paramList[0].ToString(), paramList[1].ToString());
            });
        } 

        #endregion

        #region GEt the Details on Purchase Invoice Request

        /// <summary>
        /// The invoice-side lookups from here to the end of the region mirror the order pair above:
        /// each is a GET by naming convention with a single docNumber query value.
        /// </summary>
        public HttpResponseMessage GetPurchaseInvoiceDataForESubmit(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseInvoiceDataForESubmit(docNumber);
            });
        }

        public HttpResponseMessage GetPurchaseInvoiceDocDTForESubmit(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseInvoiceDocDTForESubmit(docNumber);
            });
        }

        public HttpResponseMessage GetImportCountForInvoiceDocPDT(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetImportCountForInvoiceDocPDT(docNumber);
            });
        }

        /// <summary>
        /// A GET by naming convention; the service result is returned as HandleException shapes it,
        /// with nothing added in this layer.
        /// </summary>
        public HttpResponseMessage GetPurchaseInvoiceDocCount(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseInvoiceDocCount(docNumber);
            });
        }

        public HttpResponseMessage GetSerialInvoiceDocPDTData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetSerialInvoiceDocPDTData(docNumber);
            });
        }

        #endregion

        #region GET the ID
        /// <summary>
        /// The value arrives under the query key id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetJournalIdAP(string id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetJournalIdAP(id);
            });
        }
        #endregion

        #region Get the Serial Details for Adjust
        
            /// <summary>
            /// Two query keys are needed: id as text and id1 as an integer. A non-numeric id1
            /// cannot bind to int. The method has no verb attribute, so its Get prefix makes it
            /// GET.
            /// </summary>
            public HttpResponseMessage GetPurchaseInvoiceDocDTSerialDataForAdjust(string id, int id1)
            {
                return HandleException(() =>
                {
                    return _purchasesService.GetPurchaseInvoiceDocDTSerialDataForAdjust(id, id1);
                });
            }
        #endregion

        #region GetOrderDocPPG Table Remaining Qty

        /// <summary>
        /// Same two-key shape as the adjust lookup above, with id as the document and id1 as an
        /// integer; here HttpGet is stated explicitly.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRemainingQtyForPurchaseOrderDoc(string id, int id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetRemainingQtyForPurchaseOrderDoc(id, id1);
            });
        }

        #endregion

        #region Get the Details for Journal Entry Sheet from InvoiceDocP
        
            /// <summary>
            /// A GET by naming convention, with the single query key id.
            /// </summary>
            public HttpResponseMessage GetPurchaseInvDocJournalData(string id)
            {
                return HandleException(() =>
                {
                    return _purchasesService.GetPurchaseInvDocJournalData(id);
                });
            } 
        #endregion

        #region DocP Invoice Data

        /// <summary>
        /// A GET by naming convention with the query key id; it passes through unchanged like the
        /// lookups around it.
        /// </summary>
        public HttpResponseMessage GetPurchaseInvoiceDocDTData(string id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseInvoiceDocDTData(id);
            });
        }

        #endregion

        #region UPDATE Purchase DOC
        /// <summary>
        /// id1 is a complex entity, which Web API binds from the request body by default, while the
        /// bool id2 binds from the query string. The two are forwarded in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdatePurchaseDocData(InvoiceDocEntity id1, bool id2)
        {
            return HandleException(() =>
            {
                return _purchasesService.UpdatePurchaseDocData(id1, id2);
            });
        } 

        #endregion

        #region GetRepairAcc Data

        /// <summary>
        /// partNumber binds from the query string; the result goes back as the service returns it.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRepairAccNo(string partNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetRepairAccNo(partNumber);
            });
        } 

        #endregion

        #region UPDATE Purchase Print
        /// <summary>
        /// The text key id1 and the boolean key id2 both come from the query string. The email
        /// variant below has the same shape.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdatePurchasesPrint(string id1, bool id2)
        {
            return HandleException(() =>
            {
                return _purchasesService.UpdatePurchasesPrint(id1, id2);
            });
        } 
        #endregion

        #region UPDATE Purchase Mail

        /// <summary>
        /// Same binding as the print update: id1 is the document text and id2 a bool, both read
        /// from the query.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdatePurchasesEmail(string id1, bool id2)
        {
            return HandleException(() =>
            {
                return _purchasesService.UpdatePurchasesEmail(id1, id2);
            });
        } 

        #endregion

        #region INSERT into revision table

        /// <summary>
        /// Unlike most actions, this one converts a slot before calling HandleException. A short
        /// array or a slot 1 that cannot become an int throws here, outside the wrapper, so
        /// HandleException never sees that failure. The number is forwarded as a plain int, with no
        /// PurchasesType cast.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertToInvoiceREVAndInvoiceREVDT(ArrayList paramList)
        {
            // For a body of ["INV0001", 3], transactionType is 3 and the document string is
            // "INV0001". A JSON null in slot 1 gives 0, and the text "3" also converts to 3.
            var transactionType = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.InsertToInvoiceREVAndInvoiceREVDT(Convert.ToString(paramList[0]), transactionType);
            });
        } 
        #endregion

        #region Save Additional Costs

        /// <summary>
        /// Expects nine positions: helper object, build date, landed-cost array, source, comment,
        /// account number, department, user name and home currency code. All of them are converted
        /// before HandleException is called, so any malformed slot throws outside the wrapper.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SaveAdditionalCosts(ArrayList paramList)
        {
            // Json.NET hands a nested JSON object in an ArrayList over as a JObject, and this cast
            // relies on that. A null slot throws NullReferenceException on ToObject, and a
            // non-object value throws InvalidCastException.
            var purchasesHelper = ((JObject)paramList[0]).ToObject<PurchasesHelperEntity>();
            // The slot is either a DateTime that Json.NET already parsed from an ISO string, or a
            // string that Convert parses with the server's current culture. A null slot becomes
            // DateTime.MinValue rather than failing.
            var buildDate = Convert.ToDateTime(paramList[1]);
            // Slot 2 must be a JSON array; an empty array yields an empty collection, which is
            // still forwarded.
            var purchasesLandedEntities = ((JArray)paramList[2]).ToObject<ObservableCollection<PurchasesLandedEntity>>();
            var source = Convert.ToString(paramList[3]);
            var comment = Convert.ToString(paramList[4]);
            var acctNo = Convert.ToString(paramList[5]);
            // A JSON integer converts directly. A string such as "12" is parsed, and a fractional
            // number is rounded to the nearest even integer, so 2.5 becomes 2 and 3.5 becomes 4.
            var department = Convert.ToInt32(paramList[6]);
            var userName = Convert.ToString(paramList[7]);
            var homeCurrencyCode = Convert.ToString(paramList[8]);
            return HandleException(() =>
            {
                return _purchasesService.SaveAdditionalCosts(purchasesHelper, buildDate, purchasesLandedEntities, source, comment, acctNo, department, userName, homeCurrencyCode);
            });
        } 

        #endregion

        #region Get the Document Details By Using the Document Number in InvoiceDocPDT

        /// <summary>
        /// Four positions: document number, freehand-quote flag, document date and vendor number.
        /// All are converted before HandleException is called. A null date slot becomes
        /// DateTime.MinValue instead of failing.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchaseInvoiceDocDT(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var isSalesFreehandQuotes = Convert.ToBoolean(paramList[1]);
            var docDate = Convert.ToDateTime(paramList[2]);
            var vendNumber = Convert.ToString(paramList[3]);
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseInvoiceDocDT(docNumber, isSalesFreehandQuotes, docDate, vendNumber);
            });
        } 
        #endregion

        #region Get the Document Details By Using the Document Number in OrderDocPDT

        /// <summary>
        /// Same four-position layout and the same out-of-wrapper conversion as the invoice detail
        /// action above, aimed at the order service call instead.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchaseOrderDocDT(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var IsSalesFreehandQuotes = Convert.ToBoolean(paramList[1]);
            var docDate = Convert.ToDateTime(paramList[2]);
            var vendNumber = Convert.ToString(paramList[3]);
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseOrderDocDT(docNumber, IsSalesFreehandQuotes, docDate, vendNumber);
            });
        } 
        #endregion

        #region Get the Prices using by InvPrice by PartNumber

        /// <summary>
        /// Only slot 0 is read. A JSON null there becomes an empty string, not null, because
        /// Convert.ToString maps null to String.Empty.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchasesPriceDataList (ArrayList paramList)
        {
            var partNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesPriceDataList(partNumber);
            });
        } 
        #endregion

        #region Remove the Purchases Document

        /// <summary>
        /// Six positions: user name, type, vendor number, document number, and two flags for the
        /// on-order update and the entry deletion. For example, ["u1", 2, "V100", "PI0009", true,
        /// false] becomes (PurchasesType)2 with those values. Conversions run before
        /// HandleException, and the enum cast does no range check.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RemovePurchasesDocument(ArrayList paramList)
        {
            var userName = Convert.ToString(paramList[0]);
            var transactionType = (PurchasesType) Convert.ToInt32(paramList[1]);
            var vendorNumber = Convert.ToString(paramList[2]);
            var docNumber = Convert.ToString(paramList[3]);
            var updateOnOrderCall = Convert.ToBoolean(paramList[4]);
            var deleteEntriesCall = Convert.ToBoolean(paramList[5]);
            return HandleException(() =>
            {
                return _purchasesService.RemovePurchasesDocument(userName, transactionType, vendorNumber, docNumber, updateOnOrderCall, deleteEntriesCall);
            });
        } 
        #endregion

        #region Get the Inventory Data by passing the partnumber

        /// <summary>
        /// Eight positions. Slot 3 is taken as text here, not as the PurchasesType number that
        /// other actions use, so clients send it in whatever form the service expects as a string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchasesInventoryData(ArrayList paramList)
        {
            var userName = Convert.ToString(paramList[0]);
            var part = Convert.ToString(paramList[1]);
            var vendName = Convert.ToString(paramList[2]);
            var transactionType = Convert.ToString(paramList[3]);
            var strUnit = Convert.ToString(paramList[4]);
            var documentDate = Convert.ToDateTime(paramList[5]);
            var isPosync = Convert.ToBoolean(paramList[6]);
            var isBPToolsMode = Convert.ToBoolean(paramList[7]);

          
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesInventoryData(userName, part, vendName, transactionType, strUnit, documentDate,isPosync,isBPToolsMode);
            });
        } 
        #endregion

        #region Purchase Target Budget

        /// <summary>
        /// Eight positions: four dates (period start and end, then current year start and end),
        /// followed by part number, document number, converting document number and department.
        /// Null date slots become DateTime.MinValue, and all conversions run outside
        /// HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage CalculatePurchaseTargetBudgetInfo_Select(ArrayList paramList)
        {
            var periodStartDate = Convert.ToDateTime(paramList[0]);
            var periodEndDate = Convert.ToDateTime(paramList[1]);
            var dteCurrentYearBegan = Convert.ToDateTime(paramList[2]);
            var dteCurrentYearEnds = Convert.ToDateTime(paramList[3]);
            var partNumber = Convert.ToString(paramList[4]);
            var docNumber = Convert.ToString(paramList[5]);
            var convertingDocNumber = Convert.ToString(paramList[6]);
            var dept = Convert.ToInt32(paramList[7]);
            return HandleException(() =>
            {
                return _purchasesService.CalculatePurchaseTargetBudgetInfo_Select(periodStartDate, periodEndDate, dteCurrentYearBegan, dteCurrentYearEnds, partNumber, docNumber, convertingDocNumber, dept);
            });
        }

        #endregion

        #region Vendor and Price Details

        /// <summary>
        /// Five positions: unit, vendor number, part number, bar code and document date. Empty or
        /// null text slots are forwarded as empty strings.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInvVendorDetails(ArrayList paramList)
        {
            var unit = Convert.ToString(paramList[0]);
            var vendorNumber = Convert.ToString(paramList[1]);
            var partNumber = Convert.ToString(paramList[2]);
            var barCode = Convert.ToString(paramList[3]);
            var docDate = Convert.ToDateTime(paramList[4]);
            return HandleException(() =>
            {
                return _purchasesService.GetInvVendorDetails(unit, vendorNumber, partNumber, barCode, docDate);
            });
        }

        /// <summary>
        /// Three positions: part number, document date and vendor name, converted before the
        /// wrapper runs.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchasesPriceData(ArrayList paramList)
        {
            var partNumber = Convert.ToString(paramList[0]);
            var docDate = Convert.ToDateTime(paramList[1]);
            var vendName = Convert.ToString(paramList[2]);
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesPriceData(partNumber, docDate, vendName);
            });
        }

        #endregion

        #region Save Purchases Document

        /// <summary>
        /// The whole save request is slot 0 of the posted array, not the body itself. The body must
        /// therefore look like [ {...} ], and a bare object fails to bind to ArrayList.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SavePurchasesClickOperation(ArrayList paramList)
        {
            var purchasesSaveDocSetEntity = ((JObject)paramList[0]).ToObject<PurchasesSaveDocSetEntity>();
            return HandleException(() =>
            {
                return _purchasesService.SavePurchasesClickOperation(purchasesSaveDocSetEntity);
            });
        }

        #endregion

        #region Get the Centers

        [HttpPost]
        public HttpResponseMessage GetPurchasesCenters(ArrayList paramList)
        {
            // A null slot yields a null Guid? without parsing. Any other value is turned into text
            // and parsed: a well-formed GUID string works, while "" or non-GUID text throws
            // FormatException here, before HandleException is called.
            Guid? centerID = paramList[0] == null ? (Guid?)null : Guid.Parse(Convert.ToString(paramList[0]));
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesCenters(centerID);
            });
        }

        #endregion

        #region Vendor Limits

        /// <summary>
        /// The four vendor and budget actions in this region read only slot 0 as text and ignore
        /// any further positions. A null slot reaches the service as an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetMinVendorDate(ArrayList paramList)
        {
            var vendorName = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetMinVendorDate(vendorName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetInvoiceDocPDTVendor(ArrayList paramList)
        {
            var vendorName = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetInvoiceDocPDTVendor(vendorName);
            });
        }

        /// <summary>
        /// Same single-slot shape as the other vendor actions; the service result goes back
        /// unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPOVendorLimitCalculation(ArrayList paramList)
        {
            var vendorName = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetPOVendorLimitCalculation(vendorName);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchaseBudgetInfoData(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseBudgetInfoData(docNumber);
            });
        }

        #endregion

        #region Approvals Doc Limit

        /// <summary>
        /// This action and its journal-entry variant below both take the document number from slot
        /// 0 and differ only in the service method they call.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetApprovalsDocLimit(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetApprovalsDocLimit(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetApprovalsDocLimitJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetApprovalsDocLimitJE(docNumber);
            });
        }

        #endregion

        #region Order Documents for Conversion

        /// <summary>
        /// The conversion lookups here take the document number from slot 0. The exceptions are the
        /// reorder detail action, which also reads a vendor from slot 1, and the detail conversion
        /// action, which reads three slots.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOrderDocPGRV(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPGRV(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetReOrderDocP(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetReOrderDocP(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetMultipleDocPORQsForConversion(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetMultipleDocPORQsForConversion(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOrderDocPMultiGRV(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPMultiGRV(docNumber);
            });
        }

        /// <summary>
        /// Two positions: document number, then vendor name, in that order.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReOrderDocPDT(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var venderName = Convert.ToString(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.GetReOrderDocPDT(docNumber, venderName);
            });
        }

        /// <summary>
        /// Three positions: document number, line number and a GRV-conversion flag. The line number
        /// must convert to int, so a JSON number or numeric text works and null gives 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOrderDocPDTForConversion(ArrayList paramList)
        {
            var documentNumber = Convert.ToString(paramList[0]);
            var docLineNumber = Convert.ToInt32(paramList[1]);
            var isConvertGRV = Convert.ToBoolean(paramList[2]);
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPDTForConversion(documentNumber, docLineNumber, isConvertGRV);
            });
        }

        #endregion

        #region PO Approvals

        /// <summary>
        /// Reads only slot 0; the conversion runs before the wrapper, as in the other single-slot
        /// POST actions.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetOrdersDocPPOApprovals(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetOrdersDocPPOApprovals(docNumber);
            });
        }

        /// <summary>
        /// Four positions: document number, printed flag, emailed flag and a type number. The type
        /// is forwarded as a plain int, not cast to PurchasesType. For example, ["PO0005", true,
        /// false, 1] sets printed true and emailed false.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PurchasePrintEmailFlagUpdate(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var isPrinted = Convert.ToBoolean(paramList[1]);
            var isEmailed = Convert.ToBoolean(paramList[2]);
            var transactionType = Convert.ToInt32(paramList[3]);
            return HandleException(() =>
            {
                return _purchasesService.PurchasePrintEmailFlagUpdate(docNumber, isPrinted, isEmailed, transactionType);
            });
        }

        /// <summary>
        /// This action and the journal-entry variant below it each read only the document number
        /// from slot 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReferenceNumberSales(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetReferenceNumberSales(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetReferenceNumberJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetReferenceNumberJE(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOrdersDocPPOApprovalsJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetOrdersDocPPOApprovalsJE(docNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOrdersDocPPOApprovalsSales(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            return HandleException(() =>
            {
                return _purchasesService.GetOrdersDocPPOApprovalsSales(docNumber);
            });
        }

        /// <summary>
        /// The three user-tracking insert actions share one four-position layout: document number,
        /// group id, user name and status number. They differ only in the service method called. A
        /// null group id or status becomes 0.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertPQApprovalsUserTrackingData(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            var userName = Convert.ToString(paramList[2]);
            var status = Convert.ToInt32(paramList[3]);
            return HandleException(() =>
            {
                return _purchasesService.InsertPQApprovalsUserTrackingData(docNumber, groupId, userName, status);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertPQApprovalsUserTrackingDataSales(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            var userName = Convert.ToString(paramList[2]);
            var status = Convert.ToInt32(paramList[3]);
            return HandleException(() =>
            {
                return _purchasesService.InsertPQApprovalsUserTrackingDataSales(docNumber, groupId, userName, status);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertPQApprovalsUserTrackingDataJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            var userName = Convert.ToString(paramList[2]);
            var status = Convert.ToInt32(paramList[3]);
            return HandleException(() =>
            {
                return _purchasesService.InsertPQApprovalsUserTrackingDataJE(docNumber, groupId, userName, status);
            });
        }

        /// <summary>
        /// From here to the end of the region, each insert, update and delete approval action takes
        /// the same two positions, a document number then an integer group id, and forwards exactly
        /// those two values.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InsertOrdersDocPPOApprovals(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.InsertOrdersDocPPOApprovals(docNumber, groupId);
            });
        }

        /// <summary>
        /// The sales delete variant; its positions and conversions match the other two-position
        /// approval actions in this region.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeletePQApprovalsUserTrackingSales(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.DeletePQApprovalsUserTrackingSales(docNumber, groupId);
            });
        }

        [HttpPost]
        public HttpResponseMessage DeletePQApprovalsUserTracking(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.DeletePQApprovalsUserTracking(docNumber, groupId);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateOrdersDocPPOApprovalsJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.UpdateOrdersDocPPOApprovalsJE(docNumber, groupId);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdateOrdersDocPPOApprovalsSales(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.UpdateOrdersDocPPOApprovalsSales(docNumber, groupId);
            });
        }

        /// <summary>
        /// The plain update variant without a sales or journal-entry suffix, with the same
        /// two-position layout.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateOrdersDocPPOApprovals(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.UpdateOrdersDocPPOApprovals(docNumber, groupId);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertOrdersDocPPOApprovalsSales(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.InsertOrdersDocPPOApprovalsSales(docNumber, groupId);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertOrdersDocPPOApprovalsJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.InsertOrdersDocPPOApprovalsJE(docNumber, groupId);
            });
        }

        /// <summary>
        /// The journal-entry delete variant, again a document number and an int group id from the
        /// first two slots.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DeletePQApprovalsUserTrackingJE(ArrayList paramList)
        {
            var docNumber = Convert.ToString(paramList[0]);
            var groupId = Convert.ToInt32(paramList[1]);
            return HandleException(() =>
            {
                return _purchasesService.DeletePQApprovalsUserTrackingJE(docNumber, groupId);
            });
        }

        #endregion

        #region Bins, References and Notifications

        /// <summary>
        /// The GET actions from here on bind each simple parameter from the query string key that
        /// matches its name, so parameter names are part of the client contract.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvoiceDocPGDTBin(string docId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvoiceDocPGDTBin(docId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDataForNotificationSales(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetDataForNotificationSales(docNumber);
            });
        }

        /// <summary>
        /// The enum, the reference and the vendor name all come from the query string. The enum is
        /// bound by Web API's type conversion from text rather than by the integer cast the POST
        /// actions use.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDocumentsUsingReference(PurchasesType transactionType, string referenceNumber, string vendorName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetDocumentsUsingReference(transactionType, referenceNumber, vendorName);
            });
        }

        /// <summary>
        /// Two query keys, location and binCode, forwarded in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvExtPartNumberList(string location, string binCode)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvExtPartNumberList(location, binCode);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckCreditRequestAlreadyApprovedSales(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.CheckCreditRequestAlreadyApprovedSales(docNumber);
            });
        }

        /// <summary>
        /// Unlike its header counterpart in the conversion region, which reads slot 0 of a posted
        /// array, this detail lookup is a GET taking docNumber from the query string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetMultipleDocDTPORQsForConversion(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetMultipleDocDTPORQsForConversion(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetJournalIdFromInvoiceDocPCode(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetJournalIdFromInvoiceDocPCode(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerCode(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetCustomerCode(docNumber);
            });
        }

        #endregion

        #region Approvers

        /// <summary>
        /// The approver lookups here take a single key, either docNumber or id, and forward it
        /// unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApproversListSales(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApproversListSales(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApproversListJE(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApproversListJE(docNumber);
            });
        }

        /// <summary>
        /// documentEntity is a complex type and, by default, binds from the request body, while
        /// DocNum comes from the query key of that exact name.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DocumentSearch(DocumentEntity documentEntity, string DocNum)
        {
            return HandleException(() =>
            {
                return _purchasesService.DocumentSearch(documentEntity, DocNum);
            });
        }

        /// <summary>
        /// The query keys are groupId and SQLCurrentUser, spelled as the parameters are.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitByApprovalGroupIDJE(int groupId, string SQLCurrentUser)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApprovalsDocLimitByApprovalGroupIDJE(groupId, SQLCurrentUser);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetBuyerName(string vendorName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetBuyerName(vendorName);
            });
        }

        /// <summary>
        /// Two query keys, vendInvNo and vendorName, forwarded in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDocumentsUsingVendInv(string vendInvNo, string vendorName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetDocumentsUsingVendInv(vendInvNo, vendorName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvCategory(string partNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvCategory(partNumber);
            });
        }

        /// <summary>
        /// The integer arrives under the key id, as in the three tracking and approver lookups that
        /// follow.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitByApprovalGroupID(int id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApprovalsDocLimitByApprovalGroupID(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApproverDataSales(int id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApproverDataSales(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPQApprovalsUserTrackingJE(int id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPQApprovalsUserTrackingJE(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPQApprovalsUserTracking(int id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPQApprovalsUserTracking(id);
            });
        }

        /// <summary>
        /// The priority lookups take a docId text key; the journal-entry and plain variants differ
        /// only in the service method they call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetLastUserPriorityJE(string docId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetLastUserPriorityJE(docId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetLastUserPriority(string docId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetLastUserPriority(docId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCurrentUserPriorityJE(string docId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetCurrentUserPriorityJE(docId);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCurrentUserPriority(string docId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetCurrentUserPriority(docId);
            });
        }

        #endregion

        #region Order and Invoice Documents

        /// <summary>
        /// The order and invoice document lookups in this region are GET actions that forward their
        /// query values unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPDTMultiGRV(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPDTMultiGRV(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocP(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocP(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvDocPJournalData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvDocPJournalData(docNumber);
            });
        }

        /// <summary>
        /// The GRV-conversion flag binds from the query string as a bool alongside the document
        /// number.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPDT(string docNumber, bool isConvertGRV)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPDT(docNumber, isConvertGRV);
            });
        }

        /// <summary>
        /// Three query keys: ordPGDocID as text, lineNo as int and binId as long.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPGDTBinQty(string ordPGDocID, int lineNo, long binId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPGDTBinQty(ordPGDocID, lineNo, binId);
            });
        }

        /// <summary>
        /// Six query keys, all forwarded in order. They include two flags, isVendStockCodes and
        /// isDisplayLogo, which must bind as bool.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage FillDataPurchases(string docNumber, bool isVendStockCodes, string tempTransType, string vendName, bool isDisplayLogo, string location)
        {
            return HandleException(() =>
            {
                return _purchasesService.FillDataPurchases(docNumber, isVendStockCodes, tempTransType, vendName, isDisplayLogo, location);
            });
        }

        /// <summary>
        /// Like FillDataPurchases but with four keys: there is no tempTransType and no location.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage FillDataPurchasesInvoice(string docNumber, bool isVendStockCodes, string vendName, bool isDisplayLogo)
        {
            return HandleException(() =>
            {
                return _purchasesService.FillDataPurchasesInvoice(docNumber, isVendStockCodes, vendName, isDisplayLogo);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApproverEmailAddress(string userName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApproverEmailAddress(userName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorTenderType(string vendorName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetVendorTenderType(vendorName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvoiceDocPDT(string partNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvoiceDocPDT(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetExpAccNumber(string partNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetExpAccNumber(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvoiceDocPDTBin(string docId)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvoiceDocPDTBin(docId);
            });
        }

        /// <summary>
        /// The query key is loaction, spelled exactly as the parameter is, so clients must use that
        /// spelling.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetAllCompaniesLoc(string loaction)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetAllCompaniesLoc(loaction);
            });
        }

        /// <summary>
        /// quantity binds from query text as a decimal, and isDimension as a bool.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPurchasesInvSerialTypeData(string partNumber, decimal quantity, bool isDimension)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesInvSerialTypeData(partNumber, quantity, isDimension);
            });
        }

        /// <summary>
        /// The key names are partnumber, VendName, dateTime and unit. dateTime is parsed from query
        /// text into a DateTime before the call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPurchasePriceListByDocDate(string partnumber, string VendName, DateTime dateTime, string unit)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasePriceListByDocDate(partnumber, VendName, dateTime, unit);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDimensionList(string docNumber, int docLineNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetDimensionList(docNumber, docLineNumber);
            });
        }

        /// <summary>
        /// transactionType is bound from the query string into the enum, together with docNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetUserData(PurchasesType transactionType, string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetUserData(transactionType, docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetRequsitionUser(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetRequsitionUser(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvoiceDocP(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvoiceDocP(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseInvoiceDocData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseInvoiceDocData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderDocData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseOrderDocData(docNumber);
            });
        }

        /// <summary>
        /// The journal-entry form of the requisition user lookup, reading the same docNumber key.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetRequsitionUserJE(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetRequsitionUserJE(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetApproverDataSalesData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApproverDataSalesData(docNumber);
            });
        }

        #endregion

        #region Process Invoice

        /// <summary>
        /// Marked GET, yet its only parameter is a complex entity, which Web API binds from the
        /// request body by default.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage PurchasesProcessInvoiceConvert(PurchasesHelperEntity purchases)
        {
            return HandleException(() =>
            {
                return _purchasesService.PurchasesProcessInvoiceConvert(purchases);
            });
        }

        /// <summary>
        /// The body here is the PurchasesHelperEntity object itself, not an array wrapping it,
        /// unlike the ArrayList-based save actions above.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PurchasesProcessInvoice(PurchasesHelperEntity purchasesHelper)
        {
            return HandleException(() =>
            {
                return _purchasesService.PurchasesProcessInvoice(purchasesHelper);
            });
        }

        #endregion

        #region Recurring Entries, Vendor and Stock

        /// <summary>
        /// The two recurring-entry lookups take the name under the query key pickedREName.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPurchasesREDTEntity(string pickedREName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesREDTEntity(pickedREName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesREDataFromPickedRE(string pickedREName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesREDataFromPickedRE(pickedREName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorName(string vendorName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetVendorName(vendorName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesInvBinExt(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesInvBinExt(docNumber);
            });
        }

        /// <summary>
        /// Two query keys, partNumber and location; the populate lookup below takes the same pair.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOnHandData(string partNumber, string location)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOnHandData(partNumber, location);
            });
        }

        /// <summary>
        /// The bool isMultipleGRV comes first, then the converting document number, both read from
        /// the query.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GETOrderDocPGDTList(bool isMultipleGRV, string convertingDocNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GETOrderDocPGDTList(isMultipleGRV, convertingDocNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesPopulateResult(string partNumber, string location)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchasesPopulateResult(partNumber, location);
            });
        }

        #endregion

        #region Get the Purchase Order Description

        /// <summary>
        /// Two query keys, docNumber and vendName, forwarded in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderDocDesc(string docNumber, string vendName)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseOrderDocDesc(docNumber, vendName);
            });
        }

        #endregion

        #region Get the Serial Details for Invoice

        /// <summary>
        /// lineNumber must bind as an int from the query string next to docNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvoiceDocPDTSerialData(string docNumber, int lineNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetInvoiceDocPDTSerialData(docNumber,lineNumber); 
            });
        }

        #endregion

        #region Get the Purchase Dimension List

        /// <summary>
        /// A single docNumber key; the list is returned as the service produces it.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPurchaseDimensionList(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetPurchaseDimensionList(docNumber);
            });
        } 

        #endregion

        #region Get the PPG Data

        /// <summary>
        /// The keys id1 and id2 are text and id3 is parsed as a DateTime, all from the query
        /// string.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocQDTData(string id1, string id2, DateTime id3)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocQDTData(id1, id2, id3);
            });
        } 
        #endregion

        #region DOCP Table informations getting from Order Document Purchase Table

        /// <summary>
        /// The header and detail lookups in this and the next region both read the document under
        /// the key id1.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPurchaseData(string id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPurchaseData(id1);
            });
        }
        #endregion


        #region DOCPDT Table informations getting from Order Document Purchase DTTable

        [HttpGet]
        public HttpResponseMessage GetOrderDocPurchaseDTData(string id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPurchaseDTData(id1);
            });
        } 

        #endregion

        #region Get the Dimension List for Purchase by Doc Number

        /// <summary>
        /// The document number arrives under the key id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDimensionListForPurchase(string id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetDimensionListForPurchase(id);
            });
        } 

        #endregion

        #region Get the Serial Details for PPG

        /// <summary>
        /// The key id is the document and id1 an integer, the same shape as the other serial
        /// lookups.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPDTSerialData(string id, int id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOrderDocPDTSerialData(id, id1);
            });
        }

        #endregion

        #region Insert or Change the PO Document

        /// <summary>
        /// POST with the entity as the whole body, bound to a parameter named id. A body wrapped in
        /// an array does not fit this action.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage AddUpdateOrderPDoc(PurchasesHelperEntity id)
        {
            return HandleException(() =>
            {
                return _purchasesService.AddUpdateOrderPDoc(id);
            });
        } 

        #endregion

        #region For SignOff Incident
        /// <summary>
        /// Two query keys: id as text and id1 as an int.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetApprovalsDocLimitData(string id, int id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApprovalsDocLimitData(id, id1);
            });
        } 
        #endregion

        #region Get the ReferenceNumber
        /// <summary>
        /// The single key id is forwarded unchanged, as in the approvers list lookup below.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetReferenceNumber(string id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetReferenceNumber(id);
            });
        } 
        #endregion

        #region Get the ApprovalxList
        [HttpGet]
        public HttpResponseMessage GetApproversList(string id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetApproversList(id);
            });
        }
        #endregion

        #region Get the DimPro Flag
        
            /// <summary>
            /// Clients call this as GetDimProPurchases, the ActionName value. The method name's Get
            /// prefix still makes it a GET action, with id read from the query string.
            /// </summary>
            [System.Web.Http.ActionName("GetDimProPurchases")]
            public HttpResponseMessage GetDimProSales(string id)
            {
                return HandleException(() =>
                {
                    return _purchasesService.GetDimProPurchases(id); 
                });
            }
        #endregion


        #region Check the Revision Numbers

        /// <summary>
        /// The key id is the document and id1 an integer revision value passed through.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage CheckRevisionNumber(string id, int id1)
        {
            return HandleException(() =>
            {
                return _purchasesService.CheckRevisionNumber(id, id1);
            });
        }
        #endregion


        #region Get the InvoiceDocREV Data

        /// <summary>
        /// Here the slots are converted inside the lambda. A short array or a bad slot therefore
        /// fails within HandleException, unlike the POST actions above that convert first. Four
        /// positions: document number, revision document number, default-revision flag and document
        /// type.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRevisionDataPurchase(ArrayList paramList)
        {
            return HandleException(() =>
           {
               var docNumber = Convert.ToString(paramList[0]);
               var revDocNumber = Convert.ToString(paramList[1]);
               var isDefaultRevNumber = Convert.ToBoolean(paramList[2]);
               var docType = Convert.ToString(paramList[3]);
               return _purchasesService.GetRevisionDataPurchase(docNumber, revDocNumber, isDefaultRevNumber, docType);
           });
        }

        #endregion

        #region Get the InvocieDocREVDT Data

        /// <summary>
        /// Two positions, converted inside the lambda like the action above. A null slot reaches
        /// the service as an empty string.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRevisionDTDataPurchase(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var docNumber = Convert.ToString(paramList[0]);
                var revDocNumber = Convert.ToString(paramList[1]);
                 return _purchasesService.GetRevisionDTDataPurchase(docNumber, revDocNumber);
            });
        }

        #endregion

        #region Get Details for Notification for Insert or Update or Sales POD
        /// <summary>
        /// The single key id is forwarded unchanged to the notification lookup.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetDataForNotification(string id)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetDataForNotification(id);

            });
        }

        #endregion

        #region Get Notification User Details

        /// <summary>
        /// Three query keys: id as text, and id1 and id2 as ints, forwarded in that order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOtherUserDetails(string id, int id1, int id2)
        {
            return HandleException(() =>
            {
                return _purchasesService.GetOtherUserDetails(id, id1, id2);
            });
        } 

        #endregion

    }
}
