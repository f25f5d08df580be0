/*
 * Lists sales and purchase documents of three kinds each: invoices, orders and quotes. Every
 * action takes a string id plus two DateTime values, id1 and id2. It passes them in that order to
 * the matching SalesPurchaseDocumentsService method inside HandleException.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class SalesPurchaseDocumentsController : Common.ApiController
    {
        private readonly SalesPurchaseDocumentsService _salesPurchaseDocumentsService;

        /// <summary>
        /// Each controller instance builds its own service, which all six actions share.
        /// </summary>
        public SalesPurchaseDocumentsController()
        {
            _salesPurchaseDocumentsService = new SalesPurchaseDocumentsService();
        }

        /// <summary>
        /// id1 and id2 are forwarded without any check, so the service decides whether id1 must
        /// come before id2.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesInvoiceDocuments(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() => _salesPurchaseDocumentsService.GetSalesInvoiceDocuments(id, id1, id2));
        }

        [HttpGet]
        public HttpResponseMessage GetSalesOrderDocuments(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() => _salesPurchaseDocumentsService.GetSalesOrderDocuments(id, id1, id2));
        }

        [HttpGet]
        public HttpResponseMessage GetSalesQuoteDocuments(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() => _salesPurchaseDocumentsService.GetSalesQuoteDocuments(id, id1, id2));
        }

        /// <summary>
        /// The three purchase actions mirror the sales ones above and differ only in the service
        /// method they call.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetPurchaseInvoiceDocuments(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() => _salesPurchaseDocumentsService.GetPurchaseInvoiceDocuments(id, id1, id2));
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseOrderDocuments(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() => _salesPurchaseDocumentsService.GetPurchaseOrderDocuments(id, id1, id2));
        }

        [HttpGet]
        public HttpResponseMessage GetPurchaseQuoteDocuments(string id, DateTime id1, DateTime id2)
        {
            return HandleException(() => _salesPurchaseDocumentsService.GetPurchaseQuoteDocuments(id, id1, id2));
        }
  }
}
