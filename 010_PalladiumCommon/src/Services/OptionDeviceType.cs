/*
 * Device type as digit character codes, so A_Type is 49 and B_Type is 50.
 */
namespace Palladium.Common.Services
{
    public enum OptionDeviceType
    {
        A_Type = '1',
        B_Type = '2'
    }
}
