/*
 * One tax journal record linking a TaxID and JournalID to a document, a VendCustName and a user.
 * It holds Amount, VAT and Total, their F-suffixed counterparts and an Exchange value. No property
 * computes another, so Total is not derived from Amount and VAT here. Dept is nullable.
 */
using System;

namespace Palladium.Entities
{
   public class TaxEntity : BaseEntity
    {
        public long TaxID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string InvOrPayID { get; set; }
        public long JournalID { get; set; }
        public string VendCustName { get; set; }
        public string DocNumber { get; set; }
        public decimal Amount { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public byte Module { get; set; }
        public byte Type { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal AmountF { get; set; }
        public decimal VATF { get; set; }
        public decimal TotalF { get; set; }
        public decimal Exchange { get; set; }
        public int? Dept { get; set; }
    }
}
