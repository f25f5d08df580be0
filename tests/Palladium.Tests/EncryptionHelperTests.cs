using Palladium.Common.Helpers;
using Xunit;

namespace Palladium.Tests
{
    public class EncryptionHelperTests
    {
        [Fact]
        public void DecryptString_ReturnsWhatEncryptStringHid_WithTheSameKey()
        {
            string cipher = EncryptionHelper.EncryptString("sa", "short key");

            Assert.NotEqual("sa", cipher);
            Assert.Equal("sa", EncryptionHelper.DecryptString(cipher, "short key"));
        }
    }
}
