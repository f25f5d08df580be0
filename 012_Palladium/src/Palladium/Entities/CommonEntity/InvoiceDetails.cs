/*
 * Holds the identifiers for one invoice: number, id, anti-fake code, QR code, original invoice
 * number and a return code.
 */
namespace Palladium.Entities.CommonEntity
{
    public class InvoiceDetails
    {
        public string InvoiceNo { get; set; }
        public string AntiFakeCode { get; set; }
        public string QrCode { get; set; }
        public string returnCode { get; set; }
        public string InvoiceId { get; set; }
        public string OrInvoiceNo { get; set; }
    }
}
