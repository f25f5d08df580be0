/*
 * Backs voucher code maintenance through InvVoucherCodesService. Three parameterless GET actions
 * return company option details, the inventory part-number list and the voucher code list. Two
 * further actions pass edited voucher data back to the service, one as a bound DataTable and one
 * as a JSON array in a positional body.
 */
using Palladium.BusinessService.Inventory;
using Palladium.Entities;
using Palladium.Entities.Inventory;
using System.Collections;
using System.Collections.ObjectModel;
using System.Data;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Mvc;
using Palladium.WebAPI.Controllers.Common;
using Newtonsoft.Json.Linq;

namespace Palladium.WebAPI.Controllers.Inventory.Maintenance
{
    public class InvVoucherCodesController : ApiController
    {
        InvVoucherCodesService _invVoucherCodesService;

        public InvVoucherCodesController()
        {
            _invVoucherCodesService = new InvVoucherCodesService();
        }

        [HttpGet]
        public HttpResponseMessage GetCoOptDetailsForVoucherCode()
        {
            return HandleException(() =>
            {
                return _invVoucherCodesService.GetCoOptDetailsForVoucherCode();
            });

        }
        [HttpGet]
        public HttpResponseMessage GetPartNumberListFromInv()
        {
            return HandleException(() =>
            {
                return _invVoucherCodesService.GetPartNumberListFromInv();
            });

        }
        [HttpGet]
        public HttpResponseMessage GetVoucherCodeList()
        {
            return HandleException(() =>
            {
                return _invVoucherCodesService.GetVoucherCodeList();
            });

        }
        [HttpGet]
        public HttpResponseMessage SaveVoucherCodes(DataTable dtVoucher)
        {
            return HandleException(() =>
            {
                // The DataTable is forwarded as bound, with no row or column checks in the
                // controller.
                return _invVoucherCodesService.SaveVoucherCodes(dtVoucher);
            });

        }
        [HttpPost]
        public HttpResponseMessage UpdateInvVoucherCode(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Element 0 must already be a JArray, or the cast throws InvalidCastException.
                // ToObject then converts each array item into an InvVoucherCodesEntity, matching
                // JSON properties to entity properties by name and ignoring unmatched ones.
                var invVoucherCodesEntity = ((JArray)paramList[0]).ToObject<ObservableCollection<InvVoucherCodesEntity>>();
                return _invVoucherCodesService.UpdateInvVoucherCode(invVoucherCodesEntity);
            });

        }
    }
}
