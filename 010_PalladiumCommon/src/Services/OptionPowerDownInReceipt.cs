/*
 * Power-down-in-receipt flag using the digit character codes 48 and 49.
 */
namespace Palladium.Common.Services
{
    public enum OptionPowerDownInReceipt
    {
        No = '0', Yes = '1'
    }
}
