/*
 * A single GET endpoint that passes an int id and a DateTime id1 to
 * MainHomeTransactionsService.GetMainHomeTransactionData and returns the response HandleException
 * builds.
 */
using System;
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers
{
    public class MainHomeTransactionsController : Common.ApiController
    {
        private readonly MainHomeTransactionsService _mainHomeTransactionsService;

        /// <summary>
        /// A fresh service is created with every controller instance.
        /// </summary>
        public MainHomeTransactionsController()
        {
            _mainHomeTransactionsService = new MainHomeTransactionsService();
        }

        [HttpGet]
        public HttpResponseMessage GetMainHomeTransactionData(int id, DateTime id1)
        {
            return HandleException(() => _mainHomeTransactionsService.GetMainHomeTransactionData(id, id1));
        }
    }
}
