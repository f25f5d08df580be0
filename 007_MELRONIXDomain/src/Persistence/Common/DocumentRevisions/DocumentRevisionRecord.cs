/*
 * Holds one saved revision of a document header, with sales, purchase and contract members side by
 * side plus revision number, date and creator. Most value-typed members are nullable, so a
 * revision can record that a value was absent instead of defaulting it to zero, false or
 * DateTime.MinValue.
 */
using System;

namespace MELRONIX.Domain.Persistence.Common.DocumentRevisions
{
    public class DocumentRevisionRecord
    {
        /// <summary>
        /// Id is a non-nullable long, so a new record reads as zero until one is assigned.
        /// </summary>
        public long Id { get; set; }
        public string InvDocId { get; set; }
        public long? InvTrackId { get; set; }
        public long? JourId { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime? Required { get; set; }
        public string UserName { get; set; }
        public string CustName { get; set; }
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// SubTotal, VAT, Total, DiscAmt and DiscAmtF are non-nullable while their foreign and
        /// percentage neighbours are nullable, so copying from SalesInvoiceRecord needs no null
        /// handling for these, but copying back needs a choice for null.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public bool? FromSO { get; set; }
        public string OrdDocId { get; set; }
        public bool? HistoryTrans { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Printed and Emailed are the only plain bool flags; every other flag here is bool?, with
        /// null meaning no value.
        /// </summary>
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public int? PaidBy { get; set; }
        public string Account { get; set; }
        public string SalesName { get; set; }
        public string AddInfo { get; set; }
        public bool? Reserved { get; set; }
        public string Currency { get; set; }
        public bool? IsForeign { get; set; }
        public decimal? SubTotalF { get; set; }
        public decimal? VATF { get; set; }
        public decimal? TotalF { get; set; }
        public decimal? Exchange { get; set; }
        public string Term { get; set; }
        public int? Dept { get; set; }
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
        public string VATFormatted { get; set; }
        public string TotFormatted { get; set; }
        /// <summary>
        /// Field13 and Field14 are nullable here but non-nullable DateTime on SalesInvoiceRecord
        /// and SalesOrderRecord, so copying into those needs a fallback for null.
        /// </summary>
        public DateTime? Field13 { get; set; }
        public DateTime? Field14 { get; set; }
        public decimal? DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public string DiscFormatted { get; set; }
        public string OrdFQDocId { get; set; }
        public string StatusTypeCode { get; set; }
        public string CNReasonCode { get; set; }
        public bool? Bookmark { get; set; }
        public DateTime? SystemDateTime { get; set; }
        /// <summary>
        /// PaidByCode is a string, while PaidBy beside it is an int? and SalesInvoiceRecord carries
        /// PaidByName; the three are not linked here.
        /// </summary>
        public string PaidByCode { get; set; }
        public int? SentDoc { get; set; }
        public string VATNumber { get; set; }
        public string DelMethodCode { get; set; }
        public decimal? TotalWeight { get; set; }
        public decimal? TotalVolWeight { get; set; }
        public decimal? DeliveryCost { get; set; }
        public decimal? DeliveryCostF { get; set; }
        public string DeliveryCostFormatted { get; set; }
        /// <summary>
        /// RevisionNumber is an int? like the one on the sales records; RevisionDate and
        /// UserCreated have no counterpart on them.
        /// </summary>
        public int? RevisionNumber { get; set; }
        public DateTime? RevisionDate { get; set; }
        public string UserCreated { get; set; }
        public bool? IsRepair { get; set; }
        public string VendName { get; set; }
        public string BoughtFrom { get; set; }
        public bool? FQConvert { get; set; }
        public bool? SOCopy { get; set; }
        public bool? SOCopyMulti { get; set; }
        public string VendInNo { get; set; }
        public bool? FromPO { get; set; }
        public decimal? NetItemWeight { get; set; }
        public decimal? NetVolumetricWeight { get; set; }
        public string SourceMOP { get; set; }
        public bool? Cleared { get; set; }
        public string OrdRFQDocId { get; set; }
        public bool? RFQConvert { get; set; }
        public string OrdPDocId { get; set; }
        public int? Module { get; set; }
        public string SOReasonCode { get; set; }
        public string DelNoteNo { get; set; }
        public string ContractTo { get; set; }
        public string ContBillType { get; set; }
        public bool? AllowAnnualIncrease { get; set; }
        /// <summary>
        /// ContractPriceIncrease is an int?, so it holds whole numbers only and a fractional
        /// increase such as 2.5 cannot be stored.
        /// </summary>
        public int? ContractPriceIncrease { get; set; }
        public DateTime? IncreaseStartDate { get; set; }
        public bool? Inactive { get; set; }
        public string StoreNumber { get; set; }
        public string EDI { get; set; }
    }
}
