/*
 * Checks the Palladium accounts-receivable rules and how its Web API selects actions, all inside
 * the process. Posts run through an HttpServer built from WebApiConfig.Register, so the real
 * routes, filters and JSON answers take part without a network. SelectPostedAction resolves a
 * posted address to the reflected action that would handle it, without running it.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Web.Http.Controllers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class AccountsReceivableTests
    {
        // A contract's line checks run before anything is written, so these answer without SQL Server.
        [Fact]
        public void ContractBillingRecordData_RefusesALineWithoutQuantity_ThroughTheProgramsRoute()
        {
            // The single stock line has a quantity of 0, the case the service must refuse.
            var contract = new ContractHelperEntity { ContractBillingEntities = new ObservableCollection<TestObjectEntity>
                { new TestObjectEntity { Number = "A100", InvType = 1, Unit = "EA", SellStockUnit = "EA", Qty = 0, TaxCode = "S" } } };
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                // The body is a JSON array holding the contract as a JSON string, so the contract
                // is serialized twice.
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/ContractBilling/RecordData")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(new[] { JsonConvert.SerializeObject(contract) }), Encoding.UTF8, "application/json")
                };
                // The request carries an encrypted user token that expires an hour from now.
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                Assert.False((bool)body["IsSuccess"]);
                Assert.Equal(string.Format(ExceptionMessage.SellQuantityBlank, 1), (string)body["ErrorMessage"]);
            }
        }

        [Fact]
        public void ContractBilling_NamesTheStockLineWithoutASellingUnit_CountingFromOne()
        {
            // The service line at position 1 has no unit and passes; the stock line at position 2
            // has a stock unit but no selling unit.
            var contract = new ContractHelperEntity { ContractBillingEntities = new ObservableCollection<TestObjectEntity>
            {
                new TestObjectEntity { Number = "SRV", InvType = 2, Qty = 1, TaxCode = "S" },
                new TestObjectEntity { Number = "A100", InvType = 11, SellStockUnit = "EA", Qty = 1, TaxCode = "S" },
                new TestObjectEntity()
            } };

            var refusal = Assert.Throws<InvalidUserOperationException>(() => new ContractBillingService().RecordData(contract));
            Assert.Equal(string.Format(ExceptionMessage.SellUnitBlank, 2), refusal.Message);
        }

        // The call sheet's period list is posted by name; its generic helper of the same name is no
        // action, so the post finds the one action rather than two.
        [Fact]
        public void CallSheetRecPeriod_PostedAsTheClientPostsIt_FindsOneAction()
        {
            string host = SharedConstants.WebAPIHostURL;
            // The host setting is pointed at a local address for the test and restored in finally
            // so later tests see the value they started with.
            SharedConstants.WebAPIHostURL = "http://localhost/api";
            try
            {
                var action = SelectPostedAction(SharedURL.RecPeriod);

                Assert.Equal("RecPeriod", action.ActionName);
                // The action found is an ordinary method, not the generic helper that shares its
                // name.
                Assert.False(action.MethodInfo.IsGenericMethodDefinition);
            }
            finally
            {
                SharedConstants.WebAPIHostURL = host;
            }
        }

        [Fact]
        public void OpenQuotesData_Posted_FindsAnActionItCanCall()
        {
            var action = SelectPostedAction("http://localhost/api/RptOpenQuotes/OpenQuotesData");

            // An action that still had open generic parameters could not be called.
            Assert.False(action.MethodInfo.ContainsGenericParameters);
        }

        // Selects the action a post to the address reaches through the start's selectors, without running it.
        private static ReflectedHttpActionDescriptor SelectPostedAction(string url)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            // EnsureInitialized completes the configuration, so its routes and services are ready
            // before they are used.
            config.EnsureInitialized();
            var request = new HttpRequestMessage(HttpMethod.Post, url);
            request.SetConfiguration(config);
            var routeData = config.Routes.GetRouteData(request);
            // The route data must be on the request before controller selection, which reads the
            // controller name from it.
            request.SetRouteData(routeData);
            var controller = config.Services.GetHttpControllerSelector().SelectController(request);
            // SelectAction throws when no action or more than one matches, so a returned
            // descriptor means exactly one was found.
            return (ReflectedHttpActionDescriptor)config.Services.GetActionSelector().SelectAction(new HttpControllerContext(config, routeData, request) { ControllerDescriptor = controller });
        }
    }
}
