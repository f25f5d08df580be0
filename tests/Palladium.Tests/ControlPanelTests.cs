using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.ControlPanel;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.ControlPanel;
using Palladium.WebAPI;
using Xunit;

namespace Palladium.Tests
{
    public class ControlPanelTests
    {
        private static JObject Send(string route, string postedJson = null)
        {
            var config = new HttpConfiguration();
            WebApiConfig.Register(config);
            using (var client = new HttpClient(new HttpServer(config)))
            {
                var request = new HttpRequestMessage(postedJson == null ? HttpMethod.Get : HttpMethod.Post, "http://localhost/api/" + route);
                if (postedJson != null) request.Content = new StringContent(postedJson, Encoding.UTF8, "application/json");
                request.Headers.Add("UserToken", TokenSecurity.Encrypt(JsonConvert.SerializeObject(new UserToken { DatabaseName = "mivezaSampleEnterprise", ExpireDate = DateTime.Now.AddMinutes(5) })));
                return JObject.Parse(client.SendAsync(request).Result.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void CompanyUser_GetDatabaseName_AnswersTheCatalogOfTheSettingsConnection()
        {
            var body = Send("CompanyUser/GetDatabaseName");

            Assert.True((bool)body["IsSuccess"]);
            Assert.Equal("mivezaSampleEnterprise", (string)body["Data"]);
        }

        // A customer whose account changed with nothing on it needs no journal, so no GL posting (nor SQL Server) is reached.
        [Fact]
        public void CustomersImportExport_AccountChangeWithoutBalance_PostsNoJournal()
        {
            var updated = new List<CustomerEntity> { new CustomerEntity { CustomerName = "Acme", ARAccount = "1100-0001", DepositAccount = "2100-0000", ARAccountBalance = 0 } };
            var old = new List<CustomerEntity> { new CustomerEntity { CustomerName = "Acme", ARAccount = "1100-0000", DepositAccount = "2100-0000" } };

            Assert.Equal("Done", new CustomersImportExportService().CreateJournalEntriesToBalanceAccounts(updated, old));
        }

        // The old and changed lists come from the address, as the GET action reads them; from the body, two lists could not bind and the action never ran,
        // and a single list was always null on GET (an address with no vendors or customers is an empty list: nothing to update).
        [Fact]
        public void ImportExport_AccountChangeLists_BindFromTheAddress()
        {
            var customers = Send("CustomersImportExport/CreateJournalEntriesToBalanceAccounts?updatedCustomerEntities[0].CustomerName=Acme&updatedCustomerEntities[0].ARAccount=1100-0001&oldCustomerEntities[0].CustomerName=Acme&oldCustomerEntities[0].ARAccount=1100-0000");
            var vendors = Send("VendorsImportExport/CreateJournalEntriesToBalanceAccounts?updatedVendorEntities[0].VendorName=Acme&updatedVendorEntities[0].APAccount=2000-0001&oldVendorEntities[0].VendorName=Acme&oldVendorEntities[0].APAccount=2000-0000");
            var vendorAccounts = Send("VendorsImportExport/UpdateVendorsAccounts");
            var customerAccounts = Send("CustomersImportExport/SetCustomersAccountsToDefaultAccounts");

            Assert.Equal("Done", (string)customers["Data"]);
            Assert.Equal("Done", (string)vendors["Data"]);
            Assert.Equal("Done", (string)vendorAccounts["Data"]);
            Assert.Equal("Done", (string)customerAccounts["Data"]);
        }

        // The posted vendor is the body and the promotion dates come from the address, so the single-vendor import runs (a vendor with no part number is refused before any SQL).
        [Fact]
        public void InvVendorImportExport_SingleVendorImport_TakesTheVendorFromTheBody()
        {
            var body = Send("InvVendorImportExport/ImportInvVendor?currencyCode=USD&dteSessionDate=2024-01-01&isUpdatePreferred=false&PromotionalPricingEntity.StartDate=2024-01-01", "{\"VendorName\":\"Acme\"}");

            Assert.Equal("Invalid Input", (string)body["Data"]);
        }

        // A ledger master row goes to the import as a table parameter, each foreign balance in its own column.
        [Fact]
        public void LedgerMasterRecord_PutsEachForeignBalanceInItsOwnColumn()
        {
            var records = typeof(DataImporterPastelConvWizardService).GetMethod("CreateSqlDataRecordsForUtilityPervLedgerMasterDT", BindingFlags.NonPublic | BindingFlags.Instance);
            var ledger = new UtilityPervLedgerMasterEntity { ForBalance01 = 1, ForBalance02 = 2, ForBalance33 = 33, ForBalance99 = 99 };

            var row = ((IEnumerable<SqlDataRecord>)records.Invoke(new DataImporterPastelConvWizardService(), new object[] { new List<UtilityPervLedgerMasterEntity> { ledger } })).Single();

            Assert.Equal(1m, row.GetSqlMoney(row.GetOrdinal("[ForBalance01]")).Value);
            Assert.Equal(2m, row.GetSqlMoney(row.GetOrdinal("[ForBalance02]")).Value);
            Assert.Equal(33m, row.GetSqlMoney(row.GetOrdinal("[ForBalance33]")).Value);
            Assert.Equal(99m, row.GetSqlMoney(row.GetOrdinal("[ForBalance99]")).Value);
        }
    }
}
