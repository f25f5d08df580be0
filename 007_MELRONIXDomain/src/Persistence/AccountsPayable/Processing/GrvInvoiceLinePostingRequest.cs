/*
 * Describes one invoice line to post against a receipt line: quantities, invoice and tax amounts,
 * an exchange rate and tax, currency and discount flags.
 */
namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing
{
    public sealed class GrvInvoiceLinePostingRequest
    {
        public string DocumentId { get; set; } = string.Empty;
        public int ReceiptLineNumber { get; set; }
        public decimal Quantity { get; set; }
        public decimal StockQuantity { get; set; }
        public decimal InvoiceAmount { get; set; }
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// ExchangeRate has no initializer, so it starts at zero, unlike WithholdingTaxRequest
        /// whose rate defaults to one; set it explicitly.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public bool HasTaxDefinition { get; set; }
        public bool IsTaxInclusive { get; set; }
        public bool IsForeign { get; set; }
        public bool IsConvertingGrv { get; set; }
        public bool IsDocumentDiscount { get; set; }
    }
}
