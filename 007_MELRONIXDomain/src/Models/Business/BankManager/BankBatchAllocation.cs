using System;

namespace MELRONIX.Domain.Models.Business.BankManager;

/// <summary>Represents the BankBatchAllocation component.
/// </summary>
public sealed class BankBatchAllocation
{
    /// <summary>Gets or sets the AllocationId.
    /// </summary>
    public long AllocationId { get; set; }

    /// <summary>Gets or sets the BatchDetailLineId.
    /// </summary>
    public long BatchDetailLineId { get; set; }

    /// <summary>Gets or sets the ParentAccountName.
    /// </summary>
    public string ParentAccountName { get; set; } = string.Empty;

    /// <summary>Gets or sets the Date.
    /// </summary>
    public DateTime Date { get; set; }

    /// <summary>Gets or sets the OriginalAmountExcl.
    /// </summary>
    public decimal OriginalAmountExcl { get; set; }

    /// <summary>Gets or sets the OriginalAmountIncl.
    /// </summary>
    public decimal OriginalAmountIncl { get; set; }

    /// <summary>Gets or sets the DueAmountExcl.
    /// </summary>
    public decimal DueAmountExcl { get; set; }

    /// <summary>Gets or sets the DueAmountIncl.
    /// </summary>
    public decimal DueAmountIncl { get; set; }

    /// <summary>Gets or sets the WithholdingTax.
    /// </summary>
    public decimal WithholdingTax { get; set; }

    /// <summary>Gets or sets the DiscountAvailable.
    /// </summary>
    public decimal DiscountAvailable { get; set; }

    /// <summary>Gets or sets the DiscountTaken.
    /// </summary>
    public decimal DiscountTaken { get; set; }

    /// <summary>Gets or sets the Reference.
    /// </summary>
    public string Reference { get; set; } = string.Empty;

    /// <summary>Gets or sets the ReceiptAmount.
    /// </summary>
    public decimal ReceiptAmount { get; set; }

    /// <summary>Gets or sets the ReceiptsAmount.
    /// </summary>
    public decimal ReceiptsAmount { get; set; }

    /// <summary>Gets or sets the CustomerTransactionId.
    /// </summary>
    public int CustomerTransactionId { get; set; }

    /// <summary>Gets or sets the AccountName.
    /// </summary>
    public string AccountName { get; set; } = string.Empty;

    /// <summary>Gets or sets the PaymentAmountExcl.
    /// </summary>
    public decimal PaymentAmountExcl { get; set; }

    /// <summary>Gets or sets the VarianceHome.
    /// </summary>
    public decimal VarianceHome { get; set; }

    /// <summary>Gets or sets the ActualPrepayAmountHome.
    /// </summary>
    public decimal ActualPrepayAmountHome { get; set; }

    /// <summary>Gets or sets the ActualApAmountHome.
    /// </summary>
    public decimal ActualApAmountHome { get; set; }

    /// <summary>Gets or sets the DiscountAvailableHome.
    /// </summary>
    public decimal DiscountAvailableHome { get; set; }

    /// <summary>Gets or sets the DiscountTakenHome.
    /// </summary>
    public decimal DiscountTakenHome { get; set; }

    /// <summary>Gets or sets the Tax.
    /// </summary>
    public decimal Tax { get; set; }

    /// <summary>Gets or sets the DocumentNumber.
    /// </summary>
    public string DocumentNumber { get; set; } = string.Empty;

    /// <summary>Gets or sets the CustomerTransactionType.
    /// </summary>
    public int CustomerTransactionType { get; set; }

    /// <summary>Gets or sets the DueAmountHomeIncl.
    /// </summary>
    public decimal DueAmountHomeIncl { get; set; }

    /// <summary>Gets or sets the OrderNumber.
    /// </summary>
    public string OrderNumber { get; set; } = string.Empty;

    /// <summary>Gets or sets the JournalNumber.
    /// </summary>
    public string JournalNumber { get; set; } = string.Empty;

    /// <summary>Gets or sets the OriginalAmountHomeIncl.
    /// </summary>
    public decimal OriginalAmountHomeIncl { get; set; }

    /// <summary>Gets or sets the OriginalAmount.
    /// </summary>
    public decimal OriginalAmount { get; set; }

    /// <summary>Gets or sets the VendorCustomerType.
    /// </summary>
    public string VendorCustomerType { get; set; } = string.Empty;
}
