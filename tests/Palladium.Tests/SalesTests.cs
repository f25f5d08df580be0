using System.Collections.Generic;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Helpers;
using Palladium.Entities;
using Palladium.Entities.CommonEntity;
using Xunit;

namespace Palladium.Tests
{
    public class SalesTests
    {
        [Fact]
        public void GetNextDocNumber_NumbersTheHelpersDocumentKind()
        {
            var order = new SalesHelperEntity { TransactionType = 2, NextSONumber = 56, NextInvoiceNumber = 7 };
            Assert.Equal("SO-000000057", CommonFunctions.GetNextDocNumber(order, 1)[0]);
            Assert.Equal("IN-000000007", CommonFunctions.GetNextDocNumber(new SalesHelperEntity { NextInvoiceNumber = 7 })[0]);
            Assert.Equal("GR-000000012", CommonFunctions.GetNextDocNumber(null, 0, 0, new DocNumberHelperEntity { TransactionType = 5, NextGRVNumber = 12 })[0]);
            Assert.Null(CommonFunctions.GetNextDocNumber(null));
        }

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
