/*
 * Exposes purchase reorder operations over HTTP by forwarding action arguments to one
 * PurchaseReorderService held per controller instance, with HandleException producing the
 * HttpResponseMessage from the service result. The GET actions receive strings and booleans from
 * the request and pass them on unchanged. The three POST actions instead read a positional
 * ArrayList body, converting or deserializing its elements by index before calling the service.
 * Apart from the service reference, no state is kept between calls. Any ordering between saving a
 * document, saving its DT row and updating the last PRO number is therefore up to the caller.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PurchaseReorderController : ApiController
    {
        /// <summary>
        /// Assigned once in the constructor and shared by every action on this instance; nothing
        /// reassigns it.
        /// </summary>
        private PurchaseReorderService _purchaseReorderService;
        public PurchaseReorderController()
        {
            _purchaseReorderService = new PurchaseReorderService();
        }

        [HttpGet]
        public HttpResponseMessage GetDocumentCount(string docNumber)
        {
            // The service call is passed as a lambda rather than as an already computed result, so
            // it runs inside HandleException. A throw from GetDocumentCount is therefore seen
            // there instead of escaping before HandleException is entered; the later actions keep
            // the same shape.
            return HandleException(() =>
            {
                return _purchaseReorderService.GetDocumentCount(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDataForProcessJob(string processDocID)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetDataForProcessJob(processDocID);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseReOrderDocData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchaseReOrderDocData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseReOrderDocDTData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchaseReOrderDocDTData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseReOrderPrintDocData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchaseReOrderPrintDocData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseReOrderPrintDocDTData(string docNumber)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchaseReOrderPrintDocDTData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPORInvoiceDoc(string partNumber)
        {
            return HandleException(() =>
            {

                return _purchaseReorderService.GetPORInvoiceDoc(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseReOrderFillPrintData(string docNumber, bool isDisplayLogo, string location)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchaseReOrderFillPrintData(docNumber, isDisplayLogo, location);
            });
        }

        [HttpGet]
        public HttpResponseMessage PurchaseReOrderCheckItemValid(string partNumber, string locationName)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.PurchaseReOrderCheckItemValid(partNumber, locationName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesReOrderItem(bool isCompanyChecked, string partNumber, string locationName)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchasesReOrderItem(isCompanyChecked, partNumber, locationName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetVendorTaxCodeName(string vendorName)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetVendorTaxCodeName(vendorName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWSProcessLocation(string processDocID)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetWSProcessLocation(processDocID);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesReOrderData(bool isCompanyChecked, string locationName)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetPurchasesReOrderData(isCompanyChecked, locationName);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetReOrderVendorData(string partNumber)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetReOrderVendorData(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWarehouseDetails(string partNumber, string location)
        {
            return HandleException(() =>
            {
                return _purchaseReorderService.GetWarehouseDetails(partNumber, location);
            });
        }


        [HttpPost]
        public HttpResponseMessage NavigateDocumentNumberByNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The body is read by position: element 0 becomes the document number and element
                // 1 the isLast flag. For a body of ["PR1001", true], docNumber is "PR1001" and
                // isLast is true. A body with fewer than two elements throws
                // ArgumentOutOfRangeException from the ArrayList indexer. A null element gives an
                // empty string here and false for the flag. A string other than "true" or "false"
                // in slot 1 throws FormatException.
                string docNumber = System.Convert.ToString(paramList[0]);
                bool isLast = System.Convert.ToBoolean(paramList[1]);
                return _purchaseReorderService.NavigateDocumentNumberByNumber(docNumber, isLast);
            });
        }

        [HttpPost]
        public HttpResponseMessage InsertPurchaseReOrderData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must be a JSON object, or the explicit JObject cast throws
                // InvalidCastException. ToObject then maps its properties onto
                // PurchasesReorderSaveDocSetEntity by name.
                PurchasesReorderSaveDocSetEntity purchasesReorderSaveDocSetEntity = ((JObject)paramList[0]).ToObject<PurchasesReorderSaveDocSetEntity>();
                return _purchaseReorderService.InsertPurchaseReOrderData(purchasesReorderSaveDocSetEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage InsertPurchaseReOrderDTData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same unpacking as the save above, but into a PurchaseReorderEntity for the DT
                // insert.
                PurchaseReorderEntity purchaseReorderDTEntity = ((JObject)paramList[0]).ToObject<PurchaseReorderEntity>();
                return _purchaseReorderService.InsertPurchaseReOrderDTData(purchaseReorderDTEntity);
            });
        }
        [HttpPost]
        public HttpResponseMessage UpdateLastPRONumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt64 accepts a number or a numeric string, so "1042" becomes 1042. A
                // null element gives 0, and a non-numeric string throws FormatException.
                long LastPRONumber = System.Convert.ToInt64(paramList[0]);
                return _purchaseReorderService.UpdateLastPRONumber(LastPRONumber);
            });
        }
    }
}
