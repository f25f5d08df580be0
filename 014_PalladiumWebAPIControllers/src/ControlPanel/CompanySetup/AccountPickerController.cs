/*
 * Serves account-picker lookups over HTTP POST. Each action receives an untyped ArrayList of
 * positional arguments, unpacks it by index into typed values, and passes them in the same order
 * to the same-named method on the AccountPickerService that the constructor creates. Apart from
 * GetDepartmentFromAccount, the actions come in CY/LY pairs whose unpacking is identical and which
 * differ only in the service method they call. Posted lists follow one of four layouts: nine
 * elements, five elements, two elements, or a single account code. All unpacking and the service
 * call run inside the delegate passed to the inherited HandleException, and its return value is
 * the action's HttpResponseMessage.
 */
namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Web;
    using System.Web.Http;
    using System.Web.SessionState;
    using Common;
    using Palladium.BusinessService.ControlPanel;
    using Palladium.Entities;
    using Palladium.WebAPI.Controllers.Common;

    #endregion

    /// <summary>
    /// The base type is written in full because both System.Web.Http and
    /// Palladium.WebAPI.Controllers.Common are imported, and an unqualified ApiController would be
    /// ambiguous. HandleException is called unqualified and is not defined here, so it comes from
    /// this base class. Besides the service field, the controller holds no state, so an action's
    /// outcome depends only on the posted list and on what the service returns.
    /// </summary>
    public class AccountPickerController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        #region Variables

        /// <summary>
        /// Assigned once in the constructor and never reassigned, since it is readonly. Every
        /// action on a controller instance calls into this one object, so any state the service
        /// keeps is shared by all calls made through that instance.
        /// </summary>
        private readonly AccountPickerService _accountPickerService;

        #endregion

        #region Functions
        /// <summary>
        /// Being parameterless, the controller can be built by Web API's default activator without
        /// dependency-injection setup. The service is fixed here, so substituting another
        /// implementation, for example in tests, means changing this constructor.
        /// </summary>
        public AccountPickerController()
        {
            _accountPickerService = new AccountPickerService();
        }


        /// <summary>
        /// Needs at least nine elements: [0] and [1] boxed bools, [2] to [4] strings or null, [5]
        /// and [6] anything Convert.ToBoolean accepts, [7] any non-null object, and [8] anything
        /// Convert.ToDateTime accepts. Elements after index 8 are never read. The LY twin and the
        /// Expense, Revenue, AllGLEntry and Bank pairs share this layout, so a change to one of
        /// them usually has to be repeated in the others.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // This is an unboxing cast, so the element must be a boxed bool exactly. A null
                // element raises NullReferenceException, and text such as "true" or a number such
                // as 1 raises InvalidCastException. Both happen inside the HandleException
                // delegate.
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                // This is a reference cast. A null element passes through as null, but any
                // non-string value, such as a number, raises InvalidCastException.
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                // Unlike indexes 0 and 1, this goes through Convert, so the element may be a bool,
                // a number or text. For example, true and "True" give true, 0 and null give false,
                // and text like "yes" throws FormatException.
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                // ToString is called on the element itself, so a null here throws
                // NullReferenceException instead of giving an empty code. A number such as 12
                // becomes "12".
                var divisionCode = paramList[7].ToString();
                // The nullable is always constructed with a value, so the service never gets null
                // from this action. A null element becomes DateTime.MinValue, and text is parsed
                // with the server's current culture, so the same day/month string can be read
                // differently under different culture settings.
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                // The arguments are passed in reading order, so each position in the posted list
                // maps one-to-one onto the service method's parameter list.
                var command = _accountPickerService.GetAllAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                // The service result is returned unchanged from the delegate. Turning it into the
                // HTTP response is left to HandleException.
                return command;
            });
        }

        /// <summary>
        /// Reads the same nine-element layout with the same conversions as GetAllAccountsCY. Only
        /// the service method called differs.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                // Here too, a null element yields DateTime.MinValue inside a non-empty nullable,
                // not an empty nullable.
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetAllAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Two-element layout: [0] a boxed bool and [1] a string or null. Index 1 is a string here,
        /// whereas the five- and nine-element layouts read index 1 as a bool, so a list built for
        /// those actions fails this cast with InvalidCastException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllAccountsAllCurrencyCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                // Named like the bool flag in the other actions but cast to string, so a boxed
                // bool at this position throws.
                var chkInBal = (string)paramList[1];

                var command = _accountPickerService.GetAllAccountsAllCurrencyCY(chkBool,
                chkInBal);

                return command;
            });
        }

        /// <summary>
        /// Mirrors GetAllAccountsAllCurrencyCY, including the string expected at index 1, and
        /// forwards to the LY service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllAccountsAllCurrencyLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (string)paramList[1];

                var command = _accountPickerService.GetAllAccountsAllCurrencyLY(chkBool,
                chkInBal);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout: [0] and [1] boxed bools, [2] to [4] strings or null. Nothing past
        /// index 4 is read, so a nine-element list built for GetAllAccountsCY is also accepted and
        /// its extra entries are ignored. No division, detail or date values reach the service for
        /// this pair.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                // Only the five values read above are forwarded, so the service chooses any date
                // or division itself.
                var command = _accountPickerService.GetAssetAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Same five-element unpacking as GetAssetAccountsCY, forwarded to the LY service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAssetAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element layout. A list with fewer than five items fails at the first missing index
        /// with ArgumentOutOfRangeException from the ArrayList indexer. For example, a three-item
        /// list fails when index 3 is read.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetEquityAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetEquityAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element twin of GetEquityAccountsCY, calling GetEquityAccountsLY on the service.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetEquityAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetEquityAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Uses the nine-element layout, so unlike the five-element actions it also forwards the
        /// two Convert-based flags, the division code and the transaction date.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetExpenseAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                // The date is converted last, so a bad date only surfaces after all earlier
                // elements have passed their casts.
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetExpenseAccountsCY(chkBool,
                                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Nine-element twin of GetExpenseAccountsCY. Its unpacking matches line for line and must
        /// stay in step with it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetExpenseAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetExpenseAccountsLY(chkBool,
                                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Five-element layout, read exactly as in GetAssetAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLiabilityAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetLiabilityAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element twin of GetLiabilityAccountsCY, calling the LY service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLiabilityAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetLiabilityAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Nine-element layout. Indexes 5 and 6 go through Convert.ToBoolean, so a client sending 1
        /// and "False" gets true and false respectively.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRevenueAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetRevenueAccountsCY(chkBool,
                                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Nine-element twin of GetRevenueAccountsCY with identical conversions.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRevenueAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetRevenueAccountsLY(chkBool,
                                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Five-element layout, same types per index as GetAssetAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllNoLinkedAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAllNoLinkedAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element twin of GetAllNoLinkedAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllNoLinkedAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAllNoLinkedAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element layout with no division or date arguments, although the separate Revenue
        /// and Expense pairs each take nine elements.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRevenueExpenseAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetRevenueExpenseAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetRevenueExpenseAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetRevenueExpenseAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetRevenueExpenseAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout: two boxed bools followed by three strings or nulls.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryAssetsAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetInventoryAssetsAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetInventoryAssetsAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetInventoryAssetsAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetInventoryAssetsAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Nine-element layout. The service receives tranDate as a DateTime? that always holds a
        /// value.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllGLEntryAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetAllGLEntryAccountsCY(chkBool,
                                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Nine-element twin of GetAllGLEntryAccountsCY, calling the LY service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllGLEntryAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetAllGLEntryAccountsLY(chkBool,
                                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }
        /// <summary>
        /// Two-element layout: [0] a boxed bool and [1] a string or null. The service receives just
        /// these two values, with no chkInBal argument between them.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReconOnlyCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                // 1*1 is a constant expression equal to 1, so this reads the second element.
                var chkSIA = (string)paramList[1*1];

                var command = _accountPickerService.GetReconOnlyCY(chkBool,
                                chkSIA);

                return command;
            });
        }
        /// <summary>
        /// Two-element twin of GetReconOnlyCY. Its index expression also evaluates to 1.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReconOnlyLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkSIA = (string)paramList[1 * 1];

                var command = _accountPickerService.GetReconOnlyLY(chkBool,
                                chkSIA);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout: boxed bools at 0 and 1, strings or nulls at 2 to 4.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPaymentAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetPaymentAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetPaymentAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPaymentAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetPaymentAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element layout, unpacked exactly as in GetPaymentAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReceiptsAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetReceiptsAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetReceiptsAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetReceiptsAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetReceiptsAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Nine-element layout. It is the only bank-related pair here that forwards division and
        /// date values. The BankTransfer, NoBank and PaymentsDirect pairs take five elements.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetBankAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                // Element 8 may be a DateTime or parseable text. A boxed bool here makes
                // Convert.ToDateTime throw InvalidCastException, and unparseable text throws
                // FormatException.
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetBankAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Nine-element twin of GetBankAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetBankAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];
                var isCalculateDivisionalBalance = Convert.ToBoolean(paramList[5]);
                var isDetailedAccounts = Convert.ToBoolean(paramList[6]);
                var divisionCode = paramList[7].ToString();
                var tranDate = new DateTime?(Convert.ToDateTime(paramList[8]));

                var command = _accountPickerService.GetBankAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2, isCalculateDivisionalBalance, isDetailedAccounts, divisionCode, tranDate);

                return command;
            });
        }

        /// <summary>
        /// Five-element layout. The list is read from index 0 upward, so the first invalid element
        /// decides which exception is raised.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPaymentsDirectAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetPaymentsDirectAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }

        /// <summary>
        /// Five-element twin of GetPaymentsDirectAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPaymentsDirectAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetPaymentsDirectAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout, same types per index as the other five-element actions.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetBankTransferAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetBankTransferAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetBankTransferAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetBankTransferAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetBankTransferAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout. No date or division code is passed, so results cannot be narrowed
        /// by those values from this action.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetLiabilityNoBankAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAssetLiabilityNoBankAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetAssetLiabilityNoBankAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAssetLiabilityNoBankAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAssetLiabilityNoBankAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout: boxed bools at 0 and 1, strings or nulls at 2 to 4.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVATAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetVATAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetVATAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetVATAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetVATAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout, read exactly as in GetVATAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPOSClearingAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetPOSClearingAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetPOSClearingAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPOSClearingAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetPOSClearingAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout. Indexes 0 and 1 require real booleans, not text.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLandedCostAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetLandedCostAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetLandedCostAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetLandedCostAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetLandedCostAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout. Null is accepted at indexes 2 to 4 and passed on unchanged.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetServiceSetsAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetServiceSetsAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetServiceSetsAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetServiceSetsAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetServiceSetsAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout, the same shape as GetAllNoLinkedAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllAcctsNoBankAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAllAcctsNoBankAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetAllAcctsNoBankAccountsCY.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllAcctsNoBankAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAllAcctsNoBankAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element layout, in contrast to the nine-element GetAllGLEntryAccounts pair, so a
        /// client switching between the two must change the list it posts only if it relies on the
        /// date or division values.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllGLEntryNoBankAccountsCY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAllGLEntryNoBankAccountsCY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Five-element twin of GetAllGLEntryNoBankAccountsCY, calling the LY service method.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetAllGLEntryNoBankAccountsLY(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var chkBool = (bool)paramList[0];
                var chkInBal = (bool)paramList[1];
                var chkSIA = (string)paramList[2];
                var chkSIA1 = (string)paramList[3];
                var chkSIA2 = (string)paramList[4];

                var command = _accountPickerService.GetAllGLEntryNoBankAccountsLY(chkBool,
                chkInBal, chkSIA, chkSIA1, chkSIA2);

                return command;
            });
        }
        /// <summary>
        /// Single-element layout: [0] is an account code given as a string or null. It is the only
        /// action here without a CY/LY twin and without boolean flags.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetDepartmentFromAccount(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // A numeric code sent as a number rather than text throws InvalidCastException,
                // while null passes through to the service as null.
                var accountCode = (string)paramList[0];

                var command = _accountPickerService.GetDepartmentFromAccount(accountCode);

                return command;
            });
        }
        #endregion
    }
}
