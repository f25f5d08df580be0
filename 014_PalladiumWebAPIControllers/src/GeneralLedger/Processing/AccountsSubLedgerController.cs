/*
 * Serves sub-ledger data for a GL account through an AccountsSubLedgerService created with the
 * controller. GET actions pass the GL number straight to the service, while POST actions read it
 * from slot 0 of a positional ArrayList. Each action runs inside HandleException, which turns the
 * service's return value into the HTTP response.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using Palladium.BusinessService.GeneralLedger.Processing;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;
using Palladium.Entities.GeneralLedger;
using System.Web;
using Palladium.Model;
using System.Collections.ObjectModel;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class AccountsSubLedgerController : ApiController
    {
        /// <summary>
        /// Created in the constructor and shared by every action of this controller instance.
        /// </summary>
        private Palladium.BusinessService.GeneralLedger.Processing.AccountsSubLedgerService _accountsSubLedgerService;

        public AccountsSubLedgerController()
        {
            _accountsSubLedgerService = new Palladium.BusinessService.GeneralLedger.Processing.AccountsSubLedgerService();
        }

        #region DataFetch

        [HttpGet]
        public HttpResponseMessage GetTransactionsInAccountByGLNumber (string glNumber)
        {
            return HandleException(() =>
            {
                return _accountsSubLedgerService.GetTransactionsInAccountByGLNumber (glNumber);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetAllByGLNumber(string glNumber)
        {
            return HandleException(() =>
            {
                return _accountsSubLedgerService.GetAllByGLNumber(glNumber);
            });
        }


        [HttpPost]
        public HttpResponseMessage InsertIntoTblAccountsSL(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string GLNumber = Convert.ToString(paramList[0]);
                // Slot 1 carries JSON for a collection of JournalEntEntity rows, which go to the
                // service together with the GL number from slot 0.
                ObservableCollection<JournalEntEntity>SelectedAccount = JsonConvert.DeserializeObject<ObservableCollection<JournalEntEntity>>(Convert.ToString(paramList[1]));
                return _accountsSubLedgerService.InsertIntoTblAccountsSL(GLNumber, SelectedAccount);
            });
        }
        [HttpPost]
        public HttpResponseMessage DeleteFromTblAccountsSL(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string GLNumber = Convert.ToString(paramList[0]);
                // Only the GL number is sent, so the service's delete works from that value alone.
                return _accountsSubLedgerService.DeleteFromTblAccountsSL(GLNumber);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCurrencyByGLNumber(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The currency lookup uses POST with slot 0 rather than a GET parameter like the
                // two lookups above.
                string GLNumber = Convert.ToString(paramList[0]);
                return _accountsSubLedgerService.GetCurrencyByGLNumber(GLNumber);
            });
        }

        #endregion DataFetch

    }
}
