/*
 * Feeds the customer transaction report. GetCustomerInfo returns customer data filtered by search
 * text, inactive state, BP mode and user name. Two report actions produce transaction data, one
 * from a posted customer collection and one from a customer string. All three forward to one
 * CustomerTransactionSetupService made in the constructor. Verb attributes are written fully
 * qualified with System.Web.Http.
 */
using System.Collections.ObjectModel;
using Palladium.Entities;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using System;
using Palladium.WebAPI.Controllers;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities.AccountsReceivable;
namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustomerTransactionSetupReportController : ApiController
    {
        CustomerTransactionSetupService _customerTransactionSetupService;
        /// <summary>
        /// Each controller instance builds and owns its own service; nothing else assigns the
        /// field.
        /// </summary>
        public RptCustomerTransactionSetupReportController()
        {
            _customerTransactionSetupService = new CustomerTransactionSetupService();
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetCustomerInfo(bool isCheckedSearch, string searchText, bool isInactive, bool blnBPToolsMode, string UserName)
        {
            return HandleException(() =>
            {
                return _customerTransactionSetupService.GetCustomerInfo(isCheckedSearch, searchText, isInactive, blnBPToolsMode, UserName);
            });
        }

        /// <summary>
        /// Customers arrive as a CustomerEntity collection here rather than as a string. type, the
        /// date range and the zero-value flag go to the service unchanged, and StartDate later than
        /// FinishDate is not rejected.
        /// </summary>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage GetCustomerTransactionCurrencyListReportData(int type, ObservableCollection<CustomerEntity> customerEntities, DateTime StartDate, DateTime FinishDate,
                                                   bool IsZeroValueReceiptChecked)
        {
            return HandleException(() =>
            {
                return _customerTransactionSetupService.GetCustomerTransactionCurrencyListReportData(type, customerEntities, StartDate, FinishDate, IsZeroValueReceiptChecked);
            });
        }
        /// <summary>
        /// Customers come as the SQCustomers string plus the SQAllCustomers flag. The five bool
        /// flags are forwarded in declared order, so reordering them compiles but swaps their
        /// meanings.
        /// </summary>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage SPRptCustomerTransactions(string SQCustomers, DateTime SQDateFrom, DateTime SQDateTo, 
                                                     int SQTransType, bool SQZeroReceipt, bool SQForeignAmounts,bool SQReceiptToSO,bool SQMultiCurrencyEnabled,bool SQAllCustomers)
        {
            return HandleException(() =>
            {
                return _customerTransactionSetupService.SPRptCustomerTransactions(SQCustomers, SQDateFrom, SQDateTo, SQTransType, SQZeroReceipt, SQForeignAmounts,SQReceiptToSO,SQMultiCurrencyEnabled,SQAllCustomers);
            });
        }
    }
}
