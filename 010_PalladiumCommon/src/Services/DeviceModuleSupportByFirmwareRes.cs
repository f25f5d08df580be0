/*
 * Holds four Option-typed values for LAN, WiFi, GPRS and BT. It has the same shape as
 * DeviceModuleSupportRes but is a separate type.
 */
namespace Palladium.Common.Services
{
    public class DeviceModuleSupportByFirmwareRes
    {
        public OptionLAN OptionLAN { get; set; }
        public OptionWiFi OptionWiFi { get; set; }
        public OptionGPRS OptionGPRS { get; set; }
        public OptionBT OptionBT { get; set; }
    }
}
