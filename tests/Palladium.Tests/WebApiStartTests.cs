/*
 * Runs the Web API in memory through its real route and filter registration, so requests go
 * through the same pipeline without a network listener. Tests check the anonymous version
 * endpoint's result envelope and the refusal of calls without a valid UserToken header. They also
 * cover the token cipher's behaviour and that actions are chosen by name whatever the HTTP verb.
 * The last test checks that the service's connection string is built from its stored settings.
 */
using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class WebApiStartTests
    {
        /// <summary>
        /// HttpServer hosts the configured pipeline directly, so each HttpClient sends requests to
        /// it in process.
        /// </summary>
        private static HttpClient Client()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            return new HttpClient(new HttpServer(config));
        }

        [Fact]
        public void GetAPIVersion_AnswersTheResultEnvelope_ThroughTheProgramsRoutes()
        {
            using (var client = Client())
            {
                var body = JObject.Parse(client.GetStringAsync("http://localhost/api/Login/GetAPIVersion").Result);

                Assert.True((bool)body["IsSuccess"]);
                // The version comes back wrapped in the envelope, with IsSuccess and the value in
                // Data.
                Assert.Equal(2022, (int)body["Data"]);
            }
        }

        [Fact]
        public void AnActionNotMarkedAnonymous_IsRefused_WithoutAToken_OrWithAnExpiredOne()
        {
            // The token is encrypted JSON whose expiry is already one minute in the past.
            string expired = TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddMinutes(-1) }));
            using (var client = Client())
            {
                // No UserToken header at all gives 401.
                Assert.Equal(HttpStatusCode.Unauthorized, client.GetAsync("http://localhost/api/Login/GetUserDataByUserName?userName=a").Result.StatusCode);

                var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/Login/GetUserDataByUserName?userName=a");
                request.Headers.Add("UserToken", expired);
                // A well-formed but expired token also gives 401, so the expiry is checked after
                // decryption.
                Assert.Equal(HttpStatusCode.Unauthorized, client.SendAsync(request).Result.StatusCode);
            }
        }

        [Fact]
        public void AToken_IsNewEachTime_AndOneWithAChangedByte_IsRefused()
        {
            string text = JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", UserName = "admin", ExpireDate = DateTime.Now.AddHours(1) });
            string token = TokenSecurity.Encrypt(text);
            // Encrypting the same text twice gives different tokens, yet decryption still recovers
            // the original text.
            Assert.NotEqual(token, TokenSecurity.Encrypt(text));
            Assert.Equal(text, TokenSecurity.Decrypt(token));

            byte[] changed = Convert.FromBase64String(token);
            // Flipping one bit in the first decoded byte must make decryption throw, not return
            // altered text.
            changed[0] ^= 1;
            Assert.ThrowsAny<Exception>(() => TokenSecurity.Decrypt(Convert.ToBase64String(changed)));
        }

        [Fact]
        public void AnActionIsChosenByName_WhateverTheVerb_InTheControllerThatHoldsIt()
        {
            using (var client = Client())
            {
                // GetAccountSetsReportData is posted, and only the reports' AccountSets controller
                // of the two holds it: it reaches the token check rather than a 405 or a 500.
                var posted = client.PostAsync("http://localhost/api/AccountSets/GetAccountSetsReportData", new StringContent("[]", System.Text.Encoding.UTF8, "application/json")).Result;
                // 401 shows that routing and verb selection succeeded and only authorization
                // stopped the request.
                Assert.Equal(HttpStatusCode.Unauthorized, posted.StatusCode);
            }
        }

        [Fact]
        public void TheServicesConnection_IsBuiltFromTheEncryptedSettings_ForThisMachine()
        {
            // GetConnection returns a full connection string. SqlConnectionStringBuilder splits it
            // so each stored setting can be asserted on its own.
            var connection = new SqlConnectionStringBuilder(new ManageConnectionString().GetConnection());

            Assert.Equal("127.0.0.1", connection.DataSource);
            Assert.Equal("mivezaSampleEnterprise", connection.InitialCatalog);
            Assert.Equal("Local-Only-Pass1", connection.Password);
        }
    }
}
