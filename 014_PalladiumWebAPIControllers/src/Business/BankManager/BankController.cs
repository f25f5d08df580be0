/*
 * Takes a posted ArrayList whose first element holds a JSON list of BankEntity, parses it with
 * Json.NET and passes the whole list to BankService.SaveBankDetails, wrapped by HandleException
 * from Common.ApiController.
 */
using Palladium.BusinessService.Business.BankManager;
using Palladium.Entities.Yodlee;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Collections;
using System.Collections.Generic;

namespace Palladium.WebAPI.Controllers.Business.BankManager
{
    public class BankController : Common.ApiController
    {
        BankService _bankService;
        public BankController()
        {
            _bankService = new BankService();
        }


        [System.Web.Mvc.HttpPost]
        public HttpResponseMessage SaveBankDetails(ArrayList paramList)
        {
            // A null or empty paramList fails on the index inside this lambda, before any
            // BankEntity is parsed.
            return HandleException(() => {
                // The first element is the posted list of BankEntity.
                List<BankEntity> bankEntity = JsonConvert.DeserializeObject<List<BankEntity>>(Convert.ToString(paramList[0]));

                return _bankService.SaveBankDetails(bankEntity);
            });
        }
    }
}
