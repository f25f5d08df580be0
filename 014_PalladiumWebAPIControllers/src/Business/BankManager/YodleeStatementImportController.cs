/*
 * Exposes Yodlee bank statement import over HTTP. GET actions read imported statements for a
 * Yodlee and Palladium account pair, bank balance, last import, opening and virtual opening
 * balances, and transaction types. POST actions set the processed flag and store an opening
 * balance. Each action passes one YodleeStatementImportService call as a delegate to the inherited
 * HandleException and returns its HttpResponseMessage. POST actions read positional ArrayList
 * elements, so clients must keep each action's element order.
 */
using System;
using System.Web.Mvc;
using System.Net.Http;
using Palladium.Entities;
using Palladium.Entities.Yodlee;
using Palladium.Entities.Business;
using Palladium.BusinessService.Business.BankManager;
using System.Collections;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class YodleeStatementImportController : Common.ApiController
    {
        YodleeStatementImportService _yodleeStatementImportService;

        public YodleeStatementImportController()
        {
            _yodleeStatementImportService = new YodleeStatementImportService();
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetYodleeBankImportStatement(string YodleeAccountNumber, string PalladiumAccountNumber, int IsProcessed
       , DateTime FromDate, DateTime ToDate, decimal OpeningBalance)
        {
            // IsProcessed is an int rather than a bool here, the same form
            // UpdateYodleeProcessedPending reads from its list, so both actions pass the flag to
            // the service as an integer.
            return HandleException(() => _yodleeStatementImportService.GetYodleeBankImportStatement(YodleeAccountNumber, PalladiumAccountNumber, IsProcessed, FromDate, ToDate, OpeningBalance));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetYodleeBankBalance(string PalladiumAccountNumber)
        {
            return HandleException(() => _yodleeStatementImportService.GetYodleeBankBalance(PalladiumAccountNumber));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetYodleeBankLastImportStatement(string YodleeAccountNumber, string PalladiumAccountNumber)
        {
            return HandleException(() => _yodleeStatementImportService.GetYodleeBankLastImportStatement(YodleeAccountNumber, PalladiumAccountNumber));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetOpeningBalance(string palladiumAccountNumber)
        {
            return HandleException(() => _yodleeStatementImportService.GetOpeningBalance(palladiumAccountNumber));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetVirctualOpeningBalance(string palladiumAccountNumber, DateTime DateTime)
        {
            return HandleException(() => _yodleeStatementImportService.GetVirctualOpeningBalance(palladiumAccountNumber, DateTime));
        }

        [System.Web.Mvc.HttpGet]
        public HttpResponseMessage GetYodleeTransactionType()
        {
            return HandleException(() => _yodleeStatementImportService.GetYodleeTransactionType());
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateYodleeProcessedPending(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string YodleeAccountNumber = Convert.ToString(paramList[0]);
                string PalladiumAccountNumber = Convert.ToString(paramList[1]);
                // Convert.ToInt32 throws OverflowException for a number beyond the int range, such
                // as 3000000000. It rounds a fractional value to the nearest even integer at .5.
                int IsProcessed = Convert.ToInt32(paramList[2]);
                return _yodleeStatementImportService.UpdateYodleeProcessedPending(YodleeAccountNumber, PalladiumAccountNumber, IsProcessed);
            });
        }

        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage UpdateYodleeOpeningBalance(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Balance comes first and account number second. A client that sends the account
                // number first makes Convert.ToDecimal throw FormatException on non-numeric text,
                // and a null balance element becomes 0.
                decimal OpeningBalance = Convert.ToDecimal(paramList[0]);
                string palladiumAccountNumber = Convert.ToString(paramList[1]);
                return _yodleeStatementImportService.UpdateYodleeOpeningBalance(OpeningBalance, palladiumAccountNumber);
            });
        }
    }
}
