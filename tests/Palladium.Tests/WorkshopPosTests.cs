using System;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class WorkshopPosTests
    {
        [Fact]
        public void PosTerminalList_IsReachedThroughTheRoutes_AndAnswersTheErrorEnvelope_WithoutTheDatabase()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            string token = TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddMinutes(5) }));
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/TerminalSetup/GetTerminalSetup");
                request.Headers.Add("UserToken", token);
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                Assert.False((bool)body["IsSuccess"]);
                Assert.False(string.IsNullOrEmpty((string)body["ErrorMessage"]));
            }
        }
    }
}
