/*
 * Stores an invoice document, its transaction type and the raw request and response text as plain
 * properties, with no logic of its own.
 */
namespace Palladium.Entities.CommonEntity
{
    public class EFDInvoiceEntity : BaseEntity
    {
        public bool IsZambiaTransaction { get; set; }
        public string InvoiceDoc { get; set; }
        public int TransactionType { get; set; }
        public string RequestData { get; set; }
        public string ResponseData { get; set; }
        public string orgSdcId { get; set; }
        public int orgInvcNo { get; set; }
    }
}
