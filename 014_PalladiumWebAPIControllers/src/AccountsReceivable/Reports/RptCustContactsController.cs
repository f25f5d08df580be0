/*
 * Receives contact-report searches as POSTed ArrayLists, reads fixed positions into typed values
 * and forwards them to a RptCustContactsService instance built in the constructor, each call
 * wrapped in HandleException.
 */
using System.Web.Mvc;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System.Net.Http;
using Palladium.BusinessService.AccountsReceivable;
using System.Collections;
using System;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.AccountsReceivable.Reports
{
    public class RptCustContactsReportController : ApiController
    {
        private RptCustContactsService _RptCustContactsService = null;

        public RptCustContactsReportController()
        {
            _RptCustContactsService = new RptCustContactsService();
        }

        [HttpPost]
        public HttpResponseMessage SearchContact(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Position carries meaning, so a list shorter than expected makes the indexer
                // throw inside the delegate. Convert.ToString turns a null entry into an empty
                // string.
                string strLV = Convert.ToString(paramList[0]);
                // Convert.ToBoolean accepts a bool or text such as "True" or "false"; null becomes
                // false, and other text throws FormatException.
                bool optCustomerAndSupplier = Convert.ToBoolean(paramList[1]);
                string strCurrentCustomerSupplier = Convert.ToString(paramList[2]);

                return _RptCustContactsService.SearchContact(strLV, optCustomerAndSupplier, strCurrentCustomerSupplier);
            });
        }

        [HttpPost]
        public HttpResponseMessage ContactsJobTitles(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strJTSearch = Convert.ToString(paramList[0]);

                return _RptCustContactsService.ContactsJobTitles(strJTSearch);
            });
        }

        [HttpPost]
        public HttpResponseMessage SearchContactReport(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string strSearchField = Convert.ToString(paramList[0]);
                // Convert.ToInt64 turns "42" into 42 and null into 0; a fractional double is
                // rounded, not truncated.
                long lngCurrentCust = Convert.ToInt64(paramList[1]);

                return _RptCustContactsService.SearchContactReport(strSearchField, lngCurrentCust);
            });
        }
    }
}
