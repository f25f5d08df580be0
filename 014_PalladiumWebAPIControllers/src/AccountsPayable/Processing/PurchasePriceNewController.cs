/*
 * Serves purchase price-list data. The GET action passes a username to PurchasePriceNewService.
 * The POST action reads a company code from the first entry of a posted ArrayList, and both run
 * inside the inherited HandleException.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PurchasePriceNewController : ApiController
    {
        private PurchasePriceNewService _purchasePriceNewService;
        public PurchasePriceNewController()
        {
            _purchasePriceNewService = new PurchasePriceNewService();
        }

        [HttpGet]
        public HttpResponseMessage GetblnInvPricelistsStatus(string username)
        {
            return HandleException(() =>
            {
                return _purchasePriceNewService.GetblnInvPricelistsStatus(username);
            });
        }

        /// <summary>
        /// Only paramList[0] is read, so entries after it are ignored, and an empty list throws
        /// ArgumentOutOfRangeException inside HandleException.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage GetPurchasePriceListData(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                var companyCode = Convert.ToString(paramList[0]);
                return _purchasePriceNewService.GetPurchasePriceListData(companyCode);
            });
        }
    }
}
