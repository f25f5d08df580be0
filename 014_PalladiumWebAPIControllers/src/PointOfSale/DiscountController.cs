/*
 * Provides one point-of-sale lookup that turns a posted tax type code into a DiscountEntity
 * through a DiscountService created per controller, with the service call run inside the base
 * class HandleException.
 */
using Palladium.BusinessService.PointOfSale;
using NorreLio.Obberen.Common.Tax;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using ApiController = Palladium.WebAPI.Controllers.Common.ApiController;

namespace Palladium.WebAPI.Controllers.PointOfSale
{
    public class DiscountController : ApiController
    {
        private readonly DiscountService _discountService;

        public DiscountController()
        {
            _discountService = new DiscountService();
        }

        /// <summary>
        /// This function is used to Get Tbl Accounts By  FormDisc
        /// </summary>
        /// <param name="paramList"></param>
        /// <returns>DiscountEntity</returns>
        [HttpPost]
        public HttpResponseMessage GetTblAccountsByFormDiscountType(ArrayList paramList)
        {
            try
            {
                return HandleException<DiscountEntity>(() =>
                {
                    // Element 0 goes through Convert.ToInt32, so "2" or 2 both become 2 and a null
                    // element becomes 0, and the result is then cast to PL_TaxType; the enum cast
                    // accepts any integer, defined or not.
                    var v_TaxType = (modTxFunctions.PL_TaxType)Convert.ToInt32(paramList[0]);

                    return _discountService.GetTblAccountsByFormDiscountType(v_TaxType);
                });
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
