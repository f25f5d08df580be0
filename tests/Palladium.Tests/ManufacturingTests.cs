using Palladium.BusinessService.Manufacturing;
using Xunit;

namespace Palladium.Tests
{
    public class ManufacturingTests
    {
        // A work-in-progress number is padded to nine digits, with the job number before the zeros.
        [Fact]
        public void WipNumber_IsPaddedToNineDigits_WithTheJobNumber()
        {
            var postWip = new ManufacturePostWIPService();
            Assert.Equal("WIP-000000042", postWip.GetNextWIPDocNumber(41, 1, ""));
            Assert.Equal("WIP-JB7-000000042", postWip.GetNextWIPDocNumber(41, 1, "JB7"));
        }
    }
}
