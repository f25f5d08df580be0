/*
 * Models a paged credit note listing for EFRIS: RerutnClass pairs a page block with a list of
 * ResCreditNote records. Each record holds the original and new invoice numbers, reference,
 * approval status, amounts, currency, and buyer and seller identities, all as strings. RefDebit
 * and payWay are small shapes for a reference number and a payment line.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class ResCreditNote
    {
        public string id { get; set; }
        public string oriInvoiceNo { get; set; }
        public string invoiceNo { get; set; }
        public string referenceNo { get; set; }
        public string approveStatus { get; set; }
        public string applicationTime { get; set; }
        public string invoiceApplyCategoryCode { get; set; }
        public string grossAmount { get; set; }
        public string oriGrossAmount { get; set; }
        public string currency { get; set; }
        public string taskId { get; set; }
        public string buyerTin { get; set; }
        public string buyerBusinessName { get; set; }
        public string buyerLegalName { get; set; }
        public string tin { get; set; }
        public string businessName { get; set; }
        public string legalName { get; set; }
        public string waitingDate { get; set; }
        public string dataSource { get; set; }
    }

    public class RerutnClass
    {
        public page page { get; set; }
        public List<ResCreditNote> records { get; set; }
    }

    public class RefDebit
    {
        public string referenceNo { get; set; }
    }

    public class payWay
    {
        public string paymentMode { get; set; }
        public string paymentAmount { get; set; }
        public string orderNumber { get; set; }
    }

    /// <summary>
    /// Paging values are strings, so page numbers and counts need parsing before any arithmetic.
    /// </summary>
    public class page
    {
        public string pageNo { get; set; }
        public string pageSize { get; set; }
        public string totalSize { get; set; }
        public string pageCount { get; set; }
    }
}
