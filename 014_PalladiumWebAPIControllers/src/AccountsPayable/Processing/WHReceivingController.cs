/*
 * Exposes warehouse receiving operations over HTTP. Each action passes a lambda that calls one
 * WHReceivingService method to the inherited HandleException, which produces the
 * HttpResponseMessage sent back. The controller keeps no state besides the service. The route
 * api/{controller}/{action}/{id} picks the action by method name, so each URL ends in this
 * controller's method name even where the service method is named differently. The selectors in
 * WebApiConfig also let a request with the wrong verb reach an action of that name.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountPayable.Reports;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    /// <summary>
    /// Warehouse receiving (GRVs received against purchase orders): the api/WHReceiving actions
    /// the clients call (SharedURL), each handing its arguments on to WHReceivingService.
    /// </summary>
    public class WHReceivingController : Common.ApiController
    {
        /// <summary>
        /// The service is created with the controller, and Web API builds a controller per request
        /// by default, so requests do not share a service instance.
        /// </summary>
        private readonly WHReceivingService _wHReceivingService;

        public WHReceivingController()
        {
            _wHReceivingService = new WHReceivingService();
        }

        /// <summary>
        /// Simple parameters such as docNumber come from the query string, because the route's only
        /// placeholder besides controller and action is id.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage CheckDupPartNoLocation(string docNumber)
        {
            // The lambda runs inside HandleException, so the service is called only when the base
            // method invokes it.
            return HandleException(() =>
            {
                return _wHReceivingService.CheckDupPartNoLocation(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckRevisionNumberWH(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.CheckRevisionNumberWH(docNumber);
            });
        }

        /// <summary>
        /// The document is read from the request body, and the service's DocumentSave does the
        /// work, so the URL name and the service name differ.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DocumentSaveReceiving(DocumentEntity documentEntity)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.DocumentSave(documentEntity);
            });
        }

        /// <summary>
        /// documentEntity comes from the body and DocNum from the query string, because Web API
        /// reads at most one complex parameter from the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage DocumentSearchReceiving(DocumentEntity documentEntity, string DocNum)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.DocumentSearch(documentEntity, DocNum);
            });
        }

        /// <summary>
        /// The four string and two bool arguments all come from the query string and are passed on
        /// in the same order.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage FillReceivingReportData(string docNumber, bool isVendStockCodes, string vendName, bool isDisplayLogo, string location, bool isPrintCheck)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.FillReceivingReportData(docNumber, isVendStockCodes, vendName, isDisplayLogo, location, isPrintCheck);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCountPartNo(string partNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetCountPartNo(partNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetInvExempts(string partNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetInvExempts(partNumber);
            });
        }

        /// <summary>
        /// The parameter is named doc, so the query string key is doc, not docNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetInvWorkFlow(string doc)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetInvWorkFlow(doc);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetJournalId(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetJournalId(docNumber);
            });
        }

        /// <summary>
        /// It takes no arguments, so the URL needs only the controller and action segments.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetNextDocNumbersWHReceiving()
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetNextDocNumbersWHReceiving();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPDTForLoadDocReceiving(string pONumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPDTForLoadDocReceiving(pONumber);
            });
        }

        /// <summary>
        /// Both docNumber and lineNo must be in the query string, because the default action
        /// selector passes over an action whose non-optional simple parameters are missing from the
        /// URI.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPDTSerialForGRV(string docNumber, int lineNo)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPDTSerialForGRV(docNumber, lineNo);
            });
        }

        /// <summary>
        /// Unlike most actions here it takes pONumber, so callers send that key rather than
        /// docNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPForLoadDocReceiving(string pONumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPForLoadDocReceiving(pONumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPGDTData(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGDTData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPGDTForGRV(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGDTForGRV(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPGDTImportCount(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGDTImportCount(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPGDTSerialData(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGDTSerialData(docNumber);
            });
        }

        /// <summary>
        /// It takes a line number alongside the document, like GetOrderDocPDTSerialForGRV and
        /// OrderDocPGDTSerialDataList.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetOrderDocPGDTSerialDataForGRV(string docNumber, int lineNo)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGDTSerialDataForGRV(docNumber, lineNo);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPGData(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGData(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetOrderDocPGForGRV(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetOrderDocPGForGRV(docNumber);
            });
        }

        /// <summary>
        /// The action name differs from the service's GetSerialLotTypes, so renaming this method
        /// changes the URL that clients call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSerialLotTypewHReceiving()
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetSerialLotTypes();
            });
        }

        /// <summary>
        /// The two ESubmit actions take the same docNumber and differ only in the service method
        /// they call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWHReceivingDTForESubmit(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetWHReceivingDTForESubmit(docNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetWHReceivingDataForESubmit(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetWHReceivingDataForESubmit(docNumber);
            });
        }

        /// <summary>
        /// Calls the service's GetUserData, and only the action name carries the receiving prefix.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetWHReceivingUsersData(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.GetUserData(docNumber);
            });
        }

        /// <summary>
        /// A GET request starts this call, and the name-based fallback in WebApiConfig also lets a
        /// POST with the same action name reach it.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage InsertToInvoiceREVAndInvoiceREVDTForReceiving(string docNumber)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.InsertToInvoiceREVAndInvoiceREVDTForReceiving(docNumber);
            });
        }

        /// <summary>
        /// All four arguments, including the two flags, are passed straight to the service's
        /// NavDocNumber.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage NavDocNumber(string docNumber, bool isPrevious, string vendName, bool isVendor)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.NavDocNumber(docNumber, isPrevious, vendName, isVendor);
            });
        }

        /// <summary>
        /// The user name arrives as UserName in the query string, and query keys bind without
        /// regard to case.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage NavigateReceivingByNumber(string documentId, bool isPrevious, string UserName)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.NavigateReceivingByNumber(documentId, isPrevious, UserName);
            });
        }

        [HttpGet]
        public HttpResponseMessage OrderDocPGDTSerialDataList(string docNumber, int lineNo)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.OrderDocPGDTSerialDataList(docNumber, lineNo);
            });
        }

        /// <summary>
        /// The removal request is bound from the body as one VendorSetPGRemoveDocumentEntity.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage RemoveReceivingDocument(VendorSetPGRemoveDocumentEntity vendorSetPGRemoveDocumentEntity)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.RemoveReceivingDocument(vendorSetPGRemoveDocumentEntity);
            });
        }

        /// <summary>
        /// isEmailed is forwarded with the document number, and the service decides what is
        /// recorded.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateReceivingPrint(string docNumber, bool isEmailed)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.UpdateReceivingPrint(docNumber, isEmailed);
            });
        }

        /// <summary>
        /// The whole list of lines is bound from the body and handed to OptDocLinesUpdate in one
        /// call.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage WHReceivingOptDocLinesUpdate(List<OptDocLinesGridDataFillEntity> optDocLinesGridDataFillEntities)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.OptDocLinesUpdate(optDocLinesGridDataFillEntities);
            });
        }

        /// <summary>
        /// The helper entity bound from the body carries everything the service's
        /// WHReceivingProcessGRV receives, and this action adds nothing to it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage WHReceivingProcessGRV(WHReceivingHelperEntity wHReceivingHelper)
        {
            return HandleException(() =>
            {
                return _wHReceivingService.WHReceivingProcessGRV(wHReceivingHelper);
            });
        }
    }
}
