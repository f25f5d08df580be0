/*
 * Forwards landed-cost requests to a PurchasesLandedService created with the controller, unpacking
 * positional values from a POST body array and returning results through HandleException.
 * GetAccountBalance and GetPurchasesLandedData send only an allocate method string. The other two
 * actions also send an integer total at index 1.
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
    public class PurchasesLandedController : ApiController
    {
        private PurchasesLandedService _purchasesLandedService;
        public PurchasesLandedController()
        {
            _purchasesLandedService = new PurchasesLandedService();
        }

        [HttpPost]
        public HttpResponseMessage GetAccountBalance(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string allocateMethod = System.Convert.ToString(paramList[0]);
                return _purchasesLandedService.GetAccountBalance(allocateMethod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchasesLandedData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string allocateMethod = System.Convert.ToString(paramList[0]);
                return _purchasesLandedService.GetPurchasesLandedData(allocateMethod);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchasesLandedAddCost(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string costItem = System.Convert.ToString(paramList[0]);
                // A fractional number total is rounded to the nearest integer, with halves going
                // to the even neighbour, so 12.5 becomes 12 and 13.5 becomes 14. A value outside
                // the Int32 range throws OverflowException, and a non-numeric string throws
                // FormatException.
                int total = System.Convert.ToInt32(paramList[1]);
                return _purchasesLandedService.GetPurchasesLandedAddCost(costItem, total);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetPurchasesPreAddCostData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same two-slot layout as GetPurchasesLandedAddCost, with an allocate method in
                // place of the cost item.
                string allocateMethod = System.Convert.ToString(paramList[0]);
                int total = System.Convert.ToInt32(paramList[1]);
                return _purchasesLandedService.GetPurchasesPreAddCostData(allocateMethod, total);
            });
        }
    }
}
