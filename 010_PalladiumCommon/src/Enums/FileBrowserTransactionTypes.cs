/*
 * Lists 54 transaction document kinds, each paired through System.ComponentModel's
 * DescriptionAttribute with a label for display, such as "Sales Invoice" for ARSalesInvoice. No
 * member sets a value, so each takes its position: None is 0, ARSalesInvoice 1, and so on to
 * InventoryEnquiries at 53. The members are not grouped by prefix, so the order sets the numbers
 * and does not follow any module.
 */
using System.ComponentModel;

namespace Palladium.Common.Enums
{
    public enum FileBrowserTransactionTypes
    {
        /// <summary>
        /// None sits at 0, which is also what default(FileBrowserTransactionTypes) gives, so an
        /// unset field reads as None.
        /// </summary>
        [Description("None")] None,
        [Description("Sales Invoice")] ARSalesInvoice,
        [Description("Sales Order")] ARSalesOrder,
        [Description("Warehouse Receiving")] WHReceiving,
        [Description("Sales Quote")] ARSalesQuote,
        [Description("Warehouse Containers")] WHContainers,
        [Description("Warehouse Shipments")] WHShipments,
        [Description("Journal Entry")] GLJournalEntry,
        [Description("Receipt and Payment Journal")] GLReceiptAndPaymentJournal,
        [Description("Bank Transfer")] GLBankTransfer,
        [Description("Deposit Slip")] GLDepositSlip,
        [Description("AP Account Enquiry")] APAccountEnquiry,
        [Description("Purchase Invoice")] APPurchaseInvoice,
        [Description("Purchase Order")] APPurchaseOrder,
        [Description("Requisitions and Quotations")] APRequisitionsAndQuotations,
        [Description("Bulk Request for Quotations")] APBulkRequestForQuotations,
        [Description("Payment Approvals")] APPaymentApprovals,
        [Description("Tax Payments")] APTaxPayments,
        [Description("AR Account Enquiry")] ARAccountEnquiry,
        [Description("Freehand Quote")] ARFreehandQuote,
        [Description("Purchase Returns")] APPurchaseReturns,
        [Description("Credit Note")] ARCreditNote,
        [Description("Credit Request")] ARCreditRequest,
        /// <summary>
        /// Its label "Payment", like "Receipts" on ARReceipts at 40, drops the prefix that "AP
        /// Account Enquiry" keeps, so the label alone does not show the AP side.
        /// </summary>
        [Description("Payment")] APPayments,
        [Description("Inventory Assembly")] InvAssembly,
        [Description("Inventory Adjustment")] InvAdjustments,
        [Description("Inventory Transfer")] InvTransfers,
        [Description("Pick Ticket")] WHStockPick,
        [Description("Delivery Advice")] ARDeliveryAdvice,
        [Description("Manufacturing BOM")] MFBillOfMaterial,
        [Description("Manufacturing Job")] MFJob,
        [Description("Manufacturing WIP")] MFWorkInProgress,
        [Description("Inventory Works Order")] InvWorkOrder,
        [Description("Inventory Repackaging")] InvRepackaging,
        [Description("Purchase ReOrder")] APPurchaseReOrder,
        [Description("Serviceable Item")] WSServiceableItem,
        [Description("Inventory Issue")] WSInventoryIssue,
        [Description("Create Quotation")] WSQuotation,
        [Description("Process Job")] WSProcessJob,
        [Description("Invoice Job")] WSInvoiceJob,
        [Description("Receipts")] ARReceipts,
        [Description("Vendor Reconciliation")] APReconciliation,
        [Description("POD")] POD,
        [Description("Lay-By")] ARLayBy,
        [Description("Branch Transfer Order")] BranchTransferOrder,
        [Description("Branch Transfer")] BranchTransfer,
        [Description("Branch Transfer Receipt")] BranchTransferReceipt,
        [Description("Stock Count")] StockCount,
        [Description("Internal Requisition")] InternalReq,
        [Description("Issue Internal Requisition")] IssueInternalReq,
        [Description("Contract Billing")] ContractBilling,
        [Description("Customer Enquiries")] CustomerEnquiries,
        [Description("Vendor Enquiries")] VendorEnquiries,
        /// <summary>
        /// New kinds belong after this last member. Inserting one earlier would move the number of
        /// every member after it, and an integer already kept for one of those members would then
        /// read as another kind.
        /// </summary>
        [Description("Inventory Enquiries")] InventoryEnquiries
    }
}
