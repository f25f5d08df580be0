using System.Collections.Generic;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class GLAccountTypeTests
    {
        [Fact]
        public void AccountTypeFromGLNumber_FindsTheLegendRangeOfTheAccountPart()
        {
            var legend = new List<AccountsLegendEntity>
            {
                new AccountsLegendEntity { AccType = 1, GLNumberFrom = 1000, GLNumberTo = 1999 },
                new AccountsLegendEntity { AccType = 4, GLNumberFrom = 4000, GLNumberTo = 4999 }
            };
            // Only the part before the dash is matched: 4999 lies in 4000–4999, upper bound
            // included, so the type is Revenue.
            Assert.Equal(AccountTypeEnum.Revenue, CommonFunctions.AccountTypeFromGLNumber(legend, "4999-0012"));
            // With no dash the whole number is the account part; 1000 is a lower bound and is
            // included.
            Assert.Equal(AccountTypeEnum.Asset, CommonFunctions.AccountTypeFromGLNumber(legend, "1000"));
            // 3000 falls in no range, so the enum's default comes back.
            Assert.Equal(default(AccountTypeEnum), CommonFunctions.AccountTypeFromGLNumber(legend, "3000"));
        }

        [Fact]
        public void ReturnEffectiveCurrEarnAmount_SumsOnlyIncomeStatementLines()
        {
            var lines = new List<JournalEntry>
            {
                new JournalEntry { AccountType = 4, AmountHome = 100, AmountIsCredit = true },
                new JournalEntry { AccountType = 5, AmountHome = 30, AmountIsCredit = false },
                new JournalEntry { AccountType = 1, AmountHome = 70, AmountIsCredit = false }
            };
            // 100 credited on type 4 less 30 debited on type 5 gives 70. The type 1 line of 70 is
            // left out; its equal amount is coincidence.
            Assert.Equal(70m, CommonFunctions.ReturnEffectiveCurrEarnAmount(lines));
        }
    }
}
