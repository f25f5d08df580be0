/*
 * Holds a WiFi network name with its length stored as a decimal.
 */
namespace Palladium.Common.Services
{
    public class WiFi_NetworkNameRes
    {
        public decimal WiFiNameLength { get; set; }
        public string WiFiNetworkName { get; set; }
        
    }
}
