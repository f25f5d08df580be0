/*
 * Returns every voucher through a parameterless GET that forwards to a VoucherPickerService
 * created when the controller is constructed; no filtering or paging is applied here.
 */
using Palladium.BusinessService;
using Palladium.WebAPI.Controllers.Common;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers
{
    public class VoucherPickerController : Common.ApiController
    {
        private readonly VoucherPickerService _voucherPickerService;

        public VoucherPickerController()
        {
            _voucherPickerService = new VoucherPickerService();
        }

        [HttpGet]
        public HttpResponseMessage GetAllVouchers()
        {
            return HandleException<IEnumerable<Entities.VoucherPickerEntity>>(() =>
            {
                return _voucherPickerService.GetAllVouchers();
            });
        }
    }
}
