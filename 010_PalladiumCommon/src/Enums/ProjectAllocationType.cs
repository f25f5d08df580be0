namespace Palladium.Common.Enums
{
    /// <summary>
    /// Values are implicit from zero, so inserting a member shifts every stored allocation type
    /// after it.
    /// </summary>
    public enum ProjectAllocationType
    {
        SalesQuote,

        SalesOrder,

        SalesInvoice,

        Requisition,

        PurchaseOrder,

        GRV,

        PurchaseInvoice,

        FreehandQuote,

        CreditRequest,

        PaymentJournal,

        ReceiptJournal,

        CreditNote,

        PurchaseReturns,

        JournalEntry,

        DeliveryAdvice,

        Adjustment,

        InternalRequisition,

        IssueRequisition,

        Repackaging,

        BankManager,

        Layby,

        Quotation,

        ProcessJob,

        InvoiceJob
    }
}
