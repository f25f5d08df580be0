using Newtonsoft.Json;
using Palladium.BusinessService.Warehouse;
using Palladium.Entities;
using Palladium.WebAPI.Controllers.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;

namespace Palladium.WebAPI.Controllers.Warehouse
{
    /// <summary>
    /// Endpoints for shipment containers: load, navigate, process, remove, and set the printed
    /// flag.
    /// </summary>
    public class ShipmentContainersController : Common.ApiController
    {
        private readonly ShipmentContainersService _shipmentContainersService;

        public ShipmentContainersController()
        {
            _shipmentContainersService = new ShipmentContainersService();
        }

        public HttpResponseMessage GetLastMSNumber()
        {
            /// <summary>   Gets the last msnumber. </summary>
            /// <returns>   The last msnumber. </returns>

            return HandleException(() =>
            {
                return _shipmentContainersService.GetLastMSNumber();
            });
        }

        public HttpResponseMessage LoadContainer(System.Collections.ArrayList paramList)
        {
            /// <summary>   Loads a container. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                // A direct cast, so the container code must arrive as a JSON string. A numeric
                // value throws here.
                string ContainerCode = (string)paramList[0];

                return _shipmentContainersService.LoadContainer(ContainerCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerDescription(System.Collections.ArrayList paramList)
        {
            /// <summary>   Gets customer description. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   The customer description. </returns>

            return HandleException(() =>
            {
                string pClientCode = (string)paramList[0];

                return _shipmentContainersService.GetCustomerDescription(pClientCode);
            });
        }

        public HttpResponseMessage NavigateDocumentByCustomer(System.Collections.ArrayList paramList)
        {
            /// <summary>   Navigates the document number by customer. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                // The order is type, customer, then direction. Next selects which way navigation
                // moves through the documents.
                string Type = (string)paramList[0];
                string Customer = (string)paramList[1];
                bool Next = Convert.ToBoolean(paramList[2]);

                return _shipmentContainersService.NavigateDocumentNumberByCustomer(Type, Customer, Next);
            });
        }

        public HttpResponseMessage NavigateDocumentByNumber(System.Collections.ArrayList paramList)
        {
            /// <summary>   Navigates the document number by number. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                // This order differs from NavigateDocumentByCustomer: type, custom flag, document
                // number, then direction. Only the document number goes through Convert.ToString,
                // so a numeric value is accepted there.
                string Type = (string)paramList[0];
                bool BCustom = Convert.ToBoolean(paramList[1]);
                string DocumentNumber = Convert.ToString(paramList[2]);
                bool Next = Convert.ToBoolean(paramList[3]);

                return _shipmentContainersService.NavigateDocumentNumberByNumber(Type, BCustom, DocumentNumber, Next);
            });
        }

        public HttpResponseMessage ProcessDocument(System.Collections.ArrayList paramList)
        {
            /// <summary>   Process the document. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                // The new instance is replaced right away by the deserialized one. If paramList[0]
                // is null or empty, Convert.ToString gives "", and DeserializeObject can then
                // return null, which reaches ProcessDocument as null.
                ShipmentPartialEntity ShipmentEntity = new ShipmentPartialEntity();
                // paramList[0] carries the shipment as a JSON string, so it is deserialized a
                // second time here.
                ShipmentEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<ShipmentPartialEntity>
                (Convert.ToString(paramList[0]));

                return _shipmentContainersService.ProcessDocument(ShipmentEntity);
            });
        }

        public HttpResponseMessage RemoveContainer(System.Collections.ArrayList paramList)
        {
            /// <summary>   Removes the container. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   A string. </returns>

            return HandleException(() =>
            {
                string ContainerCode = (string)paramList[0];
                return _shipmentContainersService.RemoveContainer(ContainerCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetContainerUserData(System.Collections.ArrayList paramList)
        {
            /// <summary>   Gets container user data. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   The user data. </returns>

            return HandleException(() =>
            {
                string ContainerCode = (string)paramList[0];

                return _shipmentContainersService.GetContainerUserData(ContainerCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetContainerMultiCustomer(System.Collections.ArrayList paramList)
        {
            /// <summary>   Gets container Multi Customer flag. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   The value of Multi Customer flag. </returns>

            return HandleException(() =>
            {
                string pContainer = (string)paramList[0];

                return _shipmentContainersService.GetContainerMultiCustomer(pContainer);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdatePrintedFlagForShipmentContainer(
        System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // paramList[0] is the container code and paramList[1] is the printed flag value.
                return _shipmentContainersService.UpdatePrintedFlagForShipmentContainer(
                Convert.ToString(paramList[0]),
                Convert.ToBoolean(paramList[1])
                );
            });
        }
    }
}
