/*
 * Posts a positional array to Shipments/LoadShipmentDTData through the program's Web API setup,
 * hosted in memory with an encrypted token header, then checks the shipment in the reply.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class WarehouseTests
    {
        // With no picked lines the shipment comes back empty and weightless, through the program's route.
        [Fact]
        public void LoadShipmentDTData_WithNoPicks_HandsBackAnEmptyShipment_ThroughTheProgramsRoute()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // The picked lines go as a JSON list inside a string, here "[]", followed by two
                // false flags.
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/Shipments/LoadShipmentDTData")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(new object[] { "[]", false, false }), Encoding.UTF8, "application/json")
                };
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                // An empty pick list still counts as success.
                Assert.True((bool)body["IsSuccess"]);
                Assert.Empty((JArray)body["Data"]["ShipmentDetailList"]);
                // A weight of 0 shows that, with no lines, nothing is summed into the shipment.
                Assert.Equal(0m, (decimal)body["Data"]["Weight"]);
            }
        }
    }
}
