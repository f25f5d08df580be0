using NorreLio.Obberen.Common.Settings;
using Palladium.BusinessService.Workshop;
using Palladium.Common.Enums;
using Palladium.Common.Helpers;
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

        [Fact]
        public void DocumentNumber_PadsTheCounterToNineDigits_AfterThePrefixAndAnyNumberSegment()
        {
            Assert.Equal("WP-000000042", CommonFunctions.GetDocumentNumber(42, string.Empty, "WP-", "WIP", "WIP")[0]);
            Assert.Equal("PO-7-1234567890", CommonFunctions.GetDocumentNumber(1234567890, "7", "PO-", "PurchaseOrder", "PurchaseOrder")[0]);
        }
    }
}
