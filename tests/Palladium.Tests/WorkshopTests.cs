using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.Workshop;
using Palladium.Common.Enums;
using Xunit;

namespace Palladium.Tests
{
    public class WorkshopTests
    {
        [Fact]
        public void ResourceUsageFilter_SendsTheItemTypeOfNonStockServiceAndBuyoutFilters_AndNoneForTheOthers()
        {
            var service = new WSResourceUsageService();
            Assert.Equal((int)mEnums.PL_InvItemType.NonInventoryProduct, service.GetInventoryType(FilterItemsEnum.NonInventory));
            Assert.Equal((int)mEnums.PL_InvItemType.Service, service.GetInventoryType(FilterItemsEnum.Services));
            Assert.Equal((int)mEnums.PL_InvItemType.Buyout, service.GetInventoryType(FilterItemsEnum.Buyouts));
            Assert.Equal(0, service.GetInventoryType(FilterItemsEnum.Items));
        }
    }
}
