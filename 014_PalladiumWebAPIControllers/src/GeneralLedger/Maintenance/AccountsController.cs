/*
 * Serves general-ledger account maintenance. Every action forwards to one AccountsService built in
 * the constructor and returns the service's result through HandleException as an
 * HttpResponseMessage. Lookups and single-account reads take query values such as a GL number
 * string. Actions that take an ArrayList read its elements by fixed position and convert them
 * before the call, so the client's element order is the contract. AccountsProcess,
 * UpdateAccountsProcess and SaveSegmentData receive whole entity objects and pass them on
 * unchanged. The controller holds no state beyond the service reference and imposes no order
 * between calls.
 */
namespace Palladium.WebAPI.Controllers.GeneralLedger.Maintenance
{
    using Palladium.BusinessService.GeneralLedger;
    using System;
    using System.Collections;
    using System.Net.Http;
    using System.Web.Mvc;
    using Palladium.WebAPI.Controllers.Common;

    public class AccountsController : ApiController
    {

        #region " Intialisation "
        /// <summary>
        /// Created in the constructor, never reassigned, and shared by every action of the same
        /// controller instance.
        /// </summary>
        private AccountsService _accountsService;
        /// <summary>
        /// Initializes a new instance of the AccountsController class.
        /// </summary>
        public AccountsController()
        {
            _accountsService = new AccountsService();
        }
        #endregion
        #region " Public Methods "
        /// <summary>
        /// GetAccountClassList
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountClassList()
        {
            // Each action follows this shape: the service call is made inside the delegate, so its
            // result and anything it throws are handled by HandleException, not by this method.
            return this.HandleException(() =>
            {
                return this._accountsService.GetAccountClassList();
            });
        }

        /// <summary>
        /// GetAccountsData
        /// </summary>
        /// <param name="isPreveousYear">bool</param>
        /// <param name="isInActive">bool</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountsData(bool isPreveousYear, bool isInActive)
        {
            return this.HandleException(() =>
            {
                // Both flags are bound from the query and passed in declaration order. Because
                // both are bool, swapping them at the call would compile but silently exchange
                // their meanings.
                return this._accountsService.GetAccountsData(isPreveousYear, isInActive);
            });
        }

        /// <summary>
        /// GetDepartmentforAccount
        /// </summary>
        /// <param name="accountNumber">string</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetDepartmentforAccount(string accountNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetDepartmentforAccount(accountNumber);
            });
        }

        /// <summary>
        /// GetUserDetails
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetUserDetails()
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetUserDetails();
            });
        }

        /// <summary>
        /// GetMaxOfGLNumberTo
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetMaxOfGLNumberTo()
        {
            // Nothing from the request reaches the service here, so the response depends only on
            // the service's own data.
            return this.HandleException(() =>
            {
                return this._accountsService.GetMaxOfGLNumberTo();
            });
        }

        /// <summary>
        /// GetMinOfGLNumberFrom
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetMinOfGLNumberFrom()
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetMinOfGLNumberFrom();
            });
        }

        /// <summary>
        /// AccountsProcess
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage AccountsProcess(Palladium.Entities.GeneralLedger.AccountsHelperEntity accountsHelper)
        {
            return this.HandleException(() =>
            {
                // The helper entity is handed on as bound. This action does no null or field
                // checks of its own.
                return this._accountsService.AccountsProcess(accountsHelper);
            });
        }

        /// <summary>
        /// UpdateAccountsProcess
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateAccountsProcess(Palladium.Entities.GeneralLedger.AccountsHelperEntity accountsHelper)
        {
            return this.HandleException(() =>
            {
                // Takes the same entity type as AccountsProcess but goes to a different service
                // method. The controller does not inspect the entity to choose between them.
                return this._accountsService.UpdateAccountsProcess(accountsHelper);
            });
        }
        /// <summary>
        /// GetAcctBudgetsData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAcctBudgetsData(string intGLNumber)
        {
            // The GL number stays a string and is not parsed or validated, so an empty or
            // malformed value reaches the service unchanged. The same holds for the other
            // intGLNumber actions below.
            return this.HandleException(() =>
            {
                return this._accountsService.GetAcctBudgetsData(intGLNumber);
            });
        }

        /// <summary>
        /// GetGLAccountDeptData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLAccountDeptData(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetGLAccountDeptData(intGLNumber);
            });
        }

        /// <summary>
        /// GetGLAccountsHistData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLAccountsHistData(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetGLAccountsHistData(intGLNumber);
            });
        }

        /// <summary>
        /// GetAccountsSecData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountsSecData(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetAccountsSecData(intGLNumber);
            });
        }

        /// <summary>
        /// UpdateGLAccountsHist
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage UpdateGLAccountsHist(string desc, string intGLNumber)
        {
            return this.HandleException(() =>
            {
                // Arguments go to the service in (desc, intGLNumber) order. Both are strings, so
                // reordering them would compile but swap their meanings.
                return this._accountsService.UpdateGLAccountsHist(desc, intGLNumber);
            });
        }

        /// <summary>
        /// UpdateGLAccountsLYData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage UpdateGLAccountsLYData(string desc, string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.UpdateGLAccountsLYData(desc, intGLNumber);
            });
        }

        /// <summary>
        /// GetGLAccountsFileData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLAccountsFileData(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetGLAccountsFileData(intGLNumber);
            });
        }

        /// <summary>
        /// GetGLNoAccessUsers
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLNoAccessUsers(string gLNumber)
        {
            return this.HandleException(() =>
            {
                // This parameter is named gLNumber, so the query key must use that name rather
                // than the intGLNumber used by the neighbouring actions.
                return this._accountsService.GetGLNoAccessUsers(gLNumber);
            });
        }

        /// <summary>
        /// GetGLAccountsSetCount
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLAccountsSetCount(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetGLAccountsSetCount(intGLNumber);
            });
        }

        /// <summary>
        /// GetGLExpAcctCount
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLExpAcctCount(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetGLExpAcctCount(intGLNumber);
            });
        }

        /// <summary>
        /// DeleteAccountsData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage DeleteAccountsData(string intGLNumber)
        {
            // The controller adds no existence check before the delete reaches the service, and
            // the service's return value is passed on as is.
            return this.HandleException(() =>
            {
                return this._accountsService.DeleteAccountsData(intGLNumber);
            });
        }

        /// <summary>
        /// GetAccountsDescription
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountsDescription(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetAccountsDescription(intGLNumber);
            });
        }

        /// <summary>
        /// UpdateGLSegmentFormatSetupIsUsed
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage UpdateGLSegmentFormatSetupIsUsed(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.UpdateGLSegmentFormatSetupIsUsed(intGLNumber);
            });
        }

        /// <summary>
        /// GetBankRecAcctsData
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetBankRecAcctsData(string intGLNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetBankRecAcctsData(intGLNumber);
            });
        }

        /// <summary>
        /// GetAccountsDataList
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountsDataList(bool isACType,int accType,bool isAccClass,int accClass, bool isPrevousYear)
        {
            return this.HandleException(() =>
            {
                // The five values are forwarded in declaration order. They alternate bool and int,
                // so most misorderings fail to compile. Swapping accType with accClass, or two of
                // the bool flags, would not.
                return this._accountsService.GetAccountsDataList(isACType,accType,isAccClass,accClass,isPrevousYear);
            });
        }

        /// <summary>
        /// GetMaxSegmentLength
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetMaxSegmentLength()
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetMaxSegmentLength();
            });
        }

        /// <summary>
        /// GetGLAcctNumber
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetGLAcctNumber()
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetGLAcctNumber();
            });
        }

        /// <summary>
        /// GetAccountDetailsForGLNumber
        /// </summary>
        /// <returns>object</returns>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountDetailsForGLNumber(string glNumber)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.GetAccountDetailsForGLNumber(glNumber);
            });
        }

        /// <summary>
        /// AccountEditUpdate
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage AccountEditUpdate(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Element 0 becomes the status flag and element 1 the number. A JSON true or the
                // text "true" both give true, while text such as "yes" throws FormatException
                // inside the delegate.
                bool IsAccStaus = Convert.ToBoolean(paramList[0]);
                // A null second element becomes an empty string through Convert.ToString, not
                // null.
                string InterNumber = Convert.ToString(paramList[1]);
                return this._accountsService.AccountEditUpdate(IsAccStaus, InterNumber);
            });
        }

        /// <summary>
        /// AccountHistEditUpdate
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage AccountHistEditUpdate(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                // Uses the same two-element layout as AccountEditUpdate but goes to
                // AccountHistEditUpdate on the service, so one list shape serves both actions.
                bool IsAccStaus = Convert.ToBoolean(paramList[0]);
                string InterNumber = Convert.ToString(paramList[1]);
                return _accountsService.AccountHistEditUpdate(IsAccStaus, InterNumber);
            });
        }

        /// <summary>
        /// UpdateGLAccountsData
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateGLAccountsData(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                 // Eleven positional elements are read, index 0 to 10. A shorter list throws
                 // ArgumentOutOfRangeException at the first missing index before the service is
                 // called; extra elements are ignored.
                 string Description = Convert.ToString(paramList[0]);
                 string AccountType = Convert.ToString(paramList[1]);
                 // Only the account class is converted to a number. A JSON number 3 or the text
                 // "3" gives 3, and a null element gives 0. A fractional number such as 2.5 is
                 // rounded to the even neighbour, 2, by Convert.ToInt32.
                 int AccountClass = Convert.ToInt32(paramList[2]);
                 string IntGLnumber = Convert.ToString(paramList[3]);
                 string UsedInBudget = Convert.ToString(paramList[4]);
                 // The values from index 4 to 9 stay strings and are passed through as sent; the
                 // controller neither parses nor normalises them.
                 string CashTransactionStr = Convert.ToString(paramList[5]);
                 string USDDeptStr = Convert.ToString(paramList[6]);
                 string OnlyPeriodEndStr = Convert.ToString(paramList[7]);
                 string RestrictChartUsageStr = Convert.ToString(paramList[8]);
                 string CompanyPortionStr = Convert.ToString(paramList[9]);
                 // Index 10 is passed as the last service argument and comes from the client's
                 // list, not from any identity established by this controller.
                 string CreatedUserId = Convert.ToString(paramList[10]);
                return _accountsService.UpdateGLAccountsData(Description, AccountType, AccountClass, IntGLnumber, UsedInBudget, CashTransactionStr, USDDeptStr, OnlyPeriodEndStr, RestrictChartUsageStr, CompanyPortionStr,CreatedUserId);
            });
        }

        /// <summary>
        /// LoadOptionalFieldNameData
        /// </summary>
        /// <param name="paramList">ArrayList</param>
        /// <returns>object</returns>
        [System.Web.Http.HttpPost]
        public HttpResponseMessage LoadOptionalFieldNameData(ArrayList paramList)
        {
            return this.HandleException(() =>
            {
                return this._accountsService.LoadOptionalFieldNameData();
            });
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetAccountTypeList()
        {
            // Expression-bodied form of the same pattern: the service result is the delegate's
            // return value.
            return this.HandleException(() => this._accountsService.GetAccountTypeList());
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage SaveSegmentData(Palladium.Entities.GeneralLedger.GLSegmentSetupHelperEntity helperEntity)
        {
            // The segment setup entity is forwarded as bound, with no checks in this action.
            return this.HandleException(() => this._accountsService.SaveSegmentData(helperEntity));
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage UpdateGlSegmentSetupData(ArrayList paramList)
        {
            return this.HandleException(() => this._accountsService.UpdateGlSegmentSetupData());
        }

        [System.Web.Http.HttpPost]
        public HttpResponseMessage DeleteGlSegmentSetupData(ArrayList paramList)
        {
            return this.HandleException(() => this._accountsService.DeleteGlSegmentSetupData());
        }
        #endregion
    }
}
