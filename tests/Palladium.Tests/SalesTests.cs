using System.Collections.Generic;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class SalesTests
    {
        [Fact]
        public void CalcMarginTotals_IsTheMarginOfThePartLines()
        {
            var lines = new List<SalesEntity>
            {
                new SalesEntity { Number = "A1", Amount = 200m, Cost = 60m, Qty = 2 },
                new SalesEntity { Number = "", Amount = 500m, Cost = 1m, Qty = 1 }
            };
            Assert.Equal(40m, CommonFunctions.CalcMarginTotals(lines, null, 1m, false, Palladium.Common.Enums.WSTransactionType.SalesDocument, 0, "", null));
            Assert.Equal(0m, CommonFunctions.CalcMarginTotals(new List<SalesEntity>(), null, 1m, false, Palladium.Common.Enums.WSTransactionType.SalesDocument, 0, "", null));
        }

        [Fact]
        public void GetFormattedLayawayNumber_ReadsTheSalesOrderAsLayBy()
        {
            Assert.Equal("LB-000000012", LayawayHelpers.GetFormattedLayawayNumber(null, new SalesHelperEntity { ExistingSoNumber = "SO-000000012" }));
        }
    }
}
