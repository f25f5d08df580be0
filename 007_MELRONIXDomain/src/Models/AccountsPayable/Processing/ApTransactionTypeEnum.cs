/*
 * These are the same kinds as APPurchaseTypeEnum but in a different order, so PurchaseOrder is 2
 * here and 1 there.
 */
namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

public enum APTransactionTypeEnum
{
    PurchaseInvoice,
    PurchaseReturns,
    PurchaseOrder,
    Requisition,
    GoodsReceiving
}
