/*
 * Carries document numbering state for one transaction. For each document kind (SO, invoice, CR,
 * quote, CN, GRV, PO and RQ) it holds the next numeric counter beside a matching string number. It
 * also carries the document type, title, total and credit request conversion details. A nested
 * purchases helper brings purchase-side data along.
 */
namespace Palladium.Entities.CommonEntity
{
    public class DocNumberHelperEntity : BaseEntity
    {
        public byte TransactionType { get; set; }
        public long NextSONumber { get; set; }
        public long NextInvoiceNumber { get; set; }
        public long NextCRNumber { get; set; }
        public long NextQuoteNumber { get; set; }
        public long NextCNNumber { get; set; }
        public long NextGRVNumber { get; set; }
        public long NextPONumber { get; set; }
        public long NextRQNumber { get; set; }
        public string SONumber { get; set; }
        public string InvNumber { get; set; }
        public string CRNumber { get; set; }
        public string CNNumber { get; set; }
        public string QuoteNumber { get; set; }
        public string GRVNumber { get; set; }
        public string PONumber { get; set; }
        public string RQNumber { get; set; }
        public string DocumentType { get; set; }
        public bool IsFixDocNumber { get; set; }
        public decimal Total { get; set; }
        public bool IsCreditRequestConvert { get; set; }
        public string CreditNote { get; set; }
        public string Title { get; set; }
        public string DocumentNumber { get; set; }
        public string CreditRequest { get; set; }
        /// <summary>
        /// Not created here, so it is null until a caller assigns it.
        /// </summary>
        public Palladium.Entities.AccountsPayable.PurchasesHelperEntity purchasesHelper { get; set; }
    }
}
