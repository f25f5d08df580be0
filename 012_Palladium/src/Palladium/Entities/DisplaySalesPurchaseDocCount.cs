/*
 * Flat container of dashboard figures: a monetary amount and a document count for sales and
 * purchase invoices, orders and quotes, each in a plain and a Total variant, plus task and
 * approval counters. No logic here computes any value; callers fill the fields, and any field left
 * unset reads as 0, not as missing.
 */
using System.Data.Common;

namespace Palladium.Entities
{
    public class DisplaySalesPurchaseDocCount : BaseEntity
    {
        public DisplaySalesPurchaseDocCount()
        {
        }

        /// <summary>
        /// Amounts are decimal and counts are int; each plain/Total pair is two separate fields,
        /// and nothing here keeps them consistent with each other.
        /// </summary>
        public decimal SalesInvoiceAmount { get; set; }
        public decimal SalesInvoiceTotalAmount { get; set; }
        public decimal SalesOrderAmount { get; set; }
        public decimal SalesOrderTotalAmount { get; set; }
        public decimal SalesQuoteAmount { get; set; }
        public decimal SalesQuoteTotalAmount { get; set; }
        public decimal PurchaseInvoiceAmount { get; set; }
        public decimal PurchaseInvoiceTotalAmount { get; set; }
        public decimal PurchaseOrderAmount { get; set; }
        public decimal PurchaseOrderTotalAmount { get; set; }
        public decimal PurchaseQuoteAmount { get; set; }
        public decimal PurchaseQuoteTotalAmount { get; set; }
        public int SalesInvoiceCount { get; set; }
        public int SalesInvoiceTotalCount { get; set; }
        public int SalesOrderCount { get; set; }
        public int SalesOrderTotalCount { get; set; }
        public int SalesQuoteCount { get; set; }
        public int SalesQuoteTotalCount { get; set; }
        public int PurchaseInvoiceCount { get; set; }
        public int PurchaseInvoiceTotalCount { get; set; }
        public int PurchaseOrderCount { get; set; }
        public int PurchaseOrderTotalCount { get; set; }
        public int PurchaseQuoteCount { get; set; }
        public int PurchaseQuoteTotalCount { get; set; }
        /// <summary>
        /// The task and approval counters are independent integers; nothing checks, for example,
        /// that OverdueTask does not exceed OpenTask.
        /// </summary>
        public int OpenTask { get; set; }
        public int OverdueToday { get; set; }
        public int InProgressTask { get; set; }
        public int OverdueTask { get; set; }
        public int OutstandingPOApproveCount { get; set; }
        public int RequisitionApproveCount { get; set; }
        public int CreditNoteCount { get; set; }
        public int CreditRequestApproveCount { get; set; }
        public int JournalEntryApproveCount { get; set; }

    }
}
