/*
 * Receipt choice keyed by digit characters, so standard_receipt ('0') equals 48.
 */
namespace Palladium.Common.Services
{
    public enum OptionClientReceipt
    {
        invoice_client_receipt = '1', 
        standard_receipt = '0'
    }
}
