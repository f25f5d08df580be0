/*
 * Forwards a vendor number, taken from element 0 of a POST body array, to one of four
 * PurchasesDocInfoService queries and returns the result through HandleException. The four actions
 * share one service instance created in the constructor and differ only in which service method
 * they call.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PurchasesDocInfoController : ApiController
    {
        private PurchasesDocInfoService _purchasesDocInfoService;
        public PurchasesDocInfoController()
        {
            _purchasesDocInfoService = new PurchasesDocInfoService();
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetVendorDescription(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToString turns a null element into an empty string and a numeric one
                // into text, so 3005 becomes "3005". An empty array throws
                // ArgumentOutOfRangeException before the service is reached; the other three
                // actions read the body the same way.
                string vendorNumber = System.Convert.ToString(paramList[0]);
                return _purchasesDocInfoService.GetVendorDescription(vendorNumber);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetOverdueInvoices(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorNumber = System.Convert.ToString(paramList[0]);
                return _purchasesDocInfoService.GetOverdueInvoices(vendorNumber);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetOpenOrders(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorNumber = System.Convert.ToString(paramList[0]);
                return _purchasesDocInfoService.GetOpenOrders(vendorNumber);
            });
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetQuotes(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string vendorNumber = System.Convert.ToString(paramList[0]);
                return _purchasesDocInfoService.GetQuotes(vendorNumber);
            });
        }
    }
}
