/*
 * Address kinds keyed by character codes, so IP_address ('2') stores 50.
 */
namespace Palladium.Common.Services
{
    public enum OptionAddressType
    {
        DNS_address = '5', 
        Gateway_address = '4',
        IP_address = '2',
        Subnet_Mask = '3'
    }
}
