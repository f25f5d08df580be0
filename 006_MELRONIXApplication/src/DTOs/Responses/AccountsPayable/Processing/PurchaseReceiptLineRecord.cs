/*
 * One receipt line, keyed by document id and line number, with local and foreign prices excluding
 * tax and separate remaining quantities for the stock and buy measures.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class PurchaseReceiptLineRecord
{
    public string DocumentId { get; set; } = string.Empty;
    public int LineNumber { get; set; }
    public decimal StockQuantityRemaining { get; set; }
    public decimal LocalPriceExcludingTax { get; set; }
    public decimal ForeignPriceExcludingTax { get; set; }
    public decimal BuyQuantity { get; set; }
    public decimal BuyGrvQuantityRemaining { get; set; }
    public decimal StockGrvQuantityRemaining { get; set; }
}
