using Palladium.Entities;
using Xunit;

namespace Palladium.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void Clone_IsOfTheSameTypeAndKeepsItsValues_WhenTheOriginalIsChangedAfterwards()
        {
            // The POS split-tender save refills one entity per tender and keeps a Clone of each.
            var tender = new TenderTypesEntity { Name = "Cash", MethodAmount = 50m };

            var copy = (TenderTypesEntity)tender.Clone();
            tender.Name = "Card";
            tender.MethodAmount = 20m;

            Assert.Equal("Cash", copy.Name);
            Assert.Equal(50m, copy.MethodAmount);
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
    }
}
