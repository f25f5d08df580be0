/*
 * DHCP switch whose members hold the codes of '0' and '1'.
 */
namespace Palladium.Common.Services
{
    public enum OptionDHCPEnabled
    {
        Disabled = '0', 
        Enabled = '1'
    }
}
