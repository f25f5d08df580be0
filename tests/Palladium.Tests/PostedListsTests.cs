using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.HelperService;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class PostedListsTests
    {
        // Lists posted as the clients post them: the entity and the Guid arrive as a JSON object and a
        // string. A requisition conversion with no part line goes on to the database, which is not
        // there here, and its failure comes back on the document (the session date keeps
        // SalesService's constructor off the database); a profit centre with no accounts has nothing
        // to store and answers without SQL Server.
        [Fact]
        public void PostedLists_ReachTheService_WithTheEntityAndTheGuidAsTheClientsPostThem()
        {
            NorreLio.Obberen.Common.Settings.mSysVariables.dteSessionDate = DateTime.Today;
            var invoice = new SalesHelperEntity { DocumentNumber = "IN-000000001", JournalDate = DateTime.Today,
                SalesEntities = new ObservableCollection<SalesEntity> { new SalesEntity { IsDiscountTAX = true, Amount = -5m } } };
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                Func<string, ArrayList, JObject> post = (url, list) =>
                {
                    var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/" + url)
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(list), Encoding.UTF8, "application/json")
                    };
                    request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                    return JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
                };

                var converted = post("Sales/ProcessInvoiceConvertReq", new ArrayList { invoice });
                Assert.True((bool)converted["IsSuccess"], (string)converted["ErrorMessage"]);
                Assert.Equal("IN-000000001", (string)converted["Data"]["DocumentNumber"]);
                Assert.Empty((JArray)converted["Data"]["SalesEntities"]);
                Assert.NotEqual(JTokenType.Null, converted["Data"]["ExceptionData"].Type);

                var centre = post("Centers/InsertProfitCenterDataByUser", new ArrayList { new ObservableCollection<AccountPickerDisplayEntity>(), Guid.NewGuid() });
                Assert.True((bool)centre["IsSuccess"], (string)centre["ErrorMessage"]);
                Assert.Equal("Done", (string)centre["Data"]);
            }
        }

        // Tax codes and a stock journal written as PostAsJsonAsync writes them and read back as the
        // import and job-close actions read them keep what their services read.
        [Fact]
        public void PostedTaxCodesAndStockJournal_KeepWhatTheServicesRead()
        {
            var journal = JsonConvert.DeserializeObject<InvEntry>("{\"InvTrackingID\":41}");
            journal.Add("P1", "MAIN", 3m, 1);
            var formatter = new JsonMediaTypeFormatter();
            var body = new ObjectContent<ArrayList>(new ArrayList { NorreLioTests.Codes(new object[] { "S", "VAT", 0, 15m, false, true, "2100", "1100" }), journal }, formatter).ReadAsStringAsync().Result;
            var posted = new StringContent(body, Encoding.UTF8, "application/json").ReadAsAsync<ArrayList>(new[] { formatter }).Result;

            var codes = ((JObject)posted[0]).ToObject<clTaxCodes>();
            var source = new clTaxExemptions();
            var item = new clTaxExemptions();
            var line = new clTaxLine(ref codes, ref source, ref item) { InputTaxCode = "S", InputLineAmount = 100m };
            Assert.False(codes.TaxNotSetup);
            Assert.True(codes.CodeExists("S"));
            Assert.Equal(15m, line.ReturnTotalTax());
            Assert.Equal("2100", line.get_DetailLine(0).LinkedAccount);

            var read = JsonConvert.DeserializeObject<InvEntry>(Convert.ToString(posted[1]));
            Assert.Equal(1, read.EntriesCount);
            Assert.Equal("P1", read.Entries(0).PartNumber);
            Assert.Equal(3m, read.Entries(0).Qty);
            Assert.Equal(41, read.GetLastInvTrackId());
        }
    }
}
