using System.Collections.Generic;
using Palladium.BusinessService.GeneralLedger;
using Palladium.Entities.Inventory;
using Xunit;

namespace Palladium.Tests
{
    public class JournalEntryTests
    {
        // The tax header totals RecordJournalEntry hands to SaveTaxFor*, signed as those pieces
        // sign their detail rows.
        [Fact]
        public void TaxTotals_SignLikeTheTaxRows()
        {
            var debit = new JournalEntryEntity { DebitValue = 115, LineTotExc = 100, LineTaxAmt = 15, LineTotInc = 115 };
            var credit = new JournalEntryEntity { CreditValue = 115, LineTotExc = 100, LineTaxAmt = 15, LineTotInc = 115 };
            var taxAccount = new JournalEntryEntity { DebitValue = 115, LineTaxAmt = 15, LineTotInc = 115, AccClass = 15 };

            // AP: a debit is stored negated, a credit as entered.
            Assert.Equal(new[] { -100m, -15m, -115m }, JournalEntryService.TaxTotals(new[] { debit }, -1, false));
            Assert.Equal(new[] { 0m, 0m, 0m }, JournalEntryService.TaxTotals(new[] { debit, credit }, -1, false));
            // GL sales: a debit is positive, reversed on a tax account (class 15).
            Assert.Equal(new[] { 100m, 15m, 115m }, JournalEntryService.TaxTotals(new[] { debit }, 1, true));
            Assert.Equal(new[] { -100m, -15m, -115m }, JournalEntryService.TaxTotals(new[] { taxAccount }, 1, true));
            Assert.Null(JournalEntryService.TaxTotals(new List<JournalEntryEntity>(), 1, false));
        }
    }
}
