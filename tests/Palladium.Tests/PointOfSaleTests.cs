using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Microsoft.SqlServer.Server;
using Palladium.BusinessService.PointOfSale;
using Palladium.Entities;
using Palladium.Entities.PointOfSale;
using Xunit;

namespace Palladium.Tests
{
    public class PointOfSaleTests
    {
        // A payout's number is padded to nine digits, with the terminal's prefix before the zeros.
        [Fact]
        public void PayoutNumber_IsPaddedToNineDigits_WithTheTerminalPrefix()
        {
            var payouts = new POSPayoutService();
            Assert.Equal("PY-000000042", payouts.GetNextDocNumber(1, 41));
            Assert.Equal("PY-T2-000000042", payouts.GetNextDocNumber(0, 42, new POSPayoutEntity { PYNumber = "T2" }));
            Assert.Equal("PY-1234567890", payouts.GetNextDocNumber(0, 1234567890, new POSPayoutEntity { PYNumber = " " }));
        }

        // A sale's tax row goes to the database as a table parameter and carries the journal it
        // belongs to.
        [Fact]
        public void TaxRow_CarriesItsJournalId()
        {
            var records = typeof(POSDashboardService).GetMethod("CreateSqlDataRecordsForTaxDT", BindingFlags.NonPublic | BindingFlags.Static);
            var sale = new SalesHelperEntity { SalesControlAccount = 1000, SalesEntities = new ObservableCollection<SalesEntity>(), TaxAuthDesc = "VAT" };

            var row = ((IEnumerable<SqlDataRecord>)records.Invoke(null, new object[] { sale, 42L, (long?)7 })).Single();

            Assert.Equal(42L, row.GetInt64(0));
            Assert.Equal(1000L, row.GetInt64(1));
        }
    }
}
