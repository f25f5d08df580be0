namespace Palladium.Common.Enums
{
    /// <summary>
    /// PurchaseInvoice is zero and therefore the default.
    /// </summary>
    public enum PurchasesType
    {
        PurchaseInvoice,

        PurchaseOrder,

        Requisition,

        PurchaseReturns,

        // Same number as APPurchaseType.GoodsReceiving (TransactionType is cast to this enum).
        GoodsReceivedVoucher = 5,

        // Where a revision or reference search looks: FromOrder..FromVendInv read order rows.
        FromInvoice,
        FromOrder,
        FromVendInv
    }
}
