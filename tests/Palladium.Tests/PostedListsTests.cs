using System;
using System.Collections;
using System.Collections.ObjectModel;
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
    public class PostedListsTests
    {
        // A requisition conversion with no part line fails in the service before anything is read or
        // posted (and the session date keeps SalesService's constructor off the database), so this
        // answers without SQL Server.
        [Fact]
        public void ProcessInvoiceConvertReq_TakesTheEntityAsTheClientPostsIt_ThroughTheProgramsRoute()
        {
            NorreLio.Obberen.Common.Settings.mSysVariables.dteSessionDate = DateTime.Today;
            var invoice = new SalesHelperEntity { DocumentNumber = "IN-000000001", JournalDate = DateTime.Today,
                SalesEntities = new ObservableCollection<SalesEntity> { new SalesEntity { IsDiscountTAX = true, Amount = -5m } } };
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/Sales/ProcessInvoiceConvertReq")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(new ArrayList { invoice }), Encoding.UTF8, "application/json")
                };
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                Assert.True((bool)body["IsSuccess"], (string)body["ErrorMessage"]);
                Assert.Equal("IN-000000001", (string)body["Data"]["DocumentNumber"]);
                Assert.Empty((JArray)body["Data"]["SalesEntities"]);
                Assert.NotEqual(JTokenType.Null, body["Data"]["ExceptionData"].Type);
            }
        }
    }
}
