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
    /// Endpoints for shipments: numbering, loading, navigation, processing, removal, printing flags
    /// and report data.
    /// </summary>
    public class ShipmentsController : Common.ApiController
    {
        private readonly ShipmentsService _shipmentsService;

        public ShipmentsController()
        {
            _shipmentsService = new ShipmentsService();
        }

        public HttpResponseMessage GetLastSHNumber()
        {
            /// <summary>   Gets the last shnumber. </summary>
            /// <returns>   The last shnumber. </returns>

            return HandleException(() =>
            {
                return _shipmentsService.GetLastSHNumber();
            });
        }

        public HttpResponseMessage GetDimensionFactor()
        {
            /// <summary>   Gets the dimension factor. </summary>
            /// <returns>   The dimension factor. </returns>

            return HandleException(() =>
            {
                return _shipmentsService.GetDimensionFactor();
            });
        }

        public HttpResponseMessage LoadShipment(System.Collections.ArrayList paramList)
        {
            /// <summary>   Loads a shipment. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                string ShipmentCode = (string)paramList[0];

                return _shipmentsService.LoadShipment(ShipmentCode);
            });
        }

        public HttpResponseMessage NavigateDocumentNumberByCustomer(System.Collections.ArrayList paramList)
        {
            /// <summary>   Navigates the document number by customer. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                string Type = (string)paramList[0];
                string Customer = (string)paramList[1];
                bool Next = Convert.ToBoolean(paramList[2]);

                return _shipmentsService.NavigateDocumentNumberByCustomer(Type, Customer, Next);
            });
        }

        public HttpResponseMessage NavigateDocumentNumberByNumber(System.Collections.ArrayList paramList)
        {
            /// <summary>   Navigates the document number by number. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                string Type = (string)paramList[0];
                bool BCustom = Convert.ToBoolean(paramList[1]);
                // Unlike the container version, this takes no direction flag, and the document
                // number is a direct string cast, so a numeric value throws.
                string DocumentNumber = (string)paramList[2];

                return _shipmentsService.NavigateDocumentNumberByNumber(Type, BCustom, DocumentNumber);
            });
        }

        public HttpResponseMessage LoadShipmentDTData(System.Collections.ArrayList paramList)
        {
            /// <summary>   Loads a shipment. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                // paramList[0] is parsed as a JSON array of pick rows. JArray.Parse throws if the
                // text is not an array, and a null entry throws NullReferenceException on
                // ToString.
                List<ShipmentPickEntity> shipmentSelectItems = Newtonsoft.Json.Linq.JArray.Parse(paramList[0].ToString())
                    .ToObject<List<ShipmentPickEntity>>();

                // Positions 1 and 2 are the customer and product inclusion flags passed to
                // LoadShipmentDTData.
                bool includeCustomer = Convert.ToBoolean(paramList[1]);
                bool includeProduct = Convert.ToBoolean(paramList[2]);

                return _shipmentsService.LoadShipmentDTData(shipmentSelectItems, includeCustomer, includeProduct);
            });
        }

        public HttpResponseMessage ProcessDocument(System.Collections.ArrayList paramList)
        {
            /// <summary>   Process the document. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   An HttpResponseMessage. </returns>

            return HandleException(() =>
            {
                ShipmentPartialEntity ShipmentEntity = new ShipmentPartialEntity();
                // The shipment arrives as a JSON string in paramList[0]. An empty or null entry
                // deserializes to null, which is passed on as is.
                ShipmentEntity = Newtonsoft.Json.JsonConvert.DeserializeObject<ShipmentPartialEntity>
                (Convert.ToString(paramList[0]));

                return _shipmentsService.ProcessDocument(ShipmentEntity);
            });
        }

        public HttpResponseMessage RemoveShipment(System.Collections.ArrayList paramList)
        {
            /// <summary>   Removes the shipment. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   A string. </returns>

            return HandleException(() =>
            {
                string ShipmentCode = (string)paramList[0];
                return _shipmentsService.RemoveShipment(ShipmentCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage GetShipmentUserData(System.Collections.ArrayList paramList)
        {
            /// <summary>   Gets shipment user data. </summary>
            /// <param name="paramList">    List of parameters. </param>
            /// <returns>   The user data. </returns>

            return HandleException(() =>
            {
                string ShipmentCode = (string)paramList[0];

                return _shipmentsService.GetShipmentUserData(ShipmentCode);
            });
        }

        [HttpPost]
        public HttpResponseMessage UpdatePrintedFlagForShipments(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // paramList[0] is the shipment code and paramList[1] is the printed flag value.
                return _shipmentsService.UpdatePrintedFlagForShipments(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]));
            });
        }

        [HttpPost]
        public HttpResponseMessage GetCustomerInfoForEmail(System.Collections.ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the first two entries are read, as a string and a flag, in this order.
                return _shipmentsService.GetCustomerInfoForEmail(Convert.ToString(paramList[0]), Convert.ToBoolean(paramList[1]));
            });
        }

        public HttpResponseMessage GetShipmentDataForReport(string id)
        {
            /// <summary>
            /// GetShipmentDataForReport
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>

            return HandleException(() =>
            {
                return _shipmentsService.GetShipmentDataForReport(id);
            });
        }

        public HttpResponseMessage CheckContainerShipmentCreatedForThisShipment(string id)
        {
            /// <summary>
            /// CheckContainerShipmentCreatedForThisShipment
            /// </summary>
            /// <param name="id"></param>
            /// <returns></returns>

            return HandleException(() =>
            {
                return _shipmentsService.CheckContainerShipmentCreatedForThisShipment(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetShipmentURLByDocNumber(string id)
        {
            return HandleException(() =>
            {
                return _shipmentsService.GetShipmentURLByDocNumber(id);
            });
        }

        [HttpGet]
        public HttpResponseMessage GetShipmentDocumentNumberByOrderNumber(string id)
        {
            return HandleException(() =>
            {
                return _shipmentsService.GetShipmentDocumentNumberByOrderNumber(id);
            });
        }
    }
}
