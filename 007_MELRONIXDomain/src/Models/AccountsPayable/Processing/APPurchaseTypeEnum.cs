/*
 * Purchase document kinds numbered 0 to 3, after which GoodsReceiving jumps to 5.
 */
namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

public enum APPurchaseTypeEnum
{
    PurchaseInvoice,
    PurchaseOrder,
    Requisition,
    PurchaseReturns,
    GoodsReceiving = 5
}
