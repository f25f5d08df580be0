/*
 * Gathers the data for one customer's order workbook: company name and logo, customer and tax
 * details, pricing settings and seven line collections. Each collection and the logo default to
 * empty arrays and each string to empty, so a request built with only a few fields set reads as
 * empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace MELRONIX.Domain.Persistence.AccountsReceivable.BatchSending
{
    public sealed class OrderWorkbookRequest
    {
        public string CompanyName { get; set; } = string.Empty;
        public byte[] CompanyLogo { get; set; } = Array.Empty<byte>();
        public string CustomerCode { get; set; } = string.Empty;
        public string CustomerName { get; set; } = string.Empty;
        public string CustomerEmail { get; set; } = string.Empty;
        /// <summary>
        /// ExpiryDate has no default and reads as DateTime.MinValue until set.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        public string TaxCode { get; set; } = string.Empty;
        public decimal TaxRate { get; set; }
        public bool TaxIncluded { get; set; }
        public bool IsMatrixType { get; set; }
        public decimal TradeDiscountPercentage { get; set; }
        public bool ContractPricingAppliesTax { get; set; }
        public string ContractPricingCode { get; set; } = string.Empty;
        public string ContractPricingValueBased { get; set; } = string.Empty;
        /// <summary>
        /// The collections are IReadOnlyList, so the request exposes no add or remove; callers
        /// assign a whole list.
        /// </summary>
        public IReadOnlyList<OrderWorkbookLine> Lines { get; set; } = Array.Empty<OrderWorkbookLine>();
        public IReadOnlyList<OrderWorkbookCustomer> Customers { get; set; } = Array.Empty<OrderWorkbookCustomer>();
        /// <summary>
        /// TradeDiscounts and MatrixItems share the OrderWorkbookMatrixLine shape, while
        /// CustomerPrices and CustomerTaxPrices both use OrderWorkbookPriceLine.
        /// </summary>
        public IReadOnlyList<OrderWorkbookMatrixLine> TradeDiscounts { get; set; } = Array.Empty<OrderWorkbookMatrixLine>();
        public IReadOnlyList<OrderWorkbookMatrixLine> MatrixItems { get; set; } = Array.Empty<OrderWorkbookMatrixLine>();
        public IReadOnlyList<OrderWorkbookPriceLine> CustomerPrices { get; set; } = Array.Empty<OrderWorkbookPriceLine>();
        public IReadOnlyList<OrderWorkbookPriceLine> CustomerTaxPrices { get; set; } = Array.Empty<OrderWorkbookPriceLine>();
        public IReadOnlyList<OrderWorkbookValuePricingLine> ValueBasedPricing { get; set; } = Array.Empty<OrderWorkbookValuePricingLine>();
    }
}
