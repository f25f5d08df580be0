/*
 * Gathers the company, customer, tax and pricing data for one order workbook, with each pricing
 * source in its own read-only list. Every string starts empty, and every list and the logo start
 * as empty collections, so code can enumerate them without null checks unless a caller assigns
 * null.
 */
using MELRONIX.Application.DTOs.Responses.AccountsReceivable.BatchSending;

namespace MELRONIX.Application.DTOs.Requests.AccountsReceivable.BatchSending;

public sealed class OrderWorkbookRequest
{
    public string CompanyName { get; set; } = string.Empty;

    public string CustomerCode { get; set; } = string.Empty;

    public string CustomerName { get; set; } = string.Empty;

    public string CustomerEmail { get; set; } = string.Empty;

    /// <summary>
    /// The collection expression [] gives an empty byte array.
    /// </summary>
    public byte[] CompanyLogo { get; set; } = [];

    public DateTime ExpiryDate { get; set; }

    public decimal TaxRate { get; set; }

    public bool TaxIncluded { get; set; }

    public string TaxCode { get; set; } = string.Empty;

    public bool IsMatrixType { get; set; }

    public decimal TradeDiscountPercentage { get; set; }

    public bool ContractPricingAppliesTax { get; set; }

    public string ContractPricingCode { get; set; } = string.Empty;

    public string ContractPricingValueBased { get; set; } = string.Empty;

    /// <summary>
    /// IReadOnlyList has no Add method, so callers build each list elsewhere and assign it whole.
    /// </summary>
    public IReadOnlyList<OrderWorkbookLine> Lines { get; set; } = [];

    public IReadOnlyList<OrderWorkbookCustomer> Customers { get; set; } = [];

    /// <summary>
    /// TradeDiscounts and MatrixItems share one line type, and CustomerPrices and CustomerTaxPrices
    /// share another, so only the property name tells their contents apart.
    /// </summary>
    public IReadOnlyList<OrderWorkbookMatrixLine> TradeDiscounts { get; set; } = [];

    public IReadOnlyList<OrderWorkbookMatrixLine> MatrixItems { get; set; } = [];

    public IReadOnlyList<OrderWorkbookPriceLine> CustomerPrices { get; set; } = [];

    public IReadOnlyList<OrderWorkbookPriceLine> CustomerTaxPrices { get; set; } = [];

    public IReadOnlyList<OrderWorkbookValuePricingLine> ValueBasedPricing { get; set; } = [];
}
