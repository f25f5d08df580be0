/*
 * Backs a sales-document picker. It lists departments through a CommonService, and finds sales
 * documents, sales-order conversion details and picked invoice documents through a
 * SalesDocPickerService. Both services are created per controller instance in the constructor. The
 * document search reads fourteen positional values from an ArrayList, adds three fixed arguments
 * and forwards all seventeen to the service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class SalesDocPickerController : Common.ApiController
    {
        private readonly CommonService _commonService;
        private readonly SalesDocPickerService _salesDocPickerService;

        public SalesDocPickerController()
        {
            _commonService = new CommonService("", false);
            _salesDocPickerService = new SalesDocPickerService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllDepartments()
        {
            return HandleException<List<string>>(() =>
            {
                return _commonService.GetAllDepartments();
            });
        }

        [HttpPost]
        public HttpResponseMessage GetSalesDocumentList(ArrayList paramList)
        {
            return HandleException<IEnumerable<SalesDocPartialEntity>>(() =>
            {
                // Indexes 0 to 13 must all be present. Strings are cast directly, so a non-string
                // at 0, 1, 10, 12 or 13 throws. Numbers, dates and flags are converted instead:
                // "25" becomes 25, a null int becomes 0, a null date becomes DateTime.MinValue and
                // a null flag becomes false.
                string filterText= (string)paramList[0];
                string filterBy = (string)paramList[1];
                int filterStartValue = Convert.ToInt32(paramList[2]);
                int filterEndValue = Convert.ToInt32(paramList[3]);
                DateTime dateFilterStartValue = Convert.ToDateTime(paramList[4]);
                DateTime dateFilterEndValue = Convert.ToDateTime(paramList[5]);
                int customerBranchID = Convert.ToInt32(paramList[6]);
                bool isFilterByModifiedDocs = Convert.ToBoolean(paramList[7]);
                bool doNotDisplayDocsCreatedByFutureDate = Convert.ToBoolean(paramList[8]);
                bool isServerConnectionEnabled = Convert.ToBoolean(paramList[9]);
                string whereClause = (string)paramList[10];
                int transactionTypeID = Convert.ToInt32(paramList[11]);
                string searchDocRef = (string)paramList[12];

                string partNumber = (string)paramList[13];

                // These three values are not read from the request; every call passes false, false
                // and an empty string for them.
                bool noPartNumber = false;
                bool noDocumentRef = false;
                string docNumberUsingRef = string.Empty;

                return _salesDocPickerService.GetSalesDocumentList(filterText,
                     filterBy,
                     filterStartValue,
                     filterEndValue,
                     dateFilterStartValue,
                     dateFilterEndValue,
                     customerBranchID,
                     isFilterByModifiedDocs,
                     doNotDisplayDocsCreatedByFutureDate,
                     isServerConnectionEnabled,
                     whereClause,
                     transactionTypeID,
                     searchDocRef,
                     partNumber,
                        noPartNumber,
                        noDocumentRef,
                        docNumberUsingRef);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetSalesOrderConvertDetails(string id)
        {
            // The id string is handed to the service unchanged, with no parsing or checks here.
            return HandleException<IEnumerable<ConvertSalesOrderDTDetails>>(() =>
            {
                return _salesDocPickerService.GetSalesOrderConvertDetails(id);
            });
        }  
        
        [HttpGet]
        public HttpResponseMessage GetPickedInvDocNumber(string Docnumber)
        {
            return HandleException<IEnumerable<OrderDocDTEntity>>(() =>
            {
                return _salesDocPickerService.GetPickedInvDocNumber(Docnumber);
            });
        }
    }
}
