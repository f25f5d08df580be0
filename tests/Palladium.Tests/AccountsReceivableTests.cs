using System.Collections.ObjectModel;
using Palladium.BusinessService.AccountsReceivable;
using Palladium.Common.Helpers;
using Palladium.Common.Shared;
using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class AccountsReceivableTests
    {
        // The contract's line checks run before anything is written, so these answer without SQL Server.
        private static string ContractRefusal(params TestObjectEntity[] lines)
        {
            var contract = new ContractHelperEntity { ContractBillingEntities = new ObservableCollection<TestObjectEntity>(lines) };
            return Assert.Throws<InvalidUserOperationException>(() => new ContractBillingService().RecordData(contract)).Message;
        }

        [Fact]
        public void ContractBilling_RefusesALineWithoutQuantity_EvenWhenItIsTheLastLine()
        {
            var line = new TestObjectEntity { Number = "A100", InvType = 1, Unit = "EA", SellStockUnit = "EA", Qty = 0, TaxCode = "S" };

            Assert.Equal(string.Format(ExceptionMessage.SellQuantityBlank, 1), ContractRefusal(line));
        }

        [Fact]
        public void ContractBilling_NamesTheStockLineWithoutASellingUnit_CountingFromOne()
        {
            var service = new TestObjectEntity { Number = "SRV", InvType = 2, Qty = 1, TaxCode = "S" };
            var serialized = new TestObjectEntity { Number = "A100", InvType = 11, SellStockUnit = "EA", Qty = 1, TaxCode = "S" };

            Assert.Equal(string.Format(ExceptionMessage.SellUnitBlank, 2), ContractRefusal(service, serialized, new TestObjectEntity()));
        }
    }
}
