using System;
using System.Net.Http;
using System.Web.Http;
using System.Collections;
using Newtonsoft.Json;
using System.Collections.Generic;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.AccountsReceivable;
using Palladium.BusinessService.AccountsReceivable;
using Newtonsoft.Json.Linq;
using Palladium.Entities;
using Palladium.BusinessService;
using Palladium.Entities.CommonEntity;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// Web API endpoints for ad-hoc sales quotes. Every action hands its arguments to a business
    /// service and returns the result through HandleException from the shared ApiController base.
    /// </summary>
    public class FreehandQuotesController : ApiController
    {
        private readonly FreehandQuotesService _freehandQuotesService;
        private readonly CommonService _commonService;
        /// <summary>
        /// Each request gets its own controller instance, so both services are created again for
        /// every call and hold no state between requests.
        /// </summary>
        public FreehandQuotesController()
        {
            _freehandQuotesService = new FreehandQuotesService();
            // CommonService is built with an empty string and false. It serves only the status
            // type and department lookups here.
            _commonService = new CommonService("", false);
        }

        /// <summary>
        /// Gets the next quote system number.
        /// </summary>
        public HttpResponseMessage GetNextQuoteSystemNumber()
        {
            return HandleException(() => _freehandQuotesService.GetNextQuoteSystemNumber());
        }

        /// <summary>
        /// Gets the status type code.
        /// </summary>
        public HttpResponseMessage GetStatusTypeCodeDT()
        {
            return HandleException(() => _commonService.GetStatusTypeCode());
        }

        /// <summary>
        /// Gets the default notes options.
        /// </summary>
        public HttpResponseMessage GetDefaultNotesOptions()
        {
            return HandleException(() => _freehandQuotesService.GetDefaultNotesOptions());
        }

        /// <summary>
        /// Gets the sales person department.
        /// </summary>
        public HttpResponseMessage GetSalesPersonDepartment()
        {
            return HandleException(() => _freehandQuotesService.GetSalesPersonDepartment());
        }

        /// <summary>
        /// Gets the default taxlist items.
        /// </summary>
        public HttpResponseMessage GetDefaultTaxCode()
        {
            return HandleException(() => _freehandQuotesService.GetDefaultTaxCode());
        }

        /// <summary>
        /// Gets all currencies.
        /// </summary>
        public HttpResponseMessage GetAllCurrencies()
        {
            return HandleException(() => _freehandQuotesService.GetAllCurrencies());
        }

        /// <summary>
        /// Gets all departments.
        /// </summary>
        public HttpResponseMessage GetAllDepartments()
        {
            return HandleException(() => _commonService.GetAllDepartments());
        }

        /// <summary>
        /// Gets all terms.
        /// </summary>
        public HttpResponseMessage GetAllTerms()
        {
            return HandleException(() => _freehandQuotesService.GetAllTerms());
        }

        /// <summary>
        /// Gets the next inv number.
        /// </summary>
        public HttpResponseMessage GetNextInvNumber()
        {
            return HandleException(() => _freehandQuotesService.GetNextInvNumber());
        }

        /// <summary>
        /// Gets the next SO number.
        /// </summary>
        public HttpResponseMessage GetNextSONumber()
        {
            return HandleException(() => _freehandQuotesService.GetNextSONumber());
        }

        /// <summary>
        /// Gets the next quote number.
        /// </summary>
        public HttpResponseMessage GetNextQuoteNumber()
        {
            return HandleException(() => _freehandQuotesService.GetNextQuoteNumber());
        }

        /// <summary>
        /// Gets the order doc QDT.
        /// </summary>
        /// <param name="id">The id.</param>
        public HttpResponseMessage GetOrderDocQDT(string id)
        {
            return HandleException(() => _freehandQuotesService.GetOrderDocQDT(id));
        }

        /// <summary>
        /// Gets the order doc QDT.
        /// </summary>
        /// <param name="paramList">The param list</param>
        [HttpPost]
        public HttpResponseMessage GetOrderDocQDT(ArrayList paramList)
        {
            // POST form of the lookup above. Only the first list element is read, and it is
            // converted to a string. With an empty list, paramList[0] throws inside
            // HandleException.
            return HandleException(() => _freehandQuotesService.GetOrderDocQDT(Convert.ToString(paramList[0])));
        }

        /// <summary>
        /// Gets the currency cust.
        /// </summary>
      
        public HttpResponseMessage GetCurrencyCust(string id)
        {
            return HandleException(() => _freehandQuotesService.GetCurrencyCust(id));
        }

        /// <summary>
        /// Gets the currency vend.
        /// </summary>
        public HttpResponseMessage GetCurrencyVend(string id)
        {
            return HandleException(() => _freehandQuotesService.GetCurrencyVend(id));
        }
        /// <summary>
        /// Updates the tranfer AR.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage UpdateTranferAR(ArrayList paramList)
        {
            // The three list elements are passed by position, so a client has to send them in
            // exactly this order. A missing element throws inside HandleException.
            return HandleException(() => _freehandQuotesService.UpdateTranferAR(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2])));
        }

        /// <summary>
        /// Updates the printed flag.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage UpdatePrintedFlag(ArrayList paramList)
        {
            return HandleException(() => _freehandQuotesService.UpdatePrintedFlag(Convert.ToString(paramList[0])));
        }

        /// <summary>
        /// Updates the order doc Q emailed flag.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage UpdateOrderDocQEmailedFlag(ArrayList paramList)
        {
            return HandleException(() => _freehandQuotesService.UpdateOrderDocQEmailedFlag(Convert.ToString(paramList[0])));
        }

        /// <summary>
        /// Fetches the delivery costs.
        /// </summary>
        public HttpResponseMessage FetchDeliveryCosts(string id)
        {
            return HandleException(() => _freehandQuotesService.FetchDeliveryCosts(id));
        }

        /// <summary>
        /// Gets the Inv Upsell List.
        /// </summary>
        public HttpResponseMessage GetInvUpsellList(string id)
        {
            return HandleException(() => _freehandQuotesService.GetInvUpsellList(id));
        }


        /// <summary>
        /// Removes the document.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage RemoveDocument(ArrayList paramList)
        {
            // This action calls ToString on each element instead of Convert.ToString, so a JSON
            // null in any of the three positions throws rather than becoming an empty string.
            return HandleException(() => _freehandQuotesService.RemoveDocument(paramList[0].ToString(), paramList[1].ToString(), paramList[2].ToString()));
        }

        /// <summary>
        /// Navigates the document by number.
        /// </summary>
        public HttpResponseMessage NavigateDocumentByNumber(ArrayList paramList)
        {
            // Unlike the endpoints above, this one has no HTTP verb attribute, so Web API chooses
            // the verb from the method name and takes the list from the request body.
            return HandleException(() =>
            {
                // This is a direct cast. It accepts only a string or null, so a number sent as the
                // document number throws an InvalidCastException inside HandleException.
                var documentNumber = (string)paramList[0];
                // Convert.ToBoolean accepts a bool or the text "true" or "false", so a value such
                // as "1" throws a FormatException.
                var isQuote = Convert.ToBoolean(paramList[1]);
                var formType = Convert.ToString(paramList[2]);
                return _freehandQuotesService.NavigateDocumentByNumber(documentNumber, isQuote, formType);
            });
        }

        /// <summary>
        /// Gets the user data.
        /// </summary>
        /// <param name="id">The id.</param>
        [HttpGet]
        public HttpResponseMessage GetUserData(string id)
        {
            return HandleException(() => _freehandQuotesService.GetUserData(id));
        }

        /// <summary>
        /// Updates the order doc Q.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage UpdateOrderDocQ(ArrayList paramList)
        {
            // The third element goes through Convert.ToBoolean. Only a bool or the text "true" or
            // "false" will parse.
            return HandleException(() => _freehandQuotesService.UpdateOrderDocQ(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToBoolean(paramList[2])));
        }
        /// <summary>
        /// Gets the freehand inventory data.
        /// </summary>
        public HttpResponseMessage GetFreehandInventoryData(string id, string id1, DateTime id2)
        {
            return HandleException(() => _freehandQuotesService.GetFreehandInventoryData(id, id1, id2));
        }
        /// <summary>
        /// This is the GET overload. The POST overload below reads the same three values
        /// positionally from a list.
        /// </summary>
        public HttpResponseMessage GetFreehandInventoryDataMobile(string id, string id1, DateTime id2)
        {
            return HandleException(() => _freehandQuotesService.GetFreehandInventoryDataMobile(id, id1, id2));
        }

        /// <summary>
        /// Gets the freehand inventory data.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetFreehandInventoryDataMobile(ArrayList paramList)
        {
            // Convert.ToDateTime parses the third element using the server's current culture, so
            // the client's date format has to match it.
            return HandleException(() => _freehandQuotesService.GetFreehandInventoryDataMobile(Convert.ToString(paramList[0]), Convert.ToString(paramList[1]), Convert.ToDateTime(paramList[2])));
        }

        /// <summary>
        /// Gets the grid data.
        /// </summary>
        public HttpResponseMessage GetGridData(string id, string id1)
        {
            return HandleException(() => _freehandQuotesService.GetGridData(id, id1));
        }
        /// <summary>
        /// Gets the vendor price.
        /// </summary>
        public HttpResponseMessage GetVendorPrice(string id, string id1)
        {
            return HandleException(() => _freehandQuotesService.GetVendorPrice(id, id1));
        }

        /// <summary>
        /// Update Vendor Info.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage UpdateVendorInfo(ArrayList paramList)
        {
            return HandleException(() => _freehandQuotesService.UpdateVendorInfo(Convert.ToDecimal(paramList[0]), Convert.ToString(paramList[1]), Convert.ToString(paramList[2])));
        }

        /// <summary>
        /// Gets the price data.
        /// </summary>
        public HttpResponseMessage GetPriceData(string id, DateTime docDate)
        {
            return HandleException(() => _freehandQuotesService.GetPriceData(id, docDate));
        }

        /// <summary>
        /// Gets the price data.
        /// </summary>
        public HttpResponseMessage GetPriceDataMobile(string id)
        {
            return HandleException(() => _freehandQuotesService.GetPriceDataMobile(id));
        }
        /// <summary>
        /// Gets the price data.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage GetPriceData(ArrayList paramList)
        {
            // This POST form always prices at the server's current date. The GET overload instead
            // takes the document date from the caller.
            return HandleException(() => _freehandQuotesService.GetPriceData(Convert.ToString(paramList[0]), System.DateTime.Today));
        }

       
       /// <summary>
        /// Gets the part number count.
       /// </summary>
        public HttpResponseMessage GetPartNumberCount(string id)
        {
            return HandleException(() => _freehandQuotesService.GetPartNumberCount(id));
        }

        /// <summary>
        /// Gets the delivery method rate billing freehand.
        /// </summary>
        public HttpResponseMessage GetDeliveryMethodRateBillingFreehand(string id)
        {
            return HandleException(() => _freehandQuotesService.GetDeliveryMethodRateBillingFreehand(id));
        }

        /// <summary>
        /// Calcs the delivery cost freehand.
        /// </summary>
        public HttpResponseMessage CalcDeliveryCostFreehand(CalcDeliveryCostHelperEntity id)
        {
            return HandleException(() => _freehandQuotesService.CalcDeliveryCostFreehand(id));
        }

        /// <summary>
        /// Gets the quote sys number.
        /// </summary>
        public HttpResponseMessage GetQuoteSysNumber()
        {
            return HandleException(() => _freehandQuotesService.GetQuoteSysNumber());
        }

        /// <summary>
        /// Processes the document.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProcessDocument(SalesHelperEntity id)
        {
            return HandleException(() => _freehandQuotesService.ProcessDocument(id));
        }

        /// <summary>
        /// Gets the location.
        /// </summary>
        public HttpResponseMessage GetLocation(string id, string id1)
        {
            return HandleException(() => _freehandQuotesService.GetLocation(id, id1));
        }

        /// <summary>
        /// Gets the part numbers inv containers.
        /// </summary>
        public HttpResponseMessage GetPartNumberInvContainers()
        {
            return HandleException(() => _freehandQuotesService.GetPartNumbersInvContainers());
        }

        /// <summary>
        /// Documentses the search.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        [HttpPost]
        public HttpResponseMessage DocumentsSearch(DocumentEntity documentEntity)
        {
            return HandleException(() => _freehandQuotesService.DocumentsSearch(documentEntity));
        }

        /// <summary>
        /// Gets the open receipts.
        /// </summary>
        /// <param name="documentEntity">The document entity.</param>
        [HttpPost]
        public HttpResponseMessage GetOpenReceipts(DocumentEntity documentEntity)
        {
            // This endpoint runs the same DocumentsSearch service call as DocumentsSearch above.
            // Any filtering to open receipts has to come from the entity the caller sends.
            return HandleException(() => _freehandQuotesService.DocumentsSearch(documentEntity));
        }

        /// <summary>
        /// Gets the freehand quotes data for report.
        /// </summary>
        public HttpResponseMessage GetFHQuotesDataForReport(string id)
        {
            return HandleException(() => _freehandQuotesService.GetFHQuotesDataForReport(id));
        }

        /// <summary>
        /// Gets the vendor local price.
        /// </summary>
        /// <param name="id">The id.</param>
        public HttpResponseMessage GetVendorLocalPrice(string id)
        { 
            return HandleException(() => _freehandQuotesService.GetVendorLocalPrice(id));
        }
		
		/// <summary>
		/// Gets the freehand inventory data alt part no.
		/// </summary>
		[HttpPost]
		public HttpResponseMessage GetInventoryAlternateData(string partNumber, string customerName, string location)
		{
			// The attribute marks this action as POST, but all three values are simple types, so
			// Web API binds them from the query string and not from the body.
			return HandleException(() => _freehandQuotesService.GetInventoryAlternateData(partNumber, customerName, location));
		}

        /// <summary>
        /// Gets the inventory type for BOM.
        /// </summary>
       
        [HttpGet]
        public HttpResponseMessage GetInvTypeForBOM(string partNumber, string location)
        {
            return HandleException(() => _freehandQuotesService.GetInvTypeForBOM(partNumber, location));
        }
	}
}
