/*
 * Exposes summary and invoice-document data over Web API. Each action forwards to one
 * SummaryServices call and passes that call, as a lambda, to the inherited HandleException, then
 * returns the response HandleException builds. The controller adds no logic of its own, so results
 * and error handling come from SummaryServices and HandleException.
 */
using Palladium.BusinessService.Summary;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.Summary
{
    public class SummaryController : ApiController
    {
        /// <summary>
        /// The constructor builds this with new rather than receiving it, so each controller
        /// instance gets its own service object.
        /// </summary>
        private readonly SummaryServices _summaryService;
        
        public SummaryController()
        {
            _summaryService = new SummaryServices();
        }
 
        public HttpResponseMessage GetAccountDetailsList()
        {
            return HandleException(() =>
            {               
               return _summaryService.GetAccountDetailsList();
            });

        }

        public HttpResponseMessage GetAccountDetailsListPY()
        {
            return HandleException(() =>
            {
                return _summaryService.GetAccountDetailsListPY();
            });
        }
 
        public HttpResponseMessage GetInvoiceDocP() 
        {
            return HandleException(() =>
            {

                return _summaryService.GetInvoiceDocP();
            });



        }
        public HttpResponseMessage GetInvoiceDoc()
        {
            return HandleException(() =>
            {

                return _summaryService.GetInvoiceDoc();
            });



        }

        /// <summary>
        /// The id reaches the service unchanged. The CY and PY actions differ only in which service
        /// method they call.
        /// </summary>
        public HttpResponseMessage GetSummaryDetailDataCY(int id)
        {
            return HandleException(() =>
            {
                return _summaryService.GetSummaryDetailDataCY(id);
            });
        }

        public HttpResponseMessage GetSummaryDetailDataPY(int id)
        {
            return HandleException(() =>
            {
                return _summaryService.GetSummaryDetailDataPY(id);
            });
        }

    }

}
