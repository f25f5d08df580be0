using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    /// <summary>
    /// Warehouse endpoints for container manifests. Each action runs its work inside
    /// HandleException, which builds the HttpResponseMessage from the service result.
    /// </summary>
    public class PrintContainerManifestController : Common.ApiController
    {
        private readonly PrintContainerManifestService _printContainerManifestService;

        public PrintContainerManifestController()
        {
            _printContainerManifestService = new PrintContainerManifestService();
        }

        [HttpPost]
        public HttpResponseMessage GetPrintContainerData(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The order of paramList is fixed: type, document number, generation status,
                // upload status. Convert.ToString turns a null entry into an empty string.
                string pType = Convert.ToString(paramList[0]);
                string pDocumentNumber = Convert.ToString(paramList[1]);
                // Convert.ToInt32 accepts numbers or numeric strings. A null entry becomes 0, and
                // text that is not a number throws inside HandleException.
                int pGenerationStatus = Convert.ToInt32(paramList[2]);
                int pCpUploadStatus = Convert.ToInt32(paramList[3]);

                return _printContainerManifestService.GetPrintContainerData(pType, pDocumentNumber, pGenerationStatus, pCpUploadStatus);
            });
        }

        [HttpPost]
        public HttpResponseMessage SetContainerAsPrinted(ArrayList paramList)
        {
            /// <summary>
            /// SetContainerAsPrinted
            /// </summary>
            /// <param name="paramList"></param>
            /// <returns></returns>

            return HandleException(() =>
            {
                // The container code is the only positional parameter read. Any extra entries are
                // ignored.
                string pContainerCode = Convert.ToString(paramList[0]);

                return _printContainerManifestService.SetContainerAsPrinted(pContainerCode);
            });
        }

        public HttpResponseMessage GetContainerItem()
        {
            /// <summary>   Gets the container items. </summary>
            /// <returns></returns>

            return HandleException(() =>
            {
                return _printContainerManifestService.GetContainerItem();
            });
        }

        public HttpResponseMessage GetContainersCount()
        {
            /// <summary>   Gets the count of containers. </summary>
            /// <returns>   The containers count. </returns>

            return HandleException(() =>
            {
                return _printContainerManifestService.GetContainersCount();
            });
        }

        public HttpResponseMessage UpdateShipmentEmail(string id)
        {
            /// <summary>   Updates the shipment email described by id. </summary>
            /// <param name="id">   The id. </param>
            /// <returns>   A string. </returns>

            return HandleException(() =>
            {
                return _printContainerManifestService.UpdateShipmentEmail(id);
            });
        }

        public HttpResponseMessage GetContainerData(string id)
        {
            /// <summary>   Gets container data. </summary>
            /// <param name="id">   The id. </param>
            /// <returns>   The container data. </returns>

            return HandleException(() =>
            {
                return _printContainerManifestService.GetContainerData(id);
            });
        }
    }
}
