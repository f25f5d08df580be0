/*
 * Groups the inputs for posting one receipt line to an invoice: document and line, quantities,
 * amounts, an exchange rate, and tax and currency flags. DocumentId starts empty rather than null,
 * and ExchangeRate starts at 0.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;

public sealed class GrvInvoiceLinePostingRequest
{
    public string DocumentId { get; set; } = string.Empty;
    public int ReceiptLineNumber { get; set; }
    public decimal Quantity { get; set; }
    public decimal StockQuantity { get; set; }
    public decimal InvoiceAmount { get; set; }
    public decimal TaxAmount { get; set; }
    public decimal ExchangeRate { get; set; }
    public bool HasTaxDefinition { get; set; }
    public bool IsTaxInclusive { get; set; }
    public bool IsForeign { get; set; }
    public bool IsConvertingGrv { get; set; }
    public bool IsDocumentDiscount { get; set; }
}
