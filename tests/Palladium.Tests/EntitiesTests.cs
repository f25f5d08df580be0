using Newtonsoft.Json;
using Palladium.Entities;
using Palladium.Entities.AccountsPayable;
using Xunit;

namespace Palladium.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void Clone_IsOfTheSameTypeAndKeepsItsValues_WhenTheOriginalIsChangedAfterwards()
        {
            // The POS split-tender save refills one receipts helper per tender and keeps a Clone of each.
            var receipt = new ReceiptsHelper { SourceDoc = "RC0001", Total = 50m };

            var copy = (ReceiptsHelper)receipt.Clone();
            receipt.SourceDoc = "RC0002";
            receipt.Total = 20m;

            Assert.Equal("RC0001", copy.SourceDoc);
            Assert.Equal(50m, copy.Total);
        }

        [Fact]
        public void InvInventoryActive_ReadsTrueForAnAdmin_AndTheStoredValueOnceAdminIsCleared()
        {
            // The user save sends this flag as read, so an admin is always stored as allowed.
            var user = new UserEntity { InvInventoryActive = false, IsAdmin = true };

            Assert.True(user.InvInventoryActive);
            Assert.Equal("Administrators", user.Group);

            user.IsAdmin = false;
            Assert.False(user.InvInventoryActive);
        }

        [Fact]
        public void LandedCostFactor_AddsItsPercentageToThePrice_NotTheDiscount()
        {
            var option = new InvVendorPickerEntity { decPrice = 200m, decDiscPerc = 5m, LandedCostFactor = 10m };

            Assert.Equal(220m, option.EditionalLandedCost);
        }

        [Fact]
        public void PaymentApprovalLine_FilledWithItsTransactionIdThenType_KeepsTheId()
        {
            // The service sends the rows to the screen as JSON, the id ahead of the type.
            var line = JsonConvert.DeserializeObject<PaymentApprovalsDTEntity>("{\"TransID\":40512,\"TransType\":3}");

            Assert.Equal(40512L, line.TransID);
            Assert.Equal((byte)3, line.TransType);
        }
    }
}
