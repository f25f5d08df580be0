/*
 * Holds one row of a purchase-document picker, mixing several document identifiers, vendor and
 * customer text, totals, twelve free-text fields and paging counts. It is a plain property bag: no
 * member is derived from another, so callers set each value themselves.
 */
using System;

namespace Palladium.Entities
{
    public class PurchaseDocPickerCustomEntity : BaseEntity
    {
        public string VendorName { get; set; }
        public string VendorDescription { get; set; }
        public DateTime JournalDate { get; set; }
        public string OrdPDocID { get; set; }
        public string InvPDocID { get; set; }
        public string OrdPGDocID { get; set; }
        public string Reference { get; set; }
        /// <summary>
        /// Total and TotalF are independent; even with IsForeign set, nothing here converts one
        /// into the other.
        /// </summary>
        public decimal Total { get; set; }
        public bool IsForeign { get; set; }
        public decimal TotalF { get; set; }
        public string Currency { get; set; }
        public string Location { get; set; }
        public decimal DiscPerc { get; set; }
        public string Department { get; set; }
        /// <summary>
        /// Amount is a string, unlike the decimal Total, TotalF and NewTotal, so it holds text
        /// rather than a number ready for arithmetic.
        /// </summary>
        public string Amount { get; set; }
        public string VendInvNo { get; set; }
        public string CustomerName { get; set; }
        public string CustomerDescription { get; set; }
        public string InvDocID { get; set; }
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
        public string SoldTo { get; set; }
        public string ShipTo { get; set; }
        public decimal NewTotal { get; set; }
        public string OrdDocID { get; set; }
        public bool IsBookmark { get; set; }
        /// <summary>
        /// TotalPages and TotalRows sit on the row itself rather than in a separate result type, so
        /// every row object carries its own copy of the counts.
        /// </summary>
        public int TotalPages { get; set; }
        public int TotalRows { get; set; }
        public string UserName { get; set; }
        public bool PutAwayCompleted { get; set; }
    }
}
