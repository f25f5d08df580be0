/*
 * Forwards a user name to GetPurchasesREData, or an RE name to DeletePurchseRE, on a
 * PurchasesREPickerService held by the controller, and returns the service result through
 * HandleException.
 */
using Palladium.BusinessService.AccountPayable;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Mvc;

namespace Palladium.WebAPI.Controllers.AccountsPayable.Processing
{
    public class PurchasesREPickerController : ApiController
    {
        private PurchasesREPickerService _purchasesREPickerService;
        public PurchasesREPickerController()
        {
            _purchasesREPickerService = new PurchasesREPickerService();
        }

        [HttpGet]
        public HttpResponseMessage GetPurchasesREData(string UserName)
        {
            return HandleException(() =>
            {
                return _purchasesREPickerService.GetPurchasesREData(UserName);
            });
        }
        /// <summary>
        /// This action is reached by GET, so the RE name comes from the request the same way the
        /// read action's user name does, not from a body.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage DeletePurchseRE(string REName)
        {
            return HandleException(() =>
            {
                return _purchasesREPickerService.DeletePurchseRE(REName);
            });
        }
    }
}
