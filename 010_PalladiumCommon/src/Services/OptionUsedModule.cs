/*
 * Used module choice where LAN_module is 49 and WiFi_module is 50.
 */
namespace Palladium.Common.Services
{
    public enum OptionUsedModule
    {
        LAN_module = '1', 
        WiFi_module = '2'
    }
}
