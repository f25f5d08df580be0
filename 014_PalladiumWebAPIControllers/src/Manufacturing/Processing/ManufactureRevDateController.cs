/*
 * Exposes one read that fetches a bill-of-materials entity for a part number and location through
 * ManufactureRevDateService, wrapped in HandleException<T>.
 */
using Palladium.BusinessService.Manufacturing;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using Palladium.Entities.Manufacturing;
using System.Net.Http;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Manufacturing.Processing
{
    public class ManufactureRevDateController : ApiController
    {
        #region :: GLOBAL VARIABLE AND OBJECT DECLEARTIONS ::
        private ManufactureRevDateService _manufactureRevDateService;
        #endregion
        #region<<CONSTRUCTOR>>
        public ManufactureRevDateController()
        {
            _manufactureRevDateService = new ManufactureRevDateService();
        }
        #endregion
        #region METHODS

        [HttpGet]
        public HttpResponseMessage FetchBOMItemRevDate(string partNumber, string location)
        {
            return HandleException<ManufactureBillOfMaterialsEntity>(() =>
            {
                // Both strings reach the service as bound, including null or empty values, because
                // this controller does no checking.
                return _manufactureRevDateService.FetchBOMItemRevDate(partNumber, location);
            });
        }
       
        #endregion
    }
}
