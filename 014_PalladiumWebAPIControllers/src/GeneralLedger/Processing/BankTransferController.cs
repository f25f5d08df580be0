/*
 * Offers one POST action that looks up an exchange rate through a BankTransferService created with
 * the controller. Slot 0 of the posted ArrayList is the GL number and slot 1 the transaction date.
 * Both are converted and passed on inside HandleException.
 */
using Palladium.BusinessService.GeneralLedger.Processing;
using Palladium.Entities;
using Palladium.Entities.GeneralLedger;
using Palladium.Model;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;
using Newtonsoft.Json;

namespace Palladium.WebAPI.Controllers.GeneralLedger.Processing
{
    public class BankTransferController : ApiController
    {
        private Palladium.BusinessService.GeneralLedger.Processing.BankTransferService _bankTransferService;
        public BankTransferController()
        {
            _bankTransferService = new Palladium.BusinessService.GeneralLedger.Processing.BankTransferService();
        }

        #region DataFetch
        [HttpPost]
        public HttpResponseMessage GetRateFromTblCurrencyExc(ArrayList paramList)
        {
            return HandleException(() =>
            {
                var GLNumber = Convert.ToString(paramList[0]);
                // Convert.ToDateTime reads date text using the current culture.
                var TranDate = Convert.ToDateTime(paramList[1]);


                return _bankTransferService.GetRateFromTblCurrencyExc(GLNumber, TranDate);
            });
        }
        

        #endregion DataFetch
    }
}
