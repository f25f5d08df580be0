/*
 * Pairs an OptionAddressType value with a device address stored as text.
 */
namespace Palladium.Common.Services
{
    public class DeviceTCP_AddressesRes
    {
        public OptionAddressType OptionAddressType { get; set; }
        public string DeviceAddress { get; set; }
    }
}
