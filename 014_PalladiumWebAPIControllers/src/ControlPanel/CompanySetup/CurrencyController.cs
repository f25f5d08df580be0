/*
 * Serves currency, currency dictionary and currency exchange records over HTTP by handing each
 * action to one CurrencyService created in the constructor. Every action runs its service call
 * inside the base class HandleException and returns the HttpResponseMessage that it yields. The
 * response is typed by the service result: a list for lookups, a string for add and edit calls,
 * and a bool for deletes. The two exchange actions that take an ArrayList read it by position,
 * with element 0 holding the exchange record as JSON or a currency code and element 1 holding the
 * exchange date.
 */
using Palladium.BusinessService.ControlPanel;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using Newtonsoft.Json;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;




namespace Palladium.WebAPI.Controllers.ControlPanel.CompanySetup
{
    public class CurrencyController : ApiController
    {
        /// <summary>
        /// Set only by the constructor, so each controller instance has its own service.
        /// </summary>
        private readonly CurrencyService _currencyService;
        public CurrencyController()
        {
            _currencyService = new CurrencyService();
        }

        /// <summary>
        /// This function is used to get All currencies - SP Stream 9
        /// </summary>
        /// <returns>IEnumerable<CurrencyEntity></returns>
        public HttpResponseMessage GetCurrenciesADO()
        {
            // Returns the same entity type as GetAllCurrencies, but through the service's
            // GetCurrenciesADO method.
            return HandleException<IEnumerable<CurrencyEntity>>(() =>
            {
                return _currencyService.GetCurrenciesADO();
            });
        }



        /// <summary>
        /// This function is used to get All currencies - SP Stream 9
        /// </summary>
        /// <returns>IEnumerable<CurrencyEntity></returns>
        public HttpResponseMessage GetAllCurrencies()
        {
            return HandleException<IEnumerable<CurrencyEntity>>(() =>
            {
                return _currencyService.GetAllCurrencies();
            });
        }

        public HttpResponseMessage AddCurrency(CurrencyEntity currencyEntity)
        {
            return HandleException<string>(() =>
            {
                return _currencyService.AddCurrency(currencyEntity);
            });
        }

        public HttpResponseMessage EditCurrency(CurrencyEntity currencyEntity)
        {
            return HandleException<string>(() =>
            {
                return _currencyService.EditCurrency(currencyEntity);
            });
        }

        public HttpResponseMessage DeleteCurrency(string id)
        {
            return HandleException<bool>(() =>
            {
                return _currencyService.DeleteCurrency(id);
            });
        }

        public HttpResponseMessage GetCurrencyDictionaryList()
        {
            return HandleException<IEnumerable<CurrencyEntity>>(() =>
            {
                return _currencyService.GetCurrencyDictionaryList();
            });
        }

        public HttpResponseMessage AddCurrencyDic(CurrencyEntity currencyEntity)
        {
            return HandleException<string>(() =>
            {
                return _currencyService.AddCurrencyDict(currencyEntity);
            });

        }

        public HttpResponseMessage GetCurrencyExchangeList()
        {
            return HandleException<IEnumerable<CurrencyExcEntity>>(() =>
            {
                return _currencyService.GetCurrencyExchangeList();
            });
        }

        public HttpResponseMessage AddCurrencyExchange(CurrencyExcEntity currencyExcEntity)
        {
            return HandleException<string>(() =>
            {
                return _currencyService.AddCurrencyExchange(currencyExcEntity);
            });

        }



        /// <summary>
        /// Element 0 is turned into text with Convert.ToString and then parsed by Json.NET as a
        /// CurrencyExcEntity, and element 1 must hold the exchange date. All reading happens inside
        /// the lambda, so a list shorter than two elements or bad JSON raises inside
        /// HandleException.
        /// </summary>
        public HttpResponseMessage EditCurrencyExchange(ArrayList paramList)
        {
            return HandleException<string>(() =>
            {

                var v_currencyExcEntity = new CurrencyExcEntity();


            
                   v_currencyExcEntity = JsonConvert.DeserializeObject<CurrencyExcEntity>(Convert.ToString(paramList[0]));
            
       

                // This is a direct cast, so it succeeds only when element 1 is already a boxed
                // DateTime; a date string here throws InvalidCastException.
                var v_exchangeDate              =  (DateTime)paramList[1];
                 var v_inventoryDataEntity = new InventoryDataEntity();

                 var inventoryDataEntity = JsonConvert.DeserializeObject<InventoryDataEntity>(Convert.ToString(paramList[0]));

                return _currencyService.EditCurrencyExchange(v_currencyExcEntity, v_exchangeDate);
            });

        }

        /// <summary>
        /// Reads the POST body list by position: element 0 is cast to string as the currency code
        /// and element 1 is cast to DateTime. Both casts throw if the element has another type,
        /// while a null element 0 becomes a null code.
        /// </summary>
        [AcceptVerbs("Post")]
        public HttpResponseMessage DeleteCurrencyExchange(ArrayList paramList)
        {
            return HandleException<bool>(() =>
            {

                var v_currencyCode = (string)paramList[0];
                var v_exchangeDate = (DateTime)paramList[1];

                return _currencyService.DeleteCurrencyExchange(v_currencyCode, v_exchangeDate);
            });

        }

        public HttpResponseMessage EditCurrencyAutoUpdate(CurrencyEntity currencyEntity)
        {
            return HandleException<string>(() =>
            {
                return _currencyService.EditCurrencyAutoUpdate(currencyEntity);
            });

        }
    }
}
