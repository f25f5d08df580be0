/*
 * Exposes two packing-slip actions that pass straight through to one PrintPackingSlipsService
 * created with each controller instance. One reads the shipment packing-slip data. The other takes
 * a document number from a posted ArrayList and marks that shipment as printed. Each result is
 * handed to HandleException, which returns the HttpResponseMessage.
 */
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    public class PrintPackingSlipsController : Common.ApiController
    {
        private readonly PrintPackingSlipsService _printPackingSlipsService;

        public PrintPackingSlipsController()
        {
            _printPackingSlipsService = new PrintPackingSlipsService();
        }

        public HttpResponseMessage GetShipmentPackingSlipData()
        {
            /// <summary>
            /// GetShipmentPackingSlipData
            /// </summary>
            /// <returns></returns>

            return HandleException(() =>
            {
                return _printPackingSlipsService.GetShipmentPackingSlipData();
            });
        }

        public HttpResponseMessage SetShipmentAsPrinted(System.Collections.ArrayList paramList)
        {
            /// <summary>
            /// SetShipmentAsPrinted
            /// </summary>
            /// <param name="paramList"></param>
            /// <returns></returns>

            return HandleException(() =>
            {
                // paramList[0].ToString() throws on a null first element, unlike Convert.ToString,
                // and the outer (string) cast only restates the type.
                string pDocumentNumber = (string)paramList[0].ToString();

                return _printPackingSlipsService.SetShipmentAsPrinted(pDocumentNumber);
            });
        }
    }
}
