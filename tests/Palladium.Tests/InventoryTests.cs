using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.WebAPI;
using Palladium.BusinessService;
using Palladium.BusinessService.Inventory;
using Palladium.Entities.Inventory;
using Palladium.Model;
using Palladium.Model.DBContext;
using Xunit;

namespace Palladium.Tests
{
    /// <summary>
    /// The inventory services work out their procedure parameters in code; with no SQL Server
    /// here the call itself fails, and the parameters it was sent stay on the service's context.
    /// </summary>
    public class InventoryTests
    {
        // The program's settings wait 100 seconds for SQL Server; these contexts give up sooner.
        private static DbContext QuickFailing()
        {
            // Connect Timeout=1 and ConnectRetryCount=0 keep each failed attempt to about a
            // second.
            return new DbContext("Data Source=127.0.0.1,1;Initial Catalog=Test;User ID=test;Password=test;Connect Timeout=1;ConnectRetryCount=0;Pooling=false");
        }

        /// <summary>
        /// The subclass swaps in the quick-failing context and exposes it, so a test can read the
        /// parameters left on it after the call throws.
        /// </summary>
        private class SerialLotReport : RptSerialLotItemTrackingService
        {
            public SerialLotReport() { _dBContext = QuickFailing(); }
            public DbContext Db { get { return _dBContext; } }
        }

        private class StockBrowser : BrowserInvService
        {
            public StockBrowser() { _dBContext = QuickFailing(); }
            public DbContext Db { get { return _dBContext; } }
        }

        private static object Sent(DbContext db, string name)
        {
            // Names are compared without a leading '@', so either form matches. Single throws if
            // the parameter is missing or appears twice.
            return db.Parameters.Single(p => p.ParameterName.TrimStart('@') == name).Value;
        }

        private static ObservableCollection<RptSerialLotCustGridEntity> Serials(params string[] numbers)
        {
            return new ObservableCollection<RptSerialLotCustGridEntity>(numbers.Select(n => new RptSerialLotCustGridEntity { strSerialNumber = n }));
        }

        [Fact]
        public void SerialLotReport_SendsTheChosenSerials_QuotedAndJoined_WhenSomeButNotAllAreChosen()
        {
            var report = new SerialLotReport();
            // Two of three serials are chosen, so the chosen ones go single-quoted and
            // comma-joined.
            Assert.ThrowsAny<Exception>(() => report.GetRptSerialLotData(Serials("S1", "S2"), Serials("S1", "S2", "S3"), true, false, "", false, 1, true, "", false, true));
            Assert.Equal("'S1','S2'", Sent(report.Db, "PartNumber"));
            Assert.Equal(true, Sent(report.Db, "IsSelectedItem"));
        }

        [Fact]
        public void SerialLotItems_SendEveryListedSerial_CommaJoined()
        {
            var report = new SerialLotReport();
            // Here every serial in the second list goes, unquoted.
            Assert.ThrowsAny<Exception>(() => report.GetRptSerialLotItemData(Serials("S1"), Serials("S1", "S2"), false, "", false, 1, true, true, "", false, "u", false));
            Assert.Equal("S1,S2", Sent(report.Db, "SerialNumber"));
            Assert.Equal(true, Sent(report.Db, "IsSelectedItem"));
        }

        [Fact]
        public void StockAge_IsTakenToTheEndOfTheChosenDay()
        {
            var browser = new StockBrowser();
            Assert.ThrowsAny<Exception>(() => browser.GetStockAgeInfoForBrowserInv("P1", "u", new DateTime(2024, 3, 15, 8, 30, 0)).ToList());
            // A time of 08:30 on 15 March is sent as 23:00 on the same day.
            Assert.Equal(new DateTime(2024, 3, 15, 23, 0, 0), Sent(browser.Db, "ToDate"));
        }

        [Fact]
        public void AdjustmentLotNumber_AnswersTheNextNumber_ThroughTheProgramsRoute()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/InvAdjustments/GetNumberPartFromCreatedLotNumber")
                {
                    Content = new StringContent("[\"10Mins-1234\", 1]", Encoding.UTF8, "application/json")
                };
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                Assert.True((bool)body["IsSuccess"]);
                // "10Mins-1234" in format 1 answers 1235.
                Assert.Equal(1235, (int)body["Data"]);
            }
        }

        // The serial type's stored Format means the same to an adjustment as to a stock count.
        [Theory]
        [InlineData("1234", 0, 1235)]
        [InlineData("10Mins-1234", 1, 1235)]
        [InlineData("1234-1Hr10Min", 2, 1235)]
        [InlineData("1234", 3, 1234)]
        public void LotNumberFormats_GiveTheSameNextNumber_InAdjustmentsAsInStockCounts(string lot, int format, int next)
        {
            // Format 0 reads the whole lot, 1 the part after the dash, 2 the part before it; each
            // adds one. Format 3 returns 1234 unchanged.
            Assert.Equal(next, new InvAdjustmentsService().GetNumberPartFromCreatedLotNumber(lot, format));
            Assert.Equal(next, new InvCountService().GetNumberPartFromCreatedLotNumber(lot, format));
        }

        [Fact]
        public void PickerSearch_FiltersByCategory_BeginsWithForType0_ContainsOtherwise_AndPagesFromOne()
        {
            // AB-4 is in another category, and XAB-3 contains "AB" without beginning with it.
            var items = new[] { "AB-1", "AB-2", "XAB-3", "AB-4" }.Select(p => new tblInv { strPartNumber = p, strDesc = "", strBarCode = "", strCategory = p == "AB-4" ? "Other" : "Tools" }).ToList().AsQueryable();

            // Type 0 matches the beginning, giving AB-1 and AB-2. Type 1 matches anywhere, adding
            // XAB-3 for 3 in all.
            Assert.Equal(new[] { "AB-1", "AB-2" }, InventoryPickerService.Search(items, "Tools", null, null, "AB", 0).Select(i => i.strPartNumber));
            Assert.Equal(3, InventoryPickerService.Search(items, "Tools", null, null, "AB", 1).Count());
            Assert.Equal(new[] { "AB-2" }, InventoryPickerService.Page(InventoryPickerService.Sort(items, ""), 1, 2).Select(i => i.strPartNumber));
        }

        [Fact]
        public void PickerPrice_IsThePromotionalPrice_OnlyWithinItsDates()
        {
            DateTime start = new DateTime(2024, 3, 1), end = new DateTime(2024, 3, 31);
            // The end date covers its whole day: 17:00 on 31 March still gets 8, but 1 April gets
            // 10. With the flag false the regular price always applies.
            Assert.Equal(8m, InventoryPickerService.PriceOn(10m, 8m, true, start, end, new DateTime(2024, 3, 31, 17, 0, 0)));
            Assert.Equal(10m, InventoryPickerService.PriceOn(10m, 8m, true, start, end, new DateTime(2024, 4, 1)));
            Assert.Equal(10m, InventoryPickerService.PriceOn(10m, 8m, false, start, end, new DateTime(2024, 3, 15)));
        }

        [Fact]
        public void WebStoreType_IsBusinessToBusiness_ThroughTheProgramsRoute()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // This request carries no UserToken header.
                var body = JObject.Parse(client.GetStringAsync("http://localhost/api/MagentoWebStore/GetWebStoreType").Result);

                Assert.True((bool)body["IsSuccess"]);
                Assert.True((bool)body["Data"]["IsB2B"]);
                Assert.False((bool)body["Data"]["IsB2C"]);
            }
        }
    }
}
