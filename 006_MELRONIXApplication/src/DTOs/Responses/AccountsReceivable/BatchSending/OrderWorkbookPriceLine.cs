/*
 * Extends the workbook part line with a discount, a start-to-finish date range and tax details for
 * a priced part.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending
{
    public sealed class OrderWorkbookPriceLine : OrderWorkbookLine
    {
        public decimal Discount { get; set; }
        /// <summary>
        /// Both dates are non-nullable, so any left unset read as DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime FinishDate { get; set; }
        public decimal TaxRate { get; set; }
        public bool TaxIncluded { get; set; }
        public string TaxName { get; set; } = string.Empty;
        public string TaxCode { get; set; } = string.Empty;
    }
}
