using System.Collections.Generic;
using Palladium.BusinessService.WebstoreAPI;
using Palladium.BusinessService.Zaltetro.Helper;
using Palladium.Model;
using Xunit;

namespace Palladium.Tests
{
    public class IntegrationsTests
    {
        [Fact]
        public void Webstore_StatementRows_BecomeTheReportTable()
        {
            var rows = new List<tblCustomerStatRpt> { new tblCustomerStatRpt { DocNumber = "IN0001", Amount1 = 100m, AmountTotal = 100m } };

            // The table is named after the row type, and values come out as text: 100m becomes
            // "100".
            var table = new WebstoreAPIService().ToDataTable(rows);

            Assert.Equal("tblCustomerStatRpt", table.TableName);
            Assert.Single(table.Rows);
            Assert.Equal("IN0001", table.Rows[0]["DocNumber"]);
            Assert.Equal("100", table.Rows[0]["Amount1"]);
        }

        [Fact]
        public void Zaltetro_ErrorReply_IsShownAsItsMessages()
        {
            // The JSON escape decodes to a bullet, and the messages are joined with newlines.
            var text = new ZaltetroErrorFormatter().ToFriendlyText("{\"errors\":[\"Name is required\",\"Price \\u2022 invalid\"]}");

            Assert.Equal("Name is required" + System.Environment.NewLine + "Price \u2022 invalid", text);
        }
    }
}
