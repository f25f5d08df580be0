namespace MELRONIX.Domain.Models.Common.Shared;

/// <summary>
/// Represents the different modules within the application.
/// These modules correspond to various business functions and processes within the software.
/// </summary>
public enum ModuleEnum
{
    /// <summary>
    /// Values start at 1 and skip 10, so the numbers are not contiguous and must not be used as a
    /// zero-based index or recomputed from position.
    /// </summary>
    SalesInvoice = 1,
    SalesOrder = 2,
    SalesQuote = 3,
    PurchaseInvoice = 4,
    PurchaseOrder = 5,
    Requisition = 6,
    CreditNote = 7,
    DeliveryAdvice = 8,
    PurchaseReturns = 9,
    /// <summary>
    /// GoodsReceiving is 11 because 10 is unassigned.
    /// </summary>
    GoodsReceiving = 11,
    ContractBillInvoice = 12,
    Layby = 13
}
