/*
 * Returns customer details, overdue invoices, open orders, quotes and an e-mail form location for
 * sales documents, all through SalesDocInfoService. Every action is POST. Two take a single string
 * from the URI, and three unpack a positional array from the body. Each wraps its service call in
 * the base class's HandleException.
 */
#region NameSpace

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;
#endregion

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Processing
{
    /// <summary>
    /// SalesDocInfo Controller for Web API
    /// </summary>

    public class SalesDocInfoController : ApiController
    {
        readonly SalesDocInfoService _salesDocInfoService;
        public SalesDocInfoController()
        {
            _salesDocInfoService = new SalesDocInfoService();
        }

        #region READ

        [HttpPost]
        public HttpResponseMessage GetCustomerDescription(ArrayList paramList)
        {
            return HandleException<CustomerEntity>(() =>
            {
                // paramList[0].ToString() throws NullReferenceException on a null element, where
                // Convert.ToString would give an empty string.
                return _salesDocInfoService.GetCustomerDescription(paramList[0].ToString());
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOverdueInvoices(ArrayList paramList)
        {
            // These direct casts run before HandleException is entered. The elements must already
            // be a string, a DateTime and a bool at runtime, or an InvalidCastException is raised
            // here; a null in either value slot raises NullReferenceException.
            string customerNumber = (string)paramList[0];
            DateTime sessionDate = (DateTime)paramList[1];
            bool IsFromWorkshop = (bool)paramList[2];

            return HandleException<IEnumerable<SalesDocInfoEntity>>(() =>
            {
                return _salesDocInfoService.GetOverdueInvoices(customerNumber, sessionDate, IsFromWorkshop);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetOpenOrders(string customerNumber)
        {
            return HandleException<IEnumerable<OrderDocDTEntity>>(() =>
            {
                return _salesDocInfoService.GetOpenOrders(customerNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetQuotes(string customerNumber)
        {
            return HandleException<IEnumerable<OrderDocDTEntity>>(() =>
            {
                return _salesDocInfoService.GetQuotes(customerNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetFormLocationForEmailSalesDocInfo(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {
                // Convert.ToString turns a null element into an empty string rather than throwing.
                string reportName = Convert.ToString(paramList[0]);
                string warehouse = Convert.ToString(paramList[1]);
                return _salesDocInfoService.GetFormLocationForEmailSalesDocInfo(reportName, warehouse);
            });
        }

        #endregion
    }
}
