/*
 * Serves the customer accrual report. Two lookup actions return customer and item data filtered by
 * search text and an inactive flag. A report action takes the selected customers and items with
 * the by-customer, by-item and all flags and an as-at date. Every action forwards its arguments
 * unchanged to one RptCustomerAccrualService through HandleException.
 */
using Palladium.WebAPI.Controllers.Common;                                                          
using System.Net.Http;using Palladium.Entities;                                                                       
using Palladium.BusinessService.AccountsReceivable;                                             
using System.Web.Mvc;
using System;
using System.Collections.ObjectModel;
using Palladium.Entities.AccountsReceivable;
namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustomerAccrualController : ApiController
    {
        /// <summary>
        /// Created in the constructor and shared by all three actions of this controller instance.
        /// </summary>
        RptCustomerAccrualService _rptCustomerAccrualService;
        public RptCustomerAccrualController()
        {
            _rptCustomerAccrualService = new RptCustomerAccrualService();
        }
        [HttpGet]
        public HttpResponseMessage GetCustomersData(bool isOptSearch, string searchText, bool isShowInactiveChecked, bool blnBPToolsMode, string userName)
        {
            return HandleException(() =>
            {
                return _rptCustomerAccrualService.GetCustomersData(isOptSearch, searchText, isShowInactiveChecked, blnBPToolsMode, userName);
            });
        }
        [HttpGet]
        public HttpResponseMessage GetItemsData(bool isOptSearch, string searchText, bool isShowInactiveChecked)
        {
            return HandleException(() =>
            {
                return _rptCustomerAccrualService.GetItemsData(isOptSearch, searchText, isShowInactiveChecked);
            });
        }
        /// <summary>
        /// Both selections are always passed, whichever of IsOptByCustomer or IsOptByItem is set.
        /// The controller checks neither that exactly one is set nor that the collections are
        /// non-null, leaving those rules to the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomerAccrualReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities, ObservableCollection<InventoryEntity> SelectedInventoryEntities, bool IsOptByCustomer, bool IsOptByItem, bool IsOptAllChecked, DateTime AsAtDate)
        {
            return HandleException(() =>
            {
                return _rptCustomerAccrualService.GetCustomerAccrualReportData(SelectedCustomerEntities, SelectedInventoryEntities, IsOptByCustomer, IsOptByItem, IsOptAllChecked, AsAtDate);
            });
        }
    }
}
