/*
 * Holds one sales order header as a flat, mutable record, shaped like SalesInvoiceRecord but with
 * members such as DocType, cleared and layby flags, signatures and a session id. Each member is an
 * auto-property without initializer, so strings and byte arrays start null and non-nullable dates
 * start at DateTime.MinValue.
 */
using System;

namespace MELRONIX.Domain.Persistence.AccountsReceivable.Processing
{
    public class SalesOrderRecord
    {
        public string DocumentNumber { get; set; }
        /// <summary>
        /// DocType is a byte, so it holds only values from 0 to 255.
        /// </summary>
        public byte DocType { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public string UserName { get; set; }
        public string CustomerName { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Vat { get; set; }
        public decimal Total { get; set; }
        public string Notes { get; set; }
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public bool Cleared { get; set; }
        public string SalesPerson { get; set; }
        public string AdditionalInformation { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// Foreign figures use an F suffix here, such as SubTotalF, VatF and TotalF, where
        /// SalesInvoiceRecord spells out Foreign, so names do not match between the two records.
        /// </summary>
        public decimal SubTotalF { get; set; }
        public decimal VatF { get; set; }
        public decimal TotalF { get; set; }
        /// <summary>
        /// Exchange is stored as given; no amount here is recalculated from it.
        /// </summary>
        public decimal Exchange { get; set; }
        public string Term { get; set; }
        public int? Department { get; set; }
        public string Field1 { get; set; }
        public string Field2 { get; set; }
        public string Field3 { get; set; }
        public string Field4 { get; set; }
        public string Field5 { get; set; }
        public string Field6 { get; set; }
        public string Field7 { get; set; }
        public string Field8 { get; set; }
        public string Field9 { get; set; }
        public string Field10 { get; set; }
        public string Field11 { get; set; }
        public string Field12 { get; set; }
        public string SubFormated { get; set; }
        public string VatFormatted { get; set; }
        public string TotFormatted { get; set; }
        public DateTime Field13 { get; set; }
        public DateTime Field14 { get; set; }
        public decimal DiscountPercentage { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountAmountF { get; set; }
        public string DiscountFormatted { get; set; }
        public string FreehandQuoteDocumentId { get; set; }
        public string StatusTypeCode { get; set; }
        public bool Bookmark { get; set; }
        public string CreditNoteReasonCode { get; set; }
        public bool IsRepair { get; set; }
        public string DeliveryMethodCode { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolWeight { get; set; }
        public string SOReasonCode { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCostF { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public bool ShipmentsAuditTrail { get; set; }
        public int? RevisionNumber { get; set; }
        public bool IsLayby { get; set; }
        public string StoreNumber { get; set; }
        public string EDI { get; set; }
        /// <summary>
        /// CustomerSignature and DocumentSignature are byte arrays held by reference, so assigning
        /// one shares the array rather than copying it.
        /// </summary>
        public byte[] CustomerSignature { get; set; }
        public bool IsFromWorkshop { get; set; }
        /// <summary>
        /// NewsSubscribed is a plain bool here, while SalesInvoiceRecord uses bool? for
        /// IsNewsSubscribed, so converting between them must pick a value for null.
        /// </summary>
        public bool NewsSubscribed { get; set; }
        public string Email { get; set; }
        public byte[] DocumentSignature { get; set; }
        /// <summary>
        /// SessionId and RowUpdated are nullable, so an unset value stays null rather than
        /// Guid.Empty or DateTime.MinValue.
        /// </summary>
        public Guid? SessionId { get; set; }
        public DateTime? RowUpdated { get; set; }
        public string OriginalDocumentId { get; set; }
    }
}
