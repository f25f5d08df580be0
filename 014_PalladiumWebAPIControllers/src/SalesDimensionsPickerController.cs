/*
 * Supplies sales dimension data for a picker: profiles, their lines and the default values of
 * those lines. Each is fetched from SalesDimensionsService by a string id inside HandleException.
 */
using Palladium.BusinessService;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class SalesDimensionsPickerController : Common.ApiController
    {
        private readonly SalesDimensionsService _salesDimensinsPickerService;

        public SalesDimensionsPickerController()
        {
            _salesDimensinsPickerService = new SalesDimensionsService();
        }

        [HttpGet]
        public HttpResponseMessage GetSalesDimensionsProfilesData(string id = null)
        {
            return HandleException(() => _salesDimensinsPickerService.GetSalesDimensionsProfilesData(id));
        }
        [HttpGet]
        public HttpResponseMessage GetDimProLinesData(string id)
        {
            return HandleException(() => _salesDimensinsPickerService.GetDimProLinesData(id));
        }

        [HttpGet]
        public HttpResponseMessage GetDefaultValuesDimProLines(string id)
        {
            return HandleException(() => _salesDimensinsPickerService.GetDefaultValuesDimProLines(id));
        }
    }
}
