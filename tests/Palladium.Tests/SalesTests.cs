/*
 * Tests of the sales service, covering invoice processing through the in-memory Web API pipeline,
 * conversion totals, lot number parsing, margin totals, tax detail table rows and the layaway
 * number. Each test gets a new instance, so the constructor sets the static session date before
 * every test. Private static methods that build SqlDataRecord rows are reached by reflection and
 * called with a null target, and their columns are read by ordinal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using Microsoft.SqlServer.Server;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NorreLio.Obberen.Common.Tax;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class SalesTests
    {
        // The company settings the service reads when it is created come from the session's
        // cached dates, so no request here reaches SQL Server.
        public SalesTests()
        {
            // The session date is static, so setting it here affects every later use in the same
            // process, not just this class.
            NorreLio.Obberen.Common.Settings.mSysVariables.dteSessionDate = DateTime.Today;
        }

        // An invoice with no part line goes on to the database, which is not there here: the failure
        // comes back on the document and its discount line is taken off, through the program's route.
        [Fact]
        public void ProcessInvoice_HandsTheFailureBackOnTheDocument_ThroughTheProgramsRoute()
        {
            var invoice = new SalesHelperEntity { DocumentNumber = "IN-000000001", JournalDate = DateTime.Today,
                SalesEntities = new ObservableCollection<SalesEntity> { new SalesEntity { IsDiscountTAX = true, Amount = -5m } } };
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/Sales/ProcessInvoice")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(invoice), Encoding.UTF8, "application/json")
                };
                // The token is the serialized UserToken encrypted by TokenSecurity and sent in the
                // UserToken header; the next test shows the same post refused when the header is
                // missing.
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                // Success is expected even though the database call failed, because the failure
                // travels back on the document's ExceptionData rather than as an error response.
                Assert.True((bool)body["IsSuccess"]);
                Assert.Empty((JArray)body["Data"]["SalesEntities"]);
                Assert.NotEqual(JTokenType.Null, body["Data"]["ExceptionData"].Type);
            }
        }

        // Invoices are processed only for a caller who holds a login token.
        [Fact]
        public void ProcessInvoice_IsRefused_WithoutAToken()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // No UserToken header is sent, so a 401 is expected before the action runs.
                var posted = client.PostAsync("http://localhost/api/Sales/ProcessInvoice", new StringContent("{}", Encoding.UTF8, "application/json")).Result;

                Assert.Equal(System.Net.HttpStatusCode.Unauthorized, posted.StatusCode);
            }
        }

        // Before a conversion the document's discount comes off the subtotal and the VAT, each
        // rounded on its own, and the weights and margin are worked out again.
        [Fact]
        public void CalcTotalsForConvert_TakesTheDiscountOffSubtotalAndVat()
        {
            // Worked numbers: 12.5% of 200 is 25, so the discount is -25 and the subtotal 175. The
            // VAT of 35 less 12.5% is 30.625, expected as 30.62, which is how round-half-to-even
            // lands. The weight 0.3333 × 2 = 0.6666 gives 0.667. The margin is (200 - 50 × 2) /
            // 200 = 50%, so cost is taken per unit.
            var document = new SalesHelperEntity { DocumentNumber = "IN-000000001", IsActivateProcessingDoc = true, DiscountTempPerc = 12.5m,
                SubTotalTemp = 200m, VatTemp = 35m,
                SalesEntities = new ObservableCollection<SalesEntity> { new SalesEntity { Number = "A1", Amount = 200m, Cost = 50m, Qty = 2, ItemWeight = 0.3333m } } };

            new SalesService().CalcTotalsForConvert(document);

            Assert.Equal(-25m, document.DiscountAmount);
            Assert.Equal(175m, document.SubTotalTemp);
            Assert.Equal(30.62m, document.VAT);
            Assert.Equal(0.667m, document.TotalWeight);
            Assert.Equal(50m, document.TotalMarginPercentage);
        }

        [Fact]
        public void GetNumberPartFromCreatedLotNumber_ReadsTheNumberOfEachLotFormat()
        {
            var sales = new SalesService();
            // Each format is expected to give the next number after the one read: format 0 reads
            // the whole string (123 gives 124), format 1 the part after the dash (045 gives 46),
            // and format 2 the part before it (123 gives 124).
            Assert.Equal(124, sales.GetNumberPartFromCreatedLotNumber("000000123", 0));
            Assert.Equal(46, sales.GetNumberPartFromCreatedLotNumber("000000123-045", 1));
            Assert.Equal(124, sales.GetNumberPartFromCreatedLotNumber("000000123-045", 2));
        }

        [Fact]
        public void CalcMarginTotals_IsTheMarginOfThePartLines()
        {
            var lines = new List<SalesEntity>
            {
                new SalesEntity { Number = "A1", Amount = 200m, Cost = 60m, Qty = 2 },
                new SalesEntity { Number = "", Amount = 500m, Cost = 1m, Qty = 1 }
            };
            // Only the line with a part number counts: (200 - 60 × 2) / 200 = 40%. Counting the
            // unnumbered line would give (700 - 121) / 700, about 82.7%. An empty list is expected
            // to give 0, not a division error.
            Assert.Equal(40m, CommonFunctions.CalcMarginTotals(lines, null, 1m, false, Palladium.Common.Enums.WSTransactionType.SalesDocument, 0, "", null));
            Assert.Equal(0m, CommonFunctions.CalcMarginTotals(new List<SalesEntity>(), null, 1m, false, Palladium.Common.Enums.WSTransactionType.SalesDocument, 0, "", null));
        }

        // Each tax detail line of a taxed sale goes to the database as its own row, with its own
        // taxable amount, tax and other tax.
        [Fact]
        public void TaxDetailRows_AreOnePerDetailLine_WithTheirOwnAmounts()
        {
            var codes = NorreLioTests.Codes(new object[] { "M", "VAT", 0, 15m, false, true, "2100", "1100" },
                                            new object[] { "M", "LEVY", 0, 5m, false, true, "2200", "1200" });
            var source = new clTaxExemptions();
            var item = new clTaxExemptions();
            var line = new clTaxLine(ref codes, ref source, ref item) { InputTaxCode = "M", InputLineAmount = 100m };
            var sale = new SalesHelperEntity { PL_HomeCurrencyCode = "ZAR",
                SalesEntities = new ObservableCollection<SalesEntity> { new SalesEntity { TaxCode = "M", Amount = 100m, Tax = 20m, TaxObject = line } } };
            var records = typeof(SalesService).GetMethod("CreateSqlDataRecordsForTaxDT", BindingFlags.NonPublic | BindingFlags.Static);

            // Row layout read here: ordinal 3 is the tax name, 8 the taxable amount, 9 this line's
            // tax and 10 the other tax. The journal id 42 and the nullable 7 are passed as the
            // method's long arguments.
            var rows = ((IEnumerable<SqlDataRecord>)records.Invoke(null, new object[] { sale, 42L, (long?)7 }))
                .Select(r => new { Name = r.GetString(3), SubTax = r.GetSqlMoney(8).Value, Tax = r.GetSqlMoney(9).Value, Other = r.GetSqlMoney(10).Value }).ToList();

            Assert.Equal(2, rows.Count);
            Assert.Equal(new { Name = "VAT", SubTax = 100m, Tax = 15m, Other = 5m }, rows[0]);
            // On 100 at 15% and 5%, VAT is 15 and LEVY is 5, and each row's other tax is the
            // remaining detail's tax, 5 and 15.
            Assert.Equal(new { Name = "LEVY", SubTax = 100m, Tax = 5m, Other = 15m }, rows[1]);
        }

        [Fact]
        public void GetFormattedLayawayNumber_ReadsTheSalesOrderAsLayBy()
        {
            // The sales order's nine-digit number is kept and only the prefix changes, so
            // SO-000000012 becomes LB-000000012.
            Assert.Equal("LB-000000012", LayawayHelpers.GetFormattedLayawayNumber(null, new SalesHelperEntity { ExistingSoNumber = "SO-000000012" }));
        }
    }
}
