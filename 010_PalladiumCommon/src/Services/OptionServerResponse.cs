/*
 * Server response timing keyed by letter codes, so At_send_EOD ('Z') is 90.
 */
namespace Palladium.Common.Services
{
    public enum OptionServerResponse
    {
        At_send_EOD = 'Z', 
        At_send_receipt = 'R'
    }
}
