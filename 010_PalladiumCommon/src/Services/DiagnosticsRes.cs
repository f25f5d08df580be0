/*
 * Holds diagnostic values: one OptionDeviceType and five strings. Two of the strings are dates
 * kept as text rather than as DateTime.
 */
namespace Palladium.Common.Services
{
    public class DiagnosticsRes
    {
        public OptionDeviceType OptionDeviceType { get; set; }
        public string SDIdxPos { get; set; }
        public string LastInvoiceCUNum { get; set; }
        public string LastInvoiceDate { get; set; }
        public string LastEODDate { get; set; }
        public string InvoicesSent { get; set; }       
    }
}
