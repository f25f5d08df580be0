/*
 * Holds four Option-typed values named for LAN, WiFi, GPRS and BT, with no logic.
 */
namespace Palladium.Common.Services
{
    public class DeviceModuleSupportRes
    {
        public OptionLAN OptionLAN { get; set; }
        public OptionWiFi OptionWiFi { get; set; }
        public OptionGPRS OptionGPRS { get; set; }
        public OptionBT OptionBT { get; set; }
    }
}
