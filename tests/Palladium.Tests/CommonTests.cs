/*
 * Checks shared Palladium helpers: token and string encryption, error messages, SQL table-valued
 * parameters, language messages, document numbering and outgoing HTTP calls. Route tests run
 * requests through an in-process HttpServer built by WebApiConfig.Register. The two network tests
 * reserve a free loopback port with a TcpListener, release it, and serve one answer from an
 * HttpListener on that port so the helper under test talks to a real socket.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.BusinessService.HelperService;
using Palladium.Entities.CommonEntity;
using Palladium.Entities.CommonEntity.ZambiaEntity;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class CommonTests
    {
        [Fact]
        public void Token_CarriesItsUserAndExpiryThroughTokenSecurity()
        {
            var expires = new DateTime(2030, 1, 2, 3, 4, 5);
            // The token is encrypted JSON of a UserToken, and the same JSON comes back after
            // decryption.
            string token = TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { UserName = "admin", DatabaseName = "Demo", ExpireDate = expires }));

            // The encrypted text does not show the user name in plain form.
            Assert.DoesNotContain("admin", token);
            var read = JsonConvert.DeserializeObject<UserToken>(TokenSecurity.Decrypt(token));
            Assert.Equal(expires, read.ExpireDate);
            Assert.Equal("Demo", read.DatabaseName);
        }

        [Fact]
        public void DecryptString_ReturnsAnAddressThatEncryptStringHid()
        {
            // Decrypting this value in the legacy mode first passed its padding check and gave garbage.
            string cipher = EncryptionHelper.EncryptString("127.0.0.1", "short key");

            Assert.Equal("127.0.0.1", EncryptionHelper.DecryptString(cipher, "short key"));
        }

        [Fact]
        public void ErrorMessages_ShowTheUsersMistakeAndHideInnerDetail()
        {
            // The user's error is wrapped one level deep inside a plain exception.
            var wrapped = new Exception("outer", new InvalidUserOperationException("Quantity exceeds stock"));

            // ErrorDetails reaches the inner InvalidUserOperationException, so its title and
            // message are shown and it is not reported.
            var details = ErrorException.ErrorDetails(wrapped);
            Assert.Equal(ExceptionTitle.InvalidUserOperationExceptionTitle, details.Title);
            Assert.Equal("Quantity exceeds stock", details.Message);
            Assert.False(details.IsReportToObberen);
            // An exception with no user error inside is marked for reporting.
            Assert.True(ErrorException.ErrorDetails(new InvalidOperationException("state")).IsReportToObberen);

            // GetErrorMessage returns only the outer message.
            Assert.Equal("outer", UserPrivilegeException.GetErrorMessage(wrapped));
        }

        public class TableRow
        {
            public string Code { get; set; }
            public decimal Price { get; set; }
            public DateTime Posted { get; set; }
            public byte[] Image { get; set; }
        }

        [Fact]
        public void TableParameter_PutsTextInColumnsInOrderAndImagesAfterThem()
        {
            var row = new TableRow { Code = "A1", Price = 12.5m, Posted = new DateTime(2030, 1, 2, 15, 4, 5), Image = new byte[] { 7 } };

            // Builds a parameter of table type CommonTableType from the list, with row passed
            // alongside the list.
            var parameter = CommonGeneric<TableRow>.CreateSqlTableTypePara(new List<TableRow> { row }, row, "@tbl");
            var record = ((IEnumerable<SqlDataRecord>)parameter.Value).Single();

            Assert.Equal("CommonTableType", parameter.TypeName);
            // The first four text columns read A1, 12.5, the time as 01-02-2030 03:04:05 PM
            // (15:04:05 in twelve-hour form), and empty text in column 3.
            Assert.Equal(new[] { "A1", "12.5", "01-02-2030 03:04:05 PM", "" }, Enumerable.Range(0, 4).Select(record.GetString));
            // The byte array lands in column 40, after the text columns, and column 41 stays null.
            Assert.Equal(new byte[] { 7 }, record.GetSqlBinary(40).Value);
            Assert.True(record.IsDBNull(41));
        }

        [Fact]
        public void Reinitialize_BuildsTheMessagesFromTheShippedLanguageResources()
        {
            SystemVariables.Reinitialize();

            Assert.False(string.IsNullOrEmpty(SystemVariables.PL_MessageDisplay));
            // The exclusive-mode warning ends with a line break followed by the message display
            // text.
            Assert.EndsWith(Environment.NewLine + SystemVariables.PL_MessageDisplay, SystemVariables.ExclusiveModeWarning);
        }

        [Fact]
        public void NextPurchaseDocNumber_IsAnsweredThroughTheCommonRoute()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            string token = TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { UserName = "admin", DatabaseName = "Demo", ExpireDate = DateTime.Now.AddHours(1) }));
            // Goods-receiving purchase with next number 7 and the prefix WH.
            var helper = new DocNumberHelperEntity { TransactionType = (byte)APPurchaseType.GoodsReceiving, NextGRVNumber = 7, GRVNumber = "WH" };
            // The body is an array of the helper as a JSON string, then 1 and 0 as further
            // arguments.
            var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/Common/GetNextDocNumbersPurchase")
            {
                Content = new StringContent(JsonConvert.SerializeObject(new object[] { JsonConvert.SerializeObject(helper), 1, 0 }), System.Text.Encoding.UTF8, "application/json")
            };
            request.Headers.Add("UserToken", token);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                Assert.True((bool)body["IsSuccess"]);
                // The answer holds the formatted number and the number itself: 7 becomes 8,
                // written GR-WH- and padded to nine digits.
                Assert.Equal(new JArray("GR-WH-000000008", 8), body["Data"]);
            }
        }

        [Fact]
        public void NextSalesDocNumber_FollowsTheKindTheSignThePrefixAndTheTerminal()
        {
            // Each counter is a next number; only the invoice uses the AB prefix.
            var sale = new SalesHelperEntity { NextInvoiceNumber = 41, NextCNNumber = 5, NextSONumber = 9, NextCRNumber = 3, NextQuoteNumber = 1234567890, InvNumber = "AB" };

            // Passing 1 moves the invoice number 41 on to 42; with 0 the orders and terminal cases
            // keep their numbers as stored.
            Assert.Equal("IN-AB-000000042", CommonFunctions.GetNextDocNumber(sale, 1)[0]);
            Assert.Equal("SO-000000009", CommonFunctions.GetNextDocNumber(sale, 0, (int)DocType.Orders)[0]);
            // The ten-digit quote number is kept whole, not cut to nine digits.
            Assert.Equal("QU-1234567890", CommonFunctions.GetNextDocNumber(sale, 0, (int)DocType.Quotes)[0]);
            // Terminal 7 takes the place of the AB prefix.
            Assert.Equal("IN-7-000000041", CommonFunctions.GetNextDocNumber(sale, 0, 0, null, true, 7)[0]);
            sale.Total = -10;
            // A negative total turns an invoice into credit note CN and an order into CR.
            Assert.Equal("CN-000000005", CommonFunctions.GetNextDocNumber(sale)[0]);
            Assert.Equal("CR-000000003", CommonFunctions.GetNextDocNumber(sale, 0, (int)DocType.Orders)[0]);
            sale.IsFixDocNumber = true;
            sale.DocumentNumber = "IN-KEEP";
            // A fixed document number is returned unchanged.
            Assert.Equal("IN-KEEP", CommonFunctions.GetNextDocNumber(sale)[0]);
            // Receipt 100 moves on by 1 to 101, padded to nine digits after RC-.
            Assert.Equal("RC-000000101", CommonFunctions.GetNextDocNumberReceipt(1, 100, ""));
        }

        [Fact]
        public void ZambiaStandardCodes_ArePostedAndReadInTheSmartInvoiceServicesFieldNames()
        {
            var port = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            port.Start();
            // Port 0 lets the system pick a free port; it is released at once so the HttpListener
            // can bind it.
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port;
            port.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url + "/");
                listener.Start();
                // Serves one request and returns its path and body joined by a space, so the test
                // can check both after the call.
                var served = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    string posted = new StreamReader(context.Request.InputStream).ReadToEnd();
                    byte[] reply = System.Text.Encoding.UTF8.GetBytes("{\"resultCd\":\"000\",\"data\":{\"clsList\":[{\"cdCls\":\"04\",\"dtlList\":[{\"cd\":\"A\",\"cdNm\":\"Standard\"}]}]}}");
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                    return context.Request.Url.AbsolutePath + " " + posted;
                });

                var codes = ZambiaSmartInvoiceHelper.ZambiaGetStandardCodes(new ZambiaCommonRequestEntity { tpin = "1000000000", bhfId = "000", lastReqDt = "20231215000000" }, url);

                Assert.Equal("A", codes.clsList.Single(c => c.cdCls == "04").dtlList[0].cd);
                // Splits only at the first space, so a space inside the posted JSON stays in the
                // body.
                var request = served.Result.Split(new[] { ' ' }, 2);
                Assert.Equal("/code/selectCodes", request[0]);
                // The posted JSON uses the field names tpin and lastReqDt.
                Assert.Equal("1000000000", (string)JObject.Parse(request[1])["tpin"]);
                Assert.Equal("20231215000000", (string)JObject.Parse(request[1])["lastReqDt"]);
            }
        }

        [Fact]
        public async Task JsonWebRequest_AnsweredNotFound_FaultsTheTaskItReturns()
        {
            var port = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                // Answers the single request with 404 and no body.
                Task.Run(() => { var context = listener.GetContext(); context.Response.StatusCode = 404; context.Response.Close(); });

                // ThrowsAsync matches the exact type, so the fault must be a plain Exception, not
                // a subclass.
                var thrown = await Assert.ThrowsAsync<Exception>(() => Palladium.Common.Services.APIHelper.JsonWebRequest(url, "{}", HttpMethod.Post));

                Assert.Equal("Not found", thrown.Message);
            }
        }

        public class PhotoRow
        {
            public byte[] Front { get; set; }
            public byte[] Back { get; set; }
            public byte[] Side { get; set; }
        }

        [Fact]
        public void TableParameter_ForARowThatDoesNotFitTheTableType_FailsRatherThanSendingNoRows()
        {
            var row = new PhotoRow { Front = new byte[] { 1 }, Back = new byte[] { 2 }, Side = new byte[] { 3 } };

            // Three byte-array properties do not fit the table type's binary columns, and the
            // builder throws instead of returning a parameter.
            Assert.Throws<IndexOutOfRangeException>(() => CommonGeneric<PhotoRow>.CreateSqlTableTypePara(new List<PhotoRow> { row }, row, "@tbl"));
        }
    }
}
