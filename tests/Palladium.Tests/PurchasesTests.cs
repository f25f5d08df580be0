using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using System.Web.Http.Controllers;
using Microsoft.SqlServer.Server;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.BusinessService.AccountPayable;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class PurchasesTests
    {
        // The GRV revision lines are asked for with a positional list; a location that is not a
        // number is refused by the controller before any query is made.
        [Fact]
        public void GRVReceivingRevisionLines_RefuseALocationThatIsNotANumber_ThroughTheProgramsRoute()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(HttpMethod.Post, "http://localhost/api/GRVReceiving/GetInvoiceDocREVDTGRV")
                {
                    Content = new StringContent(JsonConvert.SerializeObject(new object[] { "GR-000000001", "main", 0 }), Encoding.UTF8, "application/json")
                };
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "miveza", ExpireDate = DateTime.Now.AddHours(1) })));
                var body = JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);

                Assert.False((bool)body["IsSuccess"]);
                Assert.Contains("format", (string)body["ErrorMessage"]);
            }
        }

        // Buyers are added, changed or deleted only for a caller who holds a login token.
        [Fact]
        public void InsertToBuyers_IsRefused_WithoutAToken()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var posted = client.PostAsync("http://localhost/api/Buyers/InsertToBuyers", new StringContent("[]", Encoding.UTF8, "application/json")).Result;

                Assert.Equal(System.Net.HttpStatusCode.Unauthorized, posted.StatusCode);
            }
        }

        // The payments screen asks for a payment's journal at Payments/GetJournalIdFrom; the route
        // has to reach the journal look-up (selected without running it, so no database is used).
        [Fact]
        public void PaymentsClientRoute_GetJournalIdFrom_SelectsTheJournalLookUp()
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            config.EnsureInitialized();
            var request = new HttpRequestMessage(HttpMethod.Get, "http://localhost/api/Payments/GetJournalIdFrom?id1=7");
            var routeData = config.Routes.GetRouteData(request);
            request.SetRouteData(routeData);
            request.SetConfiguration(config);
            var controller = config.Services.GetHttpControllerSelector().SelectController(request);
            var context = new HttpControllerContext(config, routeData, request) { ControllerDescriptor = controller };

            var action = config.Services.GetActionSelector().SelectAction(context);

            Assert.Equal("GetJournalIdFromCode", ((System.Web.Http.Controllers.ReflectedHttpActionDescriptor)action).MethodInfo.Name);
        }

        // A purchase document's number: orders, requisitions and debit notes take their own
        // counters; an invoice with a negative total (or a zero total whose first line takes
        // stock back) is numbered as a debit note. Runs the service's own numbering without its
        // constructor, which reads the company settings from the database.
        [Fact]
        public void PurchaseDocumentNumbers_FollowTheTransactionType_AndTheSignOfAnInvoice()
        {
            var service = FormatterServices.GetUninitializedObject(typeof(PurchasesService));
            var number = typeof(PurchasesService).GetMethod("GetNextDocNumber", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(long), typeof(PurchasesHelperEntity) }, null);
            Func<byte, decimal, decimal, string> next = (type, total, firstQty) => (string)number.Invoke(service, new object[] { 1L, new PurchasesHelperEntity
            {
                TransactionType = type, Total = total, NextPONumber = 41, NextRQNumber = 7, NextDNNumber = 5, NextPINumber = 99,
                PurchasesEntities = new ObservableCollection<PurchasesEntity> { new PurchasesEntity { Qty = firstQty } }
            } });

            Assert.Equal("PO-000000042", next((byte)TransactionType.PurchaseOrder, 10, 1));
            Assert.Equal("RQ-000000008", next((byte)TransactionType.Requisition, 10, 1));
            Assert.Equal("DN-000000006", next((byte)TransactionType.Debit_Note, 10, 1));
            Assert.Equal("PI-000000100", next((byte)TransactionType.InvoieProcessTransaction, 10, 1));
            Assert.Equal("DN-000000006", next((byte)TransactionType.InvoieProcessTransaction, -10, 1));
            Assert.Equal("DN-000000006", next((byte)TransactionType.InvoieProcessTransaction, 0, -2));
        }

        // An invoice's serial rows go to the database as a table parameter; a row with no
        // quantity is left out, not sent again as a copy of the row before it.
        [Fact]
        public void InvoiceSerialRows_LeaveOutARowWithNoQuantity()
        {
            var records = typeof(PurchasesService).GetMethod("CreateSqlDataRecordsForInvoiceDocPDTSerial", BindingFlags.NonPublic | BindingFlags.Static);
            var rows = new List<InvoiceOrderDocPDTSerialEntity>
            {
                new InvoiceOrderDocPDTSerialEntity { InvPDocID = "PI-000000001", LineNo = 1, SerialNumber = "S1", Qty = 1, Unit = "each", BinID = "0" },
                new InvoiceOrderDocPDTSerialEntity { InvPDocID = "PI-000000001", LineNo = 2, SerialNumber = "S2", Qty = 0, Unit = "each", BinID = "0" }
            };

            var lines = ((IEnumerable<SqlDataRecord>)records.Invoke(null, new object[] { rows })).Select(record => record.GetInt32(1)).ToList();

            Assert.Equal(new[] { 1 }, lines);
        }
    }
}
