/*
 * Serves customer sales report data. All inputs bind from the request as method parameters, not
 * from a positional list, and are passed unchanged to one RptCustSalesService created in the
 * constructor. Two actions return customer and item data filtered by search text, option flags and
 * user name. The other two return report and drill-down data for the inventory and customer
 * collections they are given over a start and finish date. Each action defers its service call to
 * HandleException.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Entities;
using Palladium.Entities.AccountsReceivable;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustSalesController : ApiController
    {
        readonly RptCustSalesService _rptCustSalesService;

        public RptCustSalesController()
        {
            _rptCustSalesService = new RptCustSalesService();
        }

        #region Base methods

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustomerData(bool isOptRCSearch, string searchTextCustomer, bool isShowCustInactiveChecked, bool blnBPToolsMode, string userName)
        {
            // The five values are forwarded in the service's declared order; the search text is
            // passed as given, with no trimming or empty check here.
            return HandleException(() => _rptCustSalesService.GetCustomerData(isOptRCSearch,
                searchTextCustomer, isShowCustInactiveChecked, blnBPToolsMode, userName));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetItemData(bool isOptAcctSets, bool isOptAllItems, bool isOptAssets, bool isOptItem,
            bool isOptService, bool isOptBuyout, string searchText, string userName, bool isCheckedInActive,
            bool blnBPToolsMode, bool plInvSortDescription)
        {
            // All eleven values go to the service in signature order. The six isOpt flags are
            // forwarded as received, and no combination of them is checked here.
            return HandleException(() => _rptCustSalesService.GetItemData(isOptAcctSets,
                isOptAllItems, isOptAssets, isOptItem, isOptService, isOptBuyout, searchText, userName, isCheckedInActive,
                blnBPToolsMode, plInvSortDescription));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustSalesReportData(
            ObservableCollection<InventoryEntity> SelectedInventoryEntities, 
            ObservableCollection<InventoryEntity> InventoryEntities,
            ObservableCollection<CustomerEntity> SelectedCustomerEntities, 
            ObservableCollection<CustomerEntity> CustomerEntities,
            bool IsOptSummaryChecked, 
            DateTime StartDate, 
            DateTime FinishDate, 
            bool IsOptAcctSetsChecked, 
            bool IsOptAssetsChecked,
            bool IsOptAllItemsChecked, 
            bool IsOptAllChecked)
        {
            // Both the selected and the full collections are forwarded for inventory and for
            // customers. The dates are not compared, so a finish date before the start date
            // reaches the service unchanged.
            return HandleException(() => _rptCustSalesService.GetCustSalesReportData(
                SelectedInventoryEntities, InventoryEntities, SelectedCustomerEntities, CustomerEntities,
                IsOptSummaryChecked, StartDate, FinishDate, IsOptAcctSetsChecked, IsOptAssetsChecked,
                IsOptAllItemsChecked, IsOptAllChecked));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetCustSalesDrillDownReportData(ObservableCollection<InventoryEntity> SelectedInventoryEntities, DateTime StartDate, DateTime FinishDate, bool blnAcctSets, bool blnAssets, bool blnAllItems, string strCustomer)
        {
            // Unlike the full report, this call takes only the selected inventory collection and
            // names a single customer through strCustomer.
            return HandleException(() => _rptCustSalesService.GetCustSalesDrillDownReportData(SelectedInventoryEntities, StartDate, FinishDate, blnAcctSets, blnAssets, blnAllItems, strCustomer));
        }
        #endregion
    }
}
