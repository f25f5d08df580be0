/*
 * Returns purchase history for one part by reading the part number from element 0 of a POST body
 * array and passing it to PurchasesHistoryService, with HandleException producing the response.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PurchasesHistoryController : ApiController
    {
        private PurchasesHistoryService _purchasesHistoryService;
        public PurchasesHistoryController()
        {
            _purchasesHistoryService = new PurchasesHistoryService();
        }

        [HttpPost]
        public HttpResponseMessage GetPurchaseHistoryData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // An empty body array throws ArgumentOutOfRangeException here, while a null
                // element becomes an empty string.
                string partNumber = System.Convert.ToString(paramList[0]);
                return _purchasesHistoryService.GetPurchaseHistoryData(partNumber);
            });
        }
    }
}
