/*
 * Base row for one part on an order workbook, extended by OrderWorkbookPriceLine; its text fields
 * default to empty strings, not null.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending
{
    public class OrderWorkbookLine
    {
        public string PartNumber { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Category { get; set; } = string.Empty;
        public decimal SellingPrice { get; set; }
    }
}
