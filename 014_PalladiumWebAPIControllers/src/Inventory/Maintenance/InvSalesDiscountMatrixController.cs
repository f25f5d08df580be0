/*
 * Exposes the sales discount matrix over one InvSalesDiscountMatrixService through three GET
 * actions, each wrapped in HandleException: a list read, an update taking its values from the
 * query, and a read open to anonymous callers.
 */
using Palladium.BusinessService.Inventory;
using System.Net.Http;
using Palladium.WebAPI.Controllers.Common;
using Palladium.Entities;
using Palladium.Entities.Inventory;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvSalesDiscountMatrixController : ApiController
    {
        InvSalesDiscountMatrixService _invSalesDiscountMatrixService;
        public InvSalesDiscountMatrixController()
        {
            _invSalesDiscountMatrixService = new InvSalesDiscountMatrixService();
        }

        [System.Web.Http.HttpGet]
        public HttpResponseMessage GetDiscountMatrixList()
        {
            return HandleException(() => _invSalesDiscountMatrixService.GetDiscountMatrixList());
        }

        /// <summary>
        /// Changes data through a GET action. The discount and both category texts come straight
        /// from parameter binding with no checks here.
        /// </summary>
        [System.Web.Http.HttpGet]
        public HttpResponseMessage UpdateDiscountMatrix(decimal decDiscount, string SQstrCustCategory, string SQstrInvCategory)
        {
            return HandleException(() => _invSalesDiscountMatrixService.UpdateDiscountMatrix(decDiscount, SQstrCustCategory, SQstrInvCategory));
        }
        /// <summary>
        /// AllowAnonymous exempts this action from authorization filters that honour it, so
        /// unauthenticated callers can reach it.
        /// </summary>
        [System.Web.Http.HttpGet]
        [System.Web.Http.AllowAnonymous]
        public HttpResponseMessage GetSalesDiscountMatrixDataByInvCategoryWebStore()
        {
            return HandleException(() => _invSalesDiscountMatrixService.GetSalesDiscountMatrixDataByInvCategoryWebStore());

        }
    }
}
