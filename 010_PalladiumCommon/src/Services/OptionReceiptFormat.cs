/*
 * Receipt format where Brief and Detailed hold the codes of '0' and '1'.
 */
namespace Palladium.Common.Services
{
    public enum OptionReceiptFormat
    {
        Brief = '0', Detailed = '1'
    }
}
