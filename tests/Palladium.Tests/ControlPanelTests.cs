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
    public class ControlPanelTests
    {
        private static JObject Get(string route)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/" + route);
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "mivezaSampleEnterprise", ExpireDate = DateTime.Now.AddMinutes(5) })));
                return JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void CompanyUser_GetDatabaseName_AnswersTheCatalogOfTheSettingsConnection()
        {
            var body = Get("CompanyUser/GetDatabaseName");

            Assert.True((bool)body["IsSuccess"]);
            Assert.Equal("mivezaSampleEnterprise", (string)body["Data"]);
        }
    }
}
