/*
 * Exposes JSON endpoints over five business services: AR, AP, inventory, warehouse and general
 * ledger. All five are created together in the constructor. Most actions bind a list from the
 * request body and hand it unchanged to the matching service method inside the inherited
 * HandleException helper, which returns the HttpResponseMessage. Enquiries that need a date range
 * or a filter object are declared POST and do a little preparation first, such as reading From and
 * To from a JObject or joining part numbers into one string. Paired inventory enquiries share one
 * service method each and differ only by a boolean that selects the webstore variant.
 */
using Newtonsoft.Json.Linq;
using Palladium.BusinessService;
using Palladium.BusinessService.SoapAPI;
using Palladium.Entities;
using Palladium.Entities.SoapAPI;
using Palladium.Entities.SoapAPI.AP;
using Palladium.Entities.SoapAPI.AR;
using Palladium.Entities.SoapAPI.GL;
using Palladium.Entities.SoapAPI.Inv;
using Palladium.Entities.SoapAPI.WH;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
using Receipt = Palladium.Entities.SoapAPI.AR.Receipt;

namespace Palladium.WebAPI.Controllers.SoapAPI
{
    public class SoapAPIController : ApiController
    {
        /// <summary>
        /// There is one service per ledger area, and each region below calls only its own service.
        /// </summary>
        private readonly ARSoapAPIService _arSoapApiService;
        private readonly APSoapAPIService _apSoapApiService;
        private readonly InvSoapAPIService _invSoapApiService;
        private readonly GLSoapAPIService _glSoapAPIService;
        private readonly WHSoapAPIService _wHSoapAPIService;
        /// <summary>
        /// Under Web API's default activation a controller is built per request, so these services
        /// are created afresh for each request.
        /// </summary>
        public SoapAPIController()
        {
            _arSoapApiService = new ARSoapAPIService();
            _apSoapApiService = new APSoapAPIService();
            _invSoapApiService = new InvSoapAPIService();
            _glSoapAPIService = new GLSoapAPIService();
            _wHSoapAPIService = new WHSoapAPIService();
        }


        #region AR

        #region POST

        /// <summary>
        /// The AR Document type is fully qualified because the imported AP namespace declares its
        /// own Document. Without qualification, the AR and AP actions would be ambiguous.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SalesOrders([FromBody] List<Palladium.Entities.SoapAPI.AR.Document> documents)
        {
            return HandleException(() => _arSoapApiService.SalesOrders(documents));
        }
        [HttpPost]
        public HttpResponseMessage SalesQuotes([FromBody] List<Palladium.Entities.SoapAPI.AR.Document> documents)
        {
            return HandleException(() => _arSoapApiService.SalesQuotes(documents));

        }
        [HttpPost]
        public HttpResponseMessage SalesInvoice([FromBody] List<Palladium.Entities.SoapAPI.AR.Document> documents)
        {
            return HandleException(() => _arSoapApiService.SalesInvoice(documents));

        }
        [HttpPost]
        public HttpResponseMessage CreditNotes([FromBody] List<Palladium.Entities.SoapAPI.AR.Document> documents)
        {
            return HandleException(() => _arSoapApiService.CreditNotes(documents));

        }
        [HttpPost]
        public HttpResponseMessage FreehandQuotes([FromBody] List<Palladium.Entities.SoapAPI.AR.Document> documents)
        {
            return HandleException(() => _arSoapApiService.FreehandQuotes(documents));

        }
        /// <summary>
        /// Receipt resolves to the AR entity through the alias at the top of the file.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage Receipts([FromBody] List<Receipt> receipts)
        {
            return HandleException(() => _arSoapApiService.Receipts(receipts));

        }
        [HttpPost]
        public HttpResponseMessage Customers([FromBody] List<Customer> customers)
        {
            return HandleException(() => _arSoapApiService.Customers(customers));

        }
        [HttpPost]
        public HttpResponseMessage SalesPersons([FromBody] List<SalesPerson> salesPersons)
        {
            return HandleException(() => _arSoapApiService.SalesPersons(salesPersons));

        }
        [HttpPost]
        public HttpResponseMessage Departments([FromBody] List<Department> departments)
        {
            return HandleException(() => _arSoapApiService.Departments(departments));

        }

        #endregion POST

        #region GET

        /// <summary>
        /// The query-string value is passed to the service as given, with no checking here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage SalesTax(string taxCode)
        {
            return HandleException(() => _arSoapApiService.SalesTax(taxCode));

        }
        [HttpGet]
        public HttpResponseMessage CustomerEnquiries(string customerName)
        {
            return HandleException(() => _arSoapApiService.CustomerEnquiries(customerName));

        }

        [HttpGet]
        public HttpResponseMessage CustomerCategoryEnquiries()
        {
            return HandleException(() => _arSoapApiService.CustomerCategoryEnquiries());

        }

        /// <summary>
        /// This enquiry is POST so the range can travel as a JSON body. If From or To is absent,
        /// the lookup yields null and Convert.ToDateTime(null) gives DateTime.MinValue. A body with
        /// only From set therefore reaches the service with To equal to DateTime.MinValue.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SalesOrderEnquiriesByDate([FromBody] JObject data)
        {
            // The dates are parsed before the lambda, so an unparseable date string throws a
            // FormatException outside HandleException.
            var from = Convert.ToDateTime(data["From"]?.ToString());
            var to = Convert.ToDateTime(data["To"]?.ToString());
            return HandleException(() => _arSoapApiService.SalesOrderEnquiriesByDate(from, to));

        }

        /// <summary>
        /// The controller reads no keys from these objects and forwards the list as posted.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SalesOrderEnquiriesByDocument([FromBody] List<JObject> data)
        {
            return HandleException(() => _arSoapApiService.SalesOrderEnquiriesByDocument(data));

        }

        /// <summary>
        /// From and To are handled exactly as in SalesOrderEnquiriesByDate, including
        /// DateTime.MinValue for a missing key.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage SalesInvoiceEnquiriesByDate([FromBody] JObject data)
        {
            var from = Convert.ToDateTime(data["From"]?.ToString());
            var to = Convert.ToDateTime(data["To"]?.ToString());
            return HandleException(() => _arSoapApiService.SalesInvoiceEnquiriesByDate(from, to));

        }

        [HttpPost]
        public HttpResponseMessage SalesInvoiceEnquiriesByDocument([FromBody] List<JObject> data)
        {
            return HandleException(() => _arSoapApiService.SalesInvoiceEnquiriesByDocument(data));

        }

        #endregion GET
        #endregion

        #region AP

        #region POST

        /// <summary>
        /// The AP posting actions mirror the AR ones: each typed list goes to APSoapAPIService
        /// unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage Vendors([FromBody] List<Vendor> vendors)
        {
            return HandleException(() => _apSoapApiService.Vendors(vendors));

        }
        [HttpPost]
        public HttpResponseMessage InventoryItems([FromBody] List<InventoryItem> inventoryItems)
        {
            return HandleException(() => _apSoapApiService.InventoryItems(inventoryItems));

        }
        /// <summary>
        /// This is the AP Document type, which is distinct from the AR Document used in the sales
        /// actions.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PurchaseOrders([FromBody] List<Palladium.Entities.SoapAPI.AP.Document> documents)
        {
            return HandleException(() => _apSoapApiService.PurchaseOrders(documents));

        }
        [HttpPost]
        public HttpResponseMessage PurchaseQuotes([FromBody] List<Palladium.Entities.SoapAPI.AP.Document> documents)
        {
            return HandleException(() => _apSoapApiService.PurchaseQuotes(documents));

        }
        [HttpPost]
        public HttpResponseMessage PurchaseInvoice([FromBody] List<Palladium.Entities.SoapAPI.AP.Document> documents)
        {
            return HandleException(() => _apSoapApiService.PurchaseInvoice(documents));

        }
        [HttpPost]
        public HttpResponseMessage DebitNotes([FromBody] List<Palladium.Entities.SoapAPI.AP.Document> documents)
        {
            return HandleException(() => _apSoapApiService.DebitNotes(documents));

        }
        [HttpPost]
        public HttpResponseMessage GoodsReceived([FromBody] List<Palladium.Entities.SoapAPI.AP.Document> documents)
        {
            return HandleException(() => _apSoapApiService.GoodsReceived(documents));

        }
        [HttpPost]
        public HttpResponseMessage Payments([FromBody] List<Payment> payments)
        {
            return HandleException(() => _apSoapApiService.Payments(payments));

        }

        #region GET

        #endregion

        [HttpGet]
        public HttpResponseMessage VendorEnquiries(string VendorName)
        {
            return HandleException(() => _apSoapApiService.VendorEnquiries(VendorName));

        }

        /// <summary>
        /// It takes the same From/To body as the AR by-date enquiries and calls the AP service's
        /// by-date method. A missing key becomes DateTime.MinValue.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage PurchasesInvoiceEnquiries([FromBody] JObject data)
        {
            var from = Convert.ToDateTime(data["From"]?.ToString());
            var to = Convert.ToDateTime(data["To"]?.ToString());
            return HandleException(() => _apSoapApiService.PurchasesInvoiceEnquiriesByDate(from, to));

        }

        #endregion
        #endregion

        #region INV

        [HttpGet]
        public HttpResponseMessage InventoryCategoriesEnquiries()
        {
            return HandleException(() => _invSoapApiService.GetInventoryCategoriesEnquiries());

        }

        [HttpGet]
        public HttpResponseMessage InventoryWebstoreCategoriesEnquiries()
        {
            return HandleException(() => _invSoapApiService.GetInventoryWebstoreCategoriesEnquiries());

        }

        /// <summary>
        /// isDefault is passed straight through to GetInvLocations.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage InventoryLocationEnquiries(bool isDefault)
        {

            return HandleException(() => _invSoapApiService.GetInvLocations(isDefault));

        }

        [HttpPost]
        public HttpResponseMessage InventoryEnquiries([FromBody] InventoryFilter inventoryFilter)
        {
            // Part numbers are joined into one comma-separated string, so ["A1","B2"] becomes
            // "A1,B2". A null filter, a null list or an empty list each give an empty string.
            var partNumberListString = inventoryFilter != null &&
                                       inventoryFilter.ValueList != null &&
                                       inventoryFilter.ValueList.Any()
                ? string.Join(",", inventoryFilter.ValueList)
                : string.Empty;

            // The false argument distinguishes this call from WebstoreInventoryEnquiries, which
            // passes true after identical preparation. PageIndex and PageSize come from the filter
            // unchanged.
            return HandleException(() => _invSoapApiService.GetInventoryDetails(partNumberListString, false, inventoryFilter.PageIndex, inventoryFilter.PageSize));

        }


        [HttpPost]
        public HttpResponseMessage WebstoreInventoryEnquiries([FromBody] InventoryFilter inventoryFilter)
        {
            // This is the same joining as in InventoryEnquiries, so an empty or missing list gives
            // an empty string.
            var partNumberListString = inventoryFilter != null &&
                                       inventoryFilter.ValueList != null &&
                                       inventoryFilter.ValueList.Any()
                ? string.Join(",", inventoryFilter.ValueList)
                : string.Empty;

            return HandleException(() => _invSoapApiService.GetInventoryDetails(partNumberListString, true, inventoryFilter.PageIndex, inventoryFilter.PageSize));

        }

        /// <summary>
        /// Both category enquiries share GetInventoryEnquiriesByCategories. This action passes
        /// false and WebstoreItemEnquiriesByCategories passes true.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InventoryEnquiriesByCategories([FromBody] List<string> categories)
        {
            return HandleException(() => _invSoapApiService.GetInventoryEnquiriesByCategories(categories, false));
        }

        [HttpPost]
        public HttpResponseMessage WebstoreItemEnquiriesByCategories([FromBody] List<string> categories)
        {
            return HandleException(() => _invSoapApiService.GetInventoryEnquiriesByCategories(categories, true));

        }

        /// <summary>
        /// This action takes document references as plain strings. The warehouse
        /// InventoryAdjustments action, by contrast, posts full adjustment documents.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage InventoryAdjustmentsEnquiries([FromBody] List<string> documents)
        {
            return HandleException(() => _invSoapApiService.GetInventoryAdjustments(documents));

        }

        [HttpGet]
        public HttpResponseMessage TenderTypeEnquiries()
        {
            return HandleException(() => _invSoapApiService.GetTenderTypeEnquiries());


        }
        #endregion


        #region WH

        /// <summary>
        /// Warehouse postings forward typed document lists to WHSoapAPIService without preparation.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage StockPick([FromBody] List<StockPickDocument> documents)
        {
            return HandleException(() => _wHSoapAPIService.StockPick(documents));


        }
        [HttpPost]
        public HttpResponseMessage InventoryAdjustments([FromBody] List<InventoryAdjustmentDocument> documents)
        {
            return HandleException(() => _wHSoapAPIService.InventoryAdjustments(documents));

        }
        [HttpPost]
        public HttpResponseMessage InventoryTransfer([FromBody] List<InvTransferDocument> documents)
        {
            return HandleException(() => _wHSoapAPIService.InventoryTransfer(documents));

        }
        #endregion

        #region GL

        /// <summary>
        /// Journal postings forward typed document lists to GLSoapAPIService without preparation.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage JournalEntries([FromBody] List<JournalEntryDocument> documents)
        {
            return HandleException(() => _glSoapAPIService.JournalEntries(documents));

        }

        [HttpPost]
        public HttpResponseMessage ReceiptAndPaymentJournal([FromBody] List<ReceiptAndPaymentJournalDocument> documents)
        {
            return HandleException(() => _glSoapAPIService.ReceiptAndPaymentJournal(documents));

        }

        /// <summary>
        /// This action takes a single filter object, while GeneralLedgerAccountMasterfile takes a
        /// list of filters. Both are POST so the filters can travel in the body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GeneralLedgerBalance(
            [FromBody] GeneralLedgerFilter generalLedgerFilter)
        {
            return HandleException(() => _glSoapAPIService.GetGeneralLedgerBalance(generalLedgerFilter));


        }

        [HttpPost]
        public HttpResponseMessage GeneralLedgerAccountMasterfile(
            [FromBody] List<GeneralLedgerAccountMasterfileFilter> generalLedgerAccountMasterfileFilter)
        {
            return HandleException(() => _glSoapAPIService.GetGeneralLedgerAccountMasterfile(generalLedgerAccountMasterfileFilter));


        }

        #endregion
    }
}
