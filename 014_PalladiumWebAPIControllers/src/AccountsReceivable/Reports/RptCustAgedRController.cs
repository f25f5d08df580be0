/*
 * Serves the customer aged-receivables report over HTTP. Each action passes its query arguments
 * unchanged to one RptCustAgedRService instance and wraps that call in the inherited
 * HandleException, whose result is the HttpResponseMessage returned. No action changes, checks or
 * defaults any argument, so all rules about filters, dates and criteria live in the service.
 * Report actions come in home/foreign, summary/detail and plain/UsingParameter forms, alongside a
 * drill-down, three parameterless lookups and four refresh actions. The HttpGet and HttpPost
 * aliases make the verb attributes resolve to the System.Web.Http versions.
 */
using Palladium.WebAPI.Controllers.Common;                                                          
using System.Net.Http;
using Palladium.Entities;                                                                       
using Palladium.BusinessService.AccountsReceivable;                                             
using HttpGetAttribute = System.Web.Http.HttpGetAttribute;
using HttpPostAttribute = System.Web.Http.HttpPostAttribute;
using System;
using System.Collections.ObjectModel;
using Palladium.Entities.AccountsReceivable;
namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustAgedRController : ApiController
    {
        /// <summary>
        /// Every action of this controller object shares this service. It is assigned only in the
        /// constructor, so every action depends on that constructor having run.
        /// </summary>
        RptCustAgedRService _rptCustAgedRService;
        /// <summary>
        /// Builds the service directly instead of receiving it, so each controller instance owns
        /// its own RptCustAgedRService, and swapping the implementation means editing this line.
        /// </summary>
        public RptCustAgedRController()
        {
            _rptCustAgedRService = new RptCustAgedRService();
        }
         /// <summary>
         /// Passes the five isOpt flags, the search text, the bp flag, the user name and the sort
         /// flag to the service in the order the service declares them. Seven of the nine arguments
         /// are bool, so reordering parameters here or in the service still compiles but silently
         /// swaps one filter for another.
         /// </summary>
         [HttpPost]
        public HttpResponseMessage GetCustAgedData(bool isOptFilterByCustomer, bool isOptFilterByCategory, bool isOptFilterBySalesPersons, bool isOptFilterByDept, bool isOptSearch, string searchTextCustomer, bool blnBPflag,string userName,bool isOptSortName)
        {
            // The service call runs inside the delegate, so any exception it throws is raised
            // within HandleException's call and not in the action body itself.
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedData(isOptFilterByCustomer, isOptFilterByCategory, isOptFilterBySalesPersons, isOptFilterByDept, isOptSearch, searchTextCustomer, blnBPflag,userName,isOptSortName);
            });
        }

        /// <summary>
        /// Takes no arguments and keeps no copy of the flag, so each call asks the service again.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetSalesOrderFlag()
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetSalesOrderFlag();
            });
        }
        /// <summary>
        /// SelectedCustomerEntities carries the chosen customers, and the IsOpt and IsChk flags
        /// carry the filter, grouping and sort choices. The controller checks neither that the
        /// collection is non-null nor how AsAtDate and PaidIn relate; both reach the service as
        /// received.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithHomeAmountSummaryReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities, bool IsOptFilterByCustomerChecked, bool IsOptFilterByCategoryChecked, bool IsOptFilterBySalesPersonsChecked, bool IsOptFilterByDeptChecked, bool IsChkGroupByTermsChecked,
                                      bool IsOptAllChecked, bool BlnBpFlag, bool IsOptSortNumberChecked, string username, string typename, DateTime AsAtDate, DateTime PaidIn)
        {
            return HandleException(() =>
            {
                // Arguments are forwarded by position in declared order. The summary and detail
                // variants all share these first thirteen, so a change to that shared prefix has
                // to be repeated in every variant.
                return _rptCustAgedRService.GetCustAgedWithHomeAmountSummaryReportData(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                    IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn);
            });
        }
        /// <summary>
        /// Detail counterpart of the home-amount summary: the same thirteen arguments plus
        /// IsOptNetChecked, the integer TransType and the SQCriteria string. All three are passed
        /// through untouched, so the meaning of each TransType value and the form of SQCriteria are
        /// decided by the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithHomeAmountDetailReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities, bool IsOptFilterByCustomerChecked, bool IsOptFilterByCategoryChecked, bool IsOptFilterBySalesPersonsChecked, bool IsOptFilterByDeptChecked, bool IsChkGroupByTermsChecked,
                                     bool IsOptAllChecked, bool BlnBpFlag, bool IsOptSortNumberChecked,string username, string typename, DateTime AsAtDate, DateTime PaidIn,bool IsOptNetChecked, int TransType, string SQCriteria)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithHomeAmountDetailReportData(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn, IsOptNetChecked, TransType, SQCriteria);
            });
        }
        /// <summary>
        /// Takes exactly the home-amount summary's parameters and differs only in the service
        /// method it reaches, so home versus foreign amounts is chosen by the route, not by a flag.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithForeignAmountSummaryReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities, bool IsOptFilterByCustomerChecked, bool IsOptFilterByCategoryChecked, bool IsOptFilterBySalesPersonsChecked, bool IsOptFilterByDeptChecked, bool IsChkGroupByTermsChecked,
                                                                          bool IsOptAllChecked, bool BlnBpFlag, bool IsOptSortNumberChecked,string username, string typename, DateTime AsAtDate,DateTime PaidIn)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithForeignAmountSummaryReportData(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                          IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn);
            });
        }
        
        /// <summary>
        /// Unlike the other report actions, it takes no filter set. It takes a customer string, a
        /// term string and its own DD flags, and forwards them with TransType, AsAtDate and
        /// IncludePaidIn. IncludePaidIn lands in the service's last argument, the place PaidIn
        /// fills elsewhere.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedHomeAmountDrillDownReportData(ObservableCollection<CustomerEntity> SelectedCustomerEntities, bool blnShowForeignDD, bool blnNetValueDD, string strCustomerDD, string strTermDD, 
                                                                                 bool blnSortNumberDD,int TransType, DateTime AsAtDate, DateTime IncludePaidIn)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedHomeAmountDrillDownReportData(SelectedCustomerEntities, blnShowForeignDD, blnNetValueDD, strCustomerDD, strTermDD, blnSortNumberDD, TransType, AsAtDate, IncludePaidIn);
            });
        }
        /// <summary>
        /// Same thirteen arguments as GetCustAgedWithHomeAmountSummaryReportData, sent to the
        /// service's UsingParameter method instead.
        /// </summary>
        public HttpResponseMessage GetCustAgedWithHomeAmountSummaryReportDataUsingParameter(ObservableCollection<CustomerEntity> SelectedCustomerEntities, 
                 bool IsOptFilterByCustomerChecked, 
                 bool IsOptFilterByCategoryChecked, 
                 bool IsOptFilterBySalesPersonsChecked, 
                 bool IsOptFilterByDeptChecked, 
                 bool IsChkGroupByTermsChecked,
                 bool IsOptAllChecked, 
                 bool BlnBpFlag, 
                 bool IsOptSortNumberChecked, 
                 string username, 
                 string typename, 
                 DateTime AsAtDate, 
                 DateTime PaidIn)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithHomeAmountSummaryReportDataUsingParameter(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                    IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn);
            });
        }
        /// <summary>
        /// Takes the same sixteen parameters as the home-amount detail action. IsOptNetChecked,
        /// TransType and SQCriteria follow the thirteen shared arguments.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithForeignAmountDetailReportData(
                 ObservableCollection<CustomerEntity> SelectedCustomerEntities, 
                 bool IsOptFilterByCustomerChecked, 
                 bool IsOptFilterByCategoryChecked, 
                 bool IsOptFilterBySalesPersonsChecked, 
                 bool IsOptFilterByDeptChecked, 
                 bool IsChkGroupByTermsChecked,
                 bool IsOptAllChecked, 
                 bool BlnBpFlag, 
                 bool IsOptSortNumberChecked,
                 string username, 
                 string typename, 
                 DateTime AsAtDate, 
                 DateTime PaidIn,
                 bool IsOptNetChecked, 
                 int TransType, 
                 string SQCriteria)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithForeignAmountDetailReportData(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn, IsOptNetChecked, TransType, SQCriteria);
            });
        }
        /// <summary>
        /// Its parameter list matches GetCustAgedWithHomeAmountDetailReportData exactly and only
        /// the service method differs, so both must be kept in step when either signature changes.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithHomeAmountDetailReportDataUsingParameter(
                 ObservableCollection<CustomerEntity> SelectedCustomerEntities, 
                 bool IsOptFilterByCustomerChecked, 
                 bool IsOptFilterByCategoryChecked, 
                 bool IsOptFilterBySalesPersonsChecked, 
                 bool IsOptFilterByDeptChecked, 
                 bool IsChkGroupByTermsChecked,
                 bool IsOptAllChecked, 
                 bool BlnBpFlag, 
                 bool IsOptSortNumberChecked,
                 string username, 
                 string typename, 
                 DateTime AsAtDate, 
                 DateTime PaidIn,
                 bool IsOptNetChecked, 
                 int TransType, 
                 string SQCriteria)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithHomeAmountDetailReportDataUsingParameter(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn, IsOptNetChecked, TransType, SQCriteria);
            });
        }
        /// <summary>
        /// UsingParameter form of the foreign-amount summary, with the thirteen shared summary
        /// arguments and none of the detail-only ones.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithForeignAmountSummaryReportDataUsingParameter(
                 ObservableCollection<CustomerEntity> SelectedCustomerEntities, 
                 bool IsOptFilterByCustomerChecked, 
                 bool IsOptFilterByCategoryChecked, 
                 bool IsOptFilterBySalesPersonsChecked, 
                 bool IsOptFilterByDeptChecked, 
                 bool IsChkGroupByTermsChecked,
                 bool IsOptAllChecked, 
                 bool BlnBpFlag, 
                 bool IsOptSortNumberChecked,
                 string username, 
                 string typename, 
                 DateTime AsAtDate,
                 DateTime PaidIn)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithForeignAmountSummaryReportDataUsingParameter(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                          IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn);
            });
        }
        /// <summary>
        /// Like every detail action, it appends IsOptNetChecked, TransType and SQCriteria to the
        /// shared arguments.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustAgedWithForeignAmountDetailReportDataUsingParameter(
                 ObservableCollection<CustomerEntity> SelectedCustomerEntities, 
                 bool IsOptFilterByCustomerChecked, 
                 bool IsOptFilterByCategoryChecked, 
                 bool IsOptFilterBySalesPersonsChecked, 
                 bool IsOptFilterByDeptChecked, 
                 bool IsChkGroupByTermsChecked,
                 bool IsOptAllChecked, 
                 bool BlnBpFlag, 
                 bool IsOptSortNumberChecked,
                 string username, 
                 string typename, 
                 DateTime AsAtDate, 
                 DateTime PaidIn,
                 bool IsOptNetChecked, 
                 int TransType, 
                 string SQCriteria)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCustAgedWithForeignAmountDetailReportDataUsingParameter(SelectedCustomerEntities, IsOptFilterByCustomerChecked, IsOptFilterByCategoryChecked, IsOptFilterBySalesPersonsChecked, IsOptFilterByDeptChecked, 
                                                                                IsChkGroupByTermsChecked, IsOptAllChecked, BlnBpFlag, IsOptSortNumberChecked, username, typename, AsAtDate, PaidIn, IsOptNetChecked, TransType, SQCriteria);
            });
        }
        
        /// <summary>
        /// Parameterless lookup; the response carries whatever the service returns, unchanged.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCompanyOptions()
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetCompanyOptions();
            });
        }
        /// <summary>
        /// The refresh actions take a term both as the int cboTerms and as the string SQstrTerm.
        /// Any agreement between those two is left to the caller and the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetTermList()
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.GetTermList();
            });
        }
        /// <summary>
        /// First of four refresh actions with identical sixteen-parameter signatures that differ
        /// only in which service method they call. Each balance flag travels with its decimal
        /// threshold, and both thresholds are forwarded whatever the flags say, leaving the service
        /// to decide whether to use them.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage RptCustAgedRRefreshForm1(bool optFilterByCustomer, bool optAll, string SQRef, bool blnBPToolsMode, string SQUserName, int cboTerms, string SQstrTerm, DateTime SQAsAt, DateTime SQPaidIn, bool optFilterByCategory, bool optFilterBySalesPersons, bool optFilterByDept, bool optBalanceGreater, bool optBalanceLesser, decimal SQBalanceGreater, decimal SQBalanceLesser)
        {
            return HandleException(() =>
            {
                // Argument order mirrors the parameter list: the two DateTime values follow the
                // term pair, and the two decimals come last, after the two balance flags.
                return _rptCustAgedRService.RptCustAgedRRefreshForm1(optFilterByCustomer, optAll, SQRef, blnBPToolsMode, SQUserName, cboTerms, SQstrTerm, SQAsAt, SQPaidIn, optFilterByCategory, optFilterBySalesPersons, optFilterByDept, optBalanceGreater, optBalanceLesser, SQBalanceGreater, SQBalanceLesser);
            });
        }
        /// <summary>
        /// Same inputs as RptCustAgedRRefreshForm1, routed to the service's second refresh method.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage RptCustAgedRRefreshForm2(bool optFilterByCustomer, bool optAll, string SQRef, bool blnBPToolsMode, string SQUserName, int cboTerms, string SQstrTerm, DateTime SQAsAt, DateTime SQPaidIn, bool optFilterByCategory, bool optFilterBySalesPersons, bool optFilterByDept, bool optBalanceGreater, bool optBalanceLesser, decimal SQBalanceGreater, decimal SQBalanceLesser)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.RptCustAgedRRefreshForm2(optFilterByCustomer, optAll, SQRef, blnBPToolsMode, SQUserName, cboTerms, SQstrTerm, SQAsAt, SQPaidIn, optFilterByCategory, optFilterBySalesPersons, optFilterByDept, optBalanceGreater, optBalanceLesser, SQBalanceGreater, SQBalanceLesser);
            });
        }
        /// <summary>
        /// Third refresh variant. A signature change here must be matched in the other three
        /// actions and in the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage RptCustAgedRRefreshForm3(bool optFilterByCustomer, bool optAll, string SQRef, bool blnBPToolsMode, string SQUserName, int cboTerms, string SQstrTerm, DateTime SQAsAt, DateTime SQPaidIn, bool optFilterByCategory, bool optFilterBySalesPersons, bool optFilterByDept, bool optBalanceGreater, bool optBalanceLesser, decimal SQBalanceGreater, decimal SQBalanceLesser)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.RptCustAgedRRefreshForm3(optFilterByCustomer, optAll, SQRef, blnBPToolsMode, SQUserName, cboTerms, SQstrTerm, SQAsAt, SQPaidIn, optFilterByCategory, optFilterBySalesPersons, optFilterByDept, optBalanceGreater, optBalanceLesser, SQBalanceGreater, SQBalanceLesser);
            });
        }
        /// <summary>
        /// Last refresh variant, forwarding the same sixteen arguments to RptCustAgedRRefreshForm4
        /// on the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage RptCustAgedRRefreshForm4(bool optFilterByCustomer, bool optAll, string SQRef, bool blnBPToolsMode, string SQUserName, int cboTerms, string SQstrTerm, DateTime SQAsAt, DateTime SQPaidIn, bool optFilterByCategory, bool optFilterBySalesPersons, bool optFilterByDept, bool optBalanceGreater, bool optBalanceLesser, decimal SQBalanceGreater, decimal SQBalanceLesser)
        {
            return HandleException(() =>
            {
                return _rptCustAgedRService.RptCustAgedRRefreshForm4(optFilterByCustomer, optAll, SQRef, blnBPToolsMode, SQUserName, cboTerms, SQstrTerm, SQAsAt, SQPaidIn, optFilterByCategory, optFilterBySalesPersons, optFilterByDept, optBalanceGreater, optBalanceLesser, SQBalanceGreater, SQBalanceLesser);
            });
        }
    }
}
