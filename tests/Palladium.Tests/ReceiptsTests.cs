/*
 * Tests receipt numbering and freehand-quote line checks. The numbering test calls the shared
 * helper directly. The quote test posts JSON through the program's own Web API setup, hosted in
 * memory, and reads the refusal from Data.ExceptionData.
 */
using System;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class ReceiptsTests
    {
        // A receipt that hits a duplicate number is renumbered with this text (ReceiptsService, POS).
        [Fact]
        public void ReceiptNumber_PadsToNineDigits_AfterTheOptionalPrefix()
        {
            // The first argument is added to the number: 1234 + 1 gives 1235, padded to nine
            // digits after the prefix AB.
            Assert.Equal("RC-AB-000001235", CommonFunctions.GetNextDocNumberReceipt(1, 1234, "AB"));
            // A blank prefix is left out, so no empty segment appears.
            Assert.Equal("RC-000000042", CommonFunctions.GetNextDocNumberReceipt(0, 42, " "));
            // A number longer than nine digits is kept whole, not cut.
            Assert.Equal("RC-1234567890", CommonFunctions.GetNextDocNumberReceipt(0, 1234567890));
        }

        // A freehand quote's lines are checked before anything is written; the refusal comes back
        // in the saved helper's ExceptionData, as the SOAP caller reads it.
        [Theory]
        [InlineData("[{\"Qty\":2}]", null)]
        [InlineData("[{\"PartNumber\":\"A100\",\"Qty\":1},{\"PartNumber\":\"B200\"}]", "B200")]
        public void FreehandQuote_ProcessDocument_RefusesLinesWithoutPartOrQuantity_ThroughTheProgramsRoute(string lines, string partWithoutQty)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // HttpServer is the client's handler, so the request runs through routing and the
                // controller without a network.
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/FreehandQuotes/ProcessDocument")
                {
                    Content = new StringContent("{\"CustName\":\"CASH\",\"FreehandEntites\":" + lines + "}", Encoding.UTF8, "application/json")
                };
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var quote = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result)["Data"];

                // A line with no part gives the general invalid-line text, and a part with no
                // quantity gives the quantity text naming that part.
                Assert.Equal(partWithoutQty == null ? ExceptionMessage.InvalidLineMessage : string.Format(ExceptionMessage.QtyMissingMessage, partWithoutQty),
                    (string)quote["ExceptionData"]["Message"]);
                // DocumentNumber stays null, so the quote was never numbered.
                Assert.Equal(JTokenType.Null, quote["DocumentNumber"].Type);
            }
        }
    }
}
