/*
 * Module choice where GSM holds the code of '0' and LANWiFi the code of '1'.
 */
namespace Palladium.Common.Services
{
    public enum OptionModule
    {
        GSM = '0', 
        LANWiFi = '1'
    }
}
