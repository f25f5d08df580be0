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

        InvoiceJob,

        // Names ProjectAllocationService uses. The plain names and the Record* names that have
        // no plain partner stand for the document kind above that writes the same allocation
        // table; the Record*/Void* names that must differ from them take the next values.
        Quote = SalesQuote,

        Order = SalesOrder,

        Invoice = SalesInvoice,

        Purchase = PurchaseInvoice,

        WorkshopOrder = ProcessJob,

        RecordPGOrder = GRV,

        RecordPayment = PaymentJournal,

        RecordReceipt = ReceiptJournal,

        RecordJournalEntry = JournalEntry,

        RecordAdjustOrder = DeliveryAdvice,

        RecordInventoryAdjustment = Adjustment,

        RecordInventoryInternalRequisition = InternalRequisition,

        RecordInventoryIssueRequisition = IssueRequisition,

        RecordInventoryRepack = Repackaging,

        RecordBankBatch = BankManager,

        RecordOrder = InvoiceJob + 1,

        VoidOrder,

        VoidTransferToStock,

        RecordWorkshopOrder,

        RecordInvoice,

        VoidInvoice,

        RecordPurchaseOrder,

        RecordPurchase
    }
}
