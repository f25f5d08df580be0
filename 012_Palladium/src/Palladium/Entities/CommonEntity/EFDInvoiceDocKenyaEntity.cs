/*
 * Stores one invoice document's exchange record: document ID, transaction type, raw request and
 * response data, the QR code and the invoice number.
 */
namespace Palladium.Entities.CommonEntity
{
    public class EFDInvoiceDocKenyaEntity : BaseEntity
    {
        public string InvDocID { get; set; }
        public int TransactionType { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string QRcode { get; set; }
        public string InvoiceNum { get; set; }
    }
}
