using Palladium.BusinessService.PointOfSale;
using Palladium.Entities.PointOfSale;
using Xunit;

namespace Palladium.Tests
{
    public class PointOfSaleTests
    {
        // A payout's number is padded to nine digits, with the terminal's prefix before the zeros.
        [Fact]
        public void PayoutNumber_IsPaddedToNineDigits_WithTheTerminalPrefix()
        {
            var payouts = new POSPayoutService();
            Assert.Equal("PY-000000042", payouts.GetNextDocNumber(1, 41));
            Assert.Equal("PY-T2-000000042", payouts.GetNextDocNumber(0, 42, new POSPayoutEntity { PYNumber = "T2" }));
            Assert.Equal("PY-1234567890", payouts.GetNextDocNumber(0, 1234567890, new POSPayoutEntity { PYNumber = " " }));
        }
    }
}
