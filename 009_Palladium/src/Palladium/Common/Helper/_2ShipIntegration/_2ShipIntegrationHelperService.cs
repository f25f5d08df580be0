/*
 * Each public call serializes its argument to JSON, hands it to Post under a service method name,
 * and deserializes the reply into a typed entity. Post builds the address from the setting and the
 * method name, and turns a WebException into null, which the callers pass on as null. The hold and
 * order-details calls also count an error message inside a successful reply as failure. No state
 * is kept between calls, so they can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using Newtonsoft.Json;
using TwoShipEntities = Palladium.Entities.Warehouse._2ShipIntegrationRecordEntity;

namespace Palladium.Common.Helper._2ShipIntegration
{
    /// <summary>
    /// Client of the 2-Ship shipping web service: posts JSON requests to the address in the
    /// TwoShipURL application setting and reads JSON answers. A failed call answers null.
    /// </summary>
    public class _2ShipIntegrationHelperService
    {
        /// <summary>
        /// Places the shipment on hold with the carrier; the answer keeps the raw request and response.
        /// </summary>
        public TwoShipEntities.WS2ShipRequestResponseStatusEntity _2ShipIntegrationRecord(TwoShipEntities record)
        {
            string request = JsonConvert.SerializeObject(record);
            string response = Post("HoldShipment", request);
            if (response == null) return null;
            var answer = JsonConvert.DeserializeObject<TwoShipEntities.WS2ShipImportResponseEntity>(response);
            // A reply that arrives but carries a non-empty Message or ExceptionMessage is still a
            // failure here, and no status entity is built.
            if (answer == null || !string.IsNullOrEmpty(answer.Message) || !string.IsNullOrEmpty(answer.ExceptionMessage)) return null;
            // Request and Response keep the exact strings sent and received; ResponseDateTime is
            // this machine's local time, not a time from the service.
            return new TwoShipEntities.WS2ShipRequestResponseStatusEntity
            {
                OrderNumber = record.OrderNumber,
                Request = request,
                Response = response,
                ResponseDateTime = DateTime.Now,
                TwoShipURL = answer.TwoShipURL
            };
        }

        /// <summary>
        /// Status of the first order asked for.
        /// </summary>
        public TwoShipEntities.WS2ShipGetOrderStatusResponseEntity _2ShipGetShipmentOrderStatus(TwoShipEntities.WS2ShipGetOrderStatusEntity orderStatus)
        {
            string response = Post("GetOrderStatus", JsonConvert.SerializeObject(orderStatus));
            // The reply is read as a JSON array: an empty array or a null body gives null, and any
            // entries after the first are dropped.
            return response == null ? null : JsonConvert.DeserializeObject<List<TwoShipEntities.WS2ShipGetOrderStatusResponseEntity>>(response)?.FirstOrDefault();
        }

        public TwoShipEntities.ShipOrderDetailsEntity _2ShipGetShipmentOrderDetails(TwoShipEntities.WS2ShipRequetsGetOrderDetailsEntity orderDetails)
        {
            string response = Post("GetOrderDetails", JsonConvert.SerializeObject(orderDetails));
            var answer = response == null ? null : JsonConvert.DeserializeObject<TwoShipEntities.ShipOrderDetailsEntity>(response);
            // Only ExceptionMessage is checked here; a non-empty Message alone still lets the
            // answer through.
            return answer == null || !string.IsNullOrEmpty(answer.ExceptionMessage) ? null : answer;
        }

        private static string Post(string method, string json)
        {
            string baseUrl = ConfigurationManager.AppSettings["TwoShipURL"];
            // A missing setting throws instead of answering null, so callers see an exception
            // rather than a failed call.
            if (string.IsNullOrEmpty(baseUrl)) throw new ConfigurationErrorsException("The TwoShipURL setting is missing.");
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // TrimEnd keeps one slash between base and method: a setting ending in "/" and
                    // one without give the same address. UploadString sends the body as a POST.
                    return client.UploadString(baseUrl.TrimEnd('/') + "/" + method, json);
                }
            }
            catch (WebException)
            {
                // HTTP error statuses and connection failures both arrive as WebException; a reply
                // that fails JSON parsing in the callers is not caught.
                return null;
            }
        }
    }
}
