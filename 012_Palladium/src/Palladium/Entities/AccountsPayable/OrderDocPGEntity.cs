/*
 * Carries one order document's header as plain auto-properties: identifiers, dates, vendor and
 * ship-to text, totals, currency data, twelve free-text fields, status flags and weights. It
 * derives from BaseEntity, but none of its setters call OnPropertyChanged, so this class announces
 * no value that changes after binding.
 */
using System;


namespace Palladium.Entities.AccountsPayable
{
    public class OrderDocPGEntity : BaseEntity
    {
        public string OrdPGDocID { get; set; }
        public long InvTrackID { get; set; }
        public long JourID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public DateTime Required { get; set; }
        public string UserName { get; set; }
        public string VendName { get; set; }
        public string ShipTo { get; set; }
        public string VendDesc { get; set; }
        /// <summary>
        /// SubTotal, VAT and Total are independent stored values; nothing here recomputes Total
        /// from the other two or from DiscAmt.
        /// </summary>
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public bool IsFromPO { get; set; }
        public string OrdPDocID { get; set; }
        public string Notes { get; set; }
        public bool Printed { get; set; }
        public bool Emailed { get; set; }
        public bool Cleared { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        /// <summary>
        /// The F-suffixed amounts sit beside Currency, IsForeign and Exchange, but this class does
        /// not derive them from the matching amounts without the suffix.
        /// </summary>
        public decimal SubTotalF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }
        public decimal Exchange { get; set; }
        public string Term { get; set; }
        /// <summary>
        /// Dept is nullable, so a missing department reads as null rather than zero.
        /// </summary>
        public Int32? Dept { get; set; }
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
        /// These formatted strings are set separately from the decimals they sit beside; updating
        /// SubTotal leaves SubFormated unchanged.
        /// </summary>
        public string SubFormated { get; set; }
        public string VATFormatted { get; set; }
        public string TotFormatted { get; set; }
        public string BoughtFrom { get; set; }
        public decimal DiscPerc { get; set; }
        public decimal DiscAmt { get; set; }
        public decimal DiscAmtF { get; set; }
        public string DiscFormatted { get; set; }
        public string OrdFQDocID { get; set; }
        public bool FQConvert { get; set; }
        public bool SOCopy { get; set; }
        public bool SOCopyMulti { get; set; }
        public string StatusTypeCode { get; set; }
        public bool Bookmark { get; set; }
        public string AddInfo { get; set; }
        public string Reference { get; set; }
        public decimal NetItemWeight { get; set; }
        public decimal NetVolumetricWeight { get; set; }
        public int RevisionNumber { get; set; }
        /// <summary>
        /// PutAwayCompleted has three states: true, false, and null when it has not been set.
        /// </summary>
        public bool? PutAwayCompleted { get; set; }
        public string CustName { get; set; }
    }
}
