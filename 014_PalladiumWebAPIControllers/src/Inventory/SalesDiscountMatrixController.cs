using System.Web;
using System.Net.Http;
using System.Web.Http;
using Palladium.Common;
using Palladium.Entities.Inventory;
using Palladium.BusinessService.Inventory;
using Palladium.WebAPI.Controllers.Common;


namespace Palladium.WebAPI.Controllers.Inventory
{
    /// <summary>
    /// Neither action takes parameters. Both only forward to SalesDiscountMatrixService.
    /// </summary>
    public class SalesDiscountMatrixController : Common.ApiController
    {
        /// <summary>
        /// It defines SalesDiscountMatrixService which is used to call the fuctions defined in the business layer
        /// </summary> 
        private readonly SalesDiscountMatrixService _salesDiscountMatrixService;

        /// <summary>
        /// Intializes a new instance of the SalesDiscountMatrixController class.
        /// </summary>
        public SalesDiscountMatrixController()
        {
            _salesDiscountMatrixService = new SalesDiscountMatrixService();
        }

        /// <summary>
        /// WebAPI Function to get the sales discount matrix data.
        /// </summary>
        /// <returns>Returns all sales discount matrix rows</returns>
        [HttpGet]
        public HttpResponseMessage GetSalesDiscountMatrixData()
        {
            return HandleException(() => _salesDiscountMatrixService.GetSalesDiscountMatrixData());
        }

        /// <summary>
        /// WebAPI Function to get the sales discount matrix data by inventory category for the Web Store 
        /// </summary>
        /// <returns>Returns sales discount matrix rows</returns>
        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage GetSalesDiscountMatrixDataByInvCategoryWebStore()
        {
            // AllowAnonymous lets web store callers reach this action without authentication.
            // GetSalesDiscountMatrixData above has no such exemption.
            return HandleException(() => _salesDiscountMatrixService.GetSalesDiscountMatrixDataByInvCategoryWebStore());
        }
    }
}
