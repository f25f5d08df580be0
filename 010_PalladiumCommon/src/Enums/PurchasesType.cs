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

        PurchaseReturns
    }
}
