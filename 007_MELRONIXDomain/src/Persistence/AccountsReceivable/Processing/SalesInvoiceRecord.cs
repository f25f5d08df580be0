/*
 * Holds one sales invoice header as a flat, mutable record: identifiers, dates, parties, local and
 * foreign totals, discount and delivery figures, numbered custom fields and status flags. Each
 * member is an auto-property with no initializer or validation, so strings start null, numbers
 * zero, flags false and non-nullable dates DateTime.MinValue.
 */
using System;

namespace MELRONIX.Domain.Persistence.AccountsReceivable.Processing
{
    public class SalesInvoiceRecord
    {
        public string InvoiceDocumentNumber { get; set; }
        /// <summary>
        /// InvoiceTrackingID and JournalID are nullable, so a record with no tracking or journal
        /// link can be told apart from one whose id is zero.
        /// </summary>
        public long? InvoiceTrackingID { get; set; }
        public long? JournalID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime RequiredDate { get; set; }
        public string UserName { get; set; }
        public string CustomerName { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// SubTotal, VAT and Total are independent setters; nothing here recalculates Total when
        /// SubTotal or VAT changes, so 100 and 15 give 115 only if the caller sets it.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public bool IsFromSalesOrder { get; set; }
        public string OrderDocumentNumber { get; set; }
        public bool IsHistoryTransaction { get; set; }
        public string Notes { get; set; }
        public bool IsPrinted { get; set; }
        public bool IsEmailed { get; set; }
        public int PaidBy { get; set; }
        public string Account { get; set; }
        public string SalesName { get; set; }
        public string AdditionalInformation { get; set; }
        public bool IsReserved { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// The foreign amounts are stored as given; nothing here derives them from the local
        /// amounts and ExchangeRate.
        /// </summary>
        public decimal SubTotalForeign { get; set; }
        public decimal VATForeign { get; set; }
        public decimal TotalForeign { get; set; }
        public decimal ExchangeRate { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Department is nullable, so an invoice can carry no department rather than department
        /// zero.
        /// </summary>
        public int? Department { get; set; }
        /// <summary>
        /// Field1 to Field12 are strings, while Field13 and Field14 are non-nullable DateTime
        /// values that cannot represent an absent date.
        /// </summary>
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
        /// <summary>
        /// The formatted strings are separate from the decimals they sit beside and are not updated
        /// when those change.
        /// </summary>
        public string SubTotalFormatted { get; set; }
        public string VATFormatted { get; set; }
        public string TotalFormatted { get; set; }
        public DateTime Field13 { get; set; }
        public DateTime Field14 { get; set; }
        public decimal DiscountPercentage { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal DiscountAmountForeign { get; set; }
        public string DiscountFormatted { get; set; }
        public string OrderForeignCurrencyDocumentNumber { get; set; }
        public string StatusTypeCode { get; set; }
        public string CreditNoteReasonCode { get; set; }
        public bool IsBookmarked { get; set; }
        public DateTime SystemDateTime { get; set; }
        public string PaidByName { get; set; }
        public int SentDocument { get; set; }
        public string VATNumber { get; set; }
        public string DeliveryMethodCode { get; set; }
        public decimal TotalWeight { get; set; }
        public decimal TotalVolumeWeight { get; set; }
        public decimal DeliveryCost { get; set; }
        public decimal DeliveryCostForeign { get; set; }
        public string DeliveryCostFormatted { get; set; }
        public bool HasShipmentsAuditTrail { get; set; }
        public int? RevisionNumber { get; set; }
        public string StoreNumber { get; set; }
        public string EDINumber { get; set; }
        public bool IsPODNotRequired { get; set; }
        public int SalesAccrualProcess { get; set; }
        public bool IsFromWorkshop { get; set; }
        /// <summary>
        /// IsNewsSubscribed is a nullable bool, unlike the other flags here, so it has a third,
        /// unset state.
        /// </summary>
        public bool? IsNewsSubscribed { get; set; }
        public string Email { get; set; }
        public int? DocumentSourceModules { get; set; }
        public string LPO { get; set; }
    }
}
