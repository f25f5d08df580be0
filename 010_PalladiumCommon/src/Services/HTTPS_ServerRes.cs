/*
 * Holds a server address string with a separate decimal parameter length.
 */
namespace Palladium.Common.Services
{
    public class HTTPS_ServerRes
    {
        public decimal ParamLength { get; set; }
        public string Address { get; set; }
    }
}
