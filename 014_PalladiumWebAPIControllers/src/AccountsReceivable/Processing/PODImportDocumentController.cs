using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;


namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// Endpoints for importing and managing proof-of-delivery documents against invoices.
    /// </summary>
    public class PODImportDocumentController : ApiController
    {
        private readonly PODImportDocumentService _pODImportDocumentService;

        public PODImportDocumentController()
        {
            _pODImportDocumentService = new PODImportDocumentService();
        }

        /// <summary>
        /// Gets the invoice data.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpPost]
        public HttpResponseMessage GetInvoicePODsData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The list order is fixed: date from, date to, then customer number.
                var dateFrom = Convert.ToDateTime(paramList[0]);
                var dateTo = Convert.ToDateTime(paramList[1]);
                var customerNumber = Convert.ToString(paramList[2]);
                return _pODImportDocumentService.GetInvoicePODsData(dateFrom, dateTo, customerNumber);
            });
        }

        /// <summary>
        /// Pods the import document save.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        public HttpResponseMessage PODImportDocumentSave(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The first element is JSON text and is parsed again into DocumentEntity objects.
                // If the element is not a JSON array, JArray.Parse throws inside HandleException.
                var listOfDocEntities = JArray.Parse(paramList[0].ToString()).ToObject<System.Collections.Generic.List<DocumentEntity>>();
                var dateFrom = Convert.ToDateTime(paramList[1]);
                var dateTo = Convert.ToDateTime(paramList[2]);
                return _pODImportDocumentService.PODImportDocumentSave(listOfDocEntities, dateFrom, dateTo);
            });
        }

        /// <summary>
        /// Gets the active customers.
        /// </summary>
        public HttpResponseMessage GetActiveCustomers(string UserName)
        {
            return HandleException(() => _pODImportDocumentService.GetActiveCustomers(UserName));
        }

        /// <summary>
        /// Gets the depreciation list report assets.
        /// </summary>
        /// <param name="paramList">The param list.</param>
        [HttpGet]
        public HttpResponseMessage GetDepreciationListReportAssets(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // These conversions run inside HandleException. A missing, short or malformed list therefore
                // throws inside the wrapper and gets the wrapper's response.
                string selectedCustomersList = paramList[0].ToString();
                var optionIndex = Convert.ToInt32(paramList[1]);
                DateTime ReportStartDate = Convert.ToDateTime(paramList[2]);
                DateTime ReportFinishDate = Convert.ToDateTime(paramList[3]); 

                // Despite the action's name, this call returns proof-of-delivery management data.
                return _pODImportDocumentService.GetPODManagementData(selectedCustomersList, optionIndex, ReportStartDate, ReportFinishDate);
            });
        }
    }
}
