/*
 * Holds an invoice number and a QR code, both kept as plain strings.
 */
namespace Palladium.Common.Services
{
    public class CloseReceiptRes
    {
        public string InvoiceNum { get; set; }
        public string QRcode { get; set; }
    }
}
