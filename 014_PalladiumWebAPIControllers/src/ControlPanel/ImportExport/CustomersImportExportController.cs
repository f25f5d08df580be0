/*
 * Serves customer import and export over Web API, forwarding every action to a single
 * CustomersImportExportService built in the constructor. GET actions cover export data, default AR
 * and deposit accounts, account flag updates, balancing journal entries, and per-customer journal
 * date and due balance. Several of these actions bind lists of CustomerEntity from the query
 * string with [FromUri]. Two ImportCustomers overloads accept either a whole batch unpacked from a
 * two-element ArrayList or one customer with an item index. Each service call runs inside the
 * inherited HandleException, which produces the HttpResponseMessage returned.
 */
#region NameSpaces

using Newtonsoft.Json.Linq;
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Web.Http;

#endregion NameSpaces

namespace Palladium.WebAPI.Controllers.ControlPanel.ImportExport
{
    public class CustomersImportExportController : WebAPI.Controllers.Common.ApiController
    {
        #region Fields

        /// <summary>
        /// Customers Import Service -Private Filed
        /// </summary>
        private readonly CustomersImportExportService _customersImportExportService;

        #endregion Fields

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomersImportExportController" /> class.
        /// </summary>
        public CustomersImportExportController()
        {
            _customersImportExportService = new CustomersImportExportService();
        }

        #region HTTP Get Request

        /// <summary>
        /// Return Customers list while export
        /// </summary>
        /// <returns>Customers Entities</returns>
        public HttpResponseMessage GetCustomersData()
        {
            return HandleException<IEnumerable<CustomerEntity>>(() =>
            {
                return _customersImportExportService.GetCustomersData();
            });
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultAccountsForARDeposit()
        {
            return HandleException(() => _customersImportExportService.GetDefaultAccountsForARDeposit());
        }

        /// <summary>
        /// All three lists are bound from the query string, so each CustomerEntity travels as URI
        /// parameters. They reach the service in the same order, with no checks here.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage UpdateAccountsFlags([FromUri] List<CustomerEntity> customerEntities, [FromUri] List<CustomerEntity> updatedCustomerEntities, [FromUri] List<CustomerEntity> oldCustomerEntities)
        {
            return HandleException<string>(() =>
            {
                return _customersImportExportService.UpdateAccountsFlags(customerEntities, updatedCustomerEntities, oldCustomerEntities);
            });
        }

        [HttpGet]
        public HttpResponseMessage CheckARDepositFlagUpdatedCorrectly(string strDefaultARAccount, string strDefaultDepositAccount)
        {
            return HandleException<string>(() =>
            {
                return _customersImportExportService.CheckARDepositFlagUpdatedCorrectly(strDefaultARAccount, strDefaultDepositAccount);
            });
        }

        /// <summary>
        /// arrayCustNames is null when absent from the query and is passed through unchanged, so
        /// any handling of null is left to the service.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage GetCustomersWithAccountNumbers(string[] arrayCustNames = null)
        {
            return HandleException(() => _customersImportExportService.GetCustomersWithAccountNumbers(arrayCustNames));
        }

        [HttpGet]
        public HttpResponseMessage SetCustomersAccountsToDefaultAccounts([FromUri] List<CustomerEntity> customerEntities)
        {
            return HandleException(() => _customersImportExportService.SetCustomersAccountsToDefaultAccounts(customerEntities));
        }

        /// <summary>
        /// The updated and old lists are passed to the service in that order, and no comparison
        /// between them happens in the controller.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage CreateJournalEntriesToBalanceAccounts([FromUri] List<CustomerEntity> updatedCustomerEntities, [FromUri] List<CustomerEntity> oldCustomerEntities)
        {
            return HandleException(() => _customersImportExportService.CreateJournalEntriesToBalanceAccounts(updatedCustomerEntities, oldCustomerEntities));
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerJournalDate(string strCustName, int intAccountType)
        {
            // The explicit DateTime? type argument keeps a null result from the service possible
            // in the response.
            return HandleException<DateTime?>(() =>
            {
                return _customersImportExportService.GetCustomerJournalDate(strCustName, intAccountType);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetCustomerDueBalance(string strCustName, int intAccountType)
        {
            return HandleException<decimal>(() =>
            {
                return _customersImportExportService.GetCustomerDueBalance(strCustName, intAccountType);
            });
        }

        [HttpGet]
        public HttpResponseMessage IsAllowControlAccAR()
        {
            return HandleException(() => _customersImportExportService.IsAllowControlAccAR());
        }

        #endregion HTTP Get Request

        #region HTTP Post Request

        /// <summary>
        /// Import Customers
        /// </summary>
        /// <param name="paramList">paramList</param>
        public HttpResponseMessage ImportCustomers(ArrayList paramList)
        {
            // paramList[0] must be a JSON array; JArray.Parse reads it and it is converted to an
            // ObservableCollection of CustomerEntity. paramList[1] supplies the home currency and
            // becomes an empty string if null. As in the accounts controller, this parsing runs
            // before HandleException, so malformed JSON or a list shorter than two throws outside
            // it.
            dynamic dynamicItems = JArray.Parse(paramList[0].ToString());
            var customerEntities = ((JToken)dynamicItems).ToObject<ObservableCollection<CustomerEntity>>();
            string homeCurrency = Convert.ToString(paramList[1]);

            return HandleException(() => _customersImportExportService.ImportCustomers(customerEntities, homeCurrency));
        }

        /// <summary>
        /// This overload imports one CustomerEntity and passes homeCurrency and itemIndex to the
        /// service as received. It shares its action name with the batch overload above but is
        /// explicitly marked HttpPost.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ImportCustomers(CustomerEntity bud, string homeCurrency, int itemIndex)
        {
            return HandleException(() => _customersImportExportService.ImportCustomers(bud, homeCurrency, itemIndex));
        }

        #endregion HTTP Post Request
    }
}
