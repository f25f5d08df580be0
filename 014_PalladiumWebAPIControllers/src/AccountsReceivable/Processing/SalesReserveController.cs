/*
 * Reads a term, the next document numbers and tender types, and saves an invoice document as a
 * sales reserve, all via SalesReserveService. The read actions take no input and are GET by their
 * name prefix. The save action unpacks a positional JSON array in the body into typed values
 * before making one service call inside the base class's HandleException.
 */
#region NameSpace

using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Newtonsoft.Json;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// SalesReserve Controller for Web API
    /// It supports get/save operation
    /// </summary>

    public class SalesReserveController : ApiController
    {
        readonly SalesReserveService _salesReserveService;
        public SalesReserveController()
        {
            _salesReserveService = new SalesReserveService();
        }
        #region READ

        public HttpResponseMessage GetTerm()
        {
            return HandleException<string>(() =>
            {
                return _salesReserveService.GetTerm();

            });
        }

        public HttpResponseMessage GetNextDocNumbersSales()
        {
            return HandleException<LastIDEntity>(() =>
            {
                return _salesReserveService.GetNextDocNumbersSales();
            });
        }
        /// <summary>
        /// The action name differs from the service method it calls, GetTenderTypes, which returns
        /// a single string.
        /// </summary>
        public HttpResponseMessage GetTenderTypesForSalesReserve()
        {
            return HandleException<string>(() =>
            {
                return _salesReserveService.GetTenderTypes();
                
            });
        }

        #endregion

        #region SAVE

        [HttpPost]
        public HttpResponseMessage SaveSalesReserve(ArrayList paramList)
        {
            return HandleException<String>(() =>
            {
                InvoiceDocEntity invoiceDocEntity = new InvoiceDocEntity();
                invoiceDocEntity = JsonConvert.DeserializeObject<InvoiceDocEntity>(Convert.ToString(paramList[0]));

                
                // Elements 1 and 2 go through Convert, so a null gives false and 0, while text
                // such as "true" or "42" is parsed. The array needs at least three elements.
                bool isUseDocThreshold = Convert.ToBoolean(paramList[1]);
                long docSeriesID = Convert.ToInt64(paramList[2]);

                return _salesReserveService.SaveSalesReserve(invoiceDocEntity, isUseDocThreshold, docSeriesID);

            });
        }

        #endregion
    }
}
