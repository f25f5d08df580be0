/*
 * GPRS yes/no flag backed by digit character codes, so Yes ('1') gives 49.
 */
namespace Palladium.Common.Services
{
    public enum OptionGPRS
    {
        No = '0', Yes = '1',
    }
}
