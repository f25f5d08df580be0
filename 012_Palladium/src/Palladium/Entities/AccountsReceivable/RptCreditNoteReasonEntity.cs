/*
 * Holds one report row for a credit note with its reason code: document ID, date, user, customer,
 * reference, subtotal, VAT and total, and a sales name.
 */
using System;

namespace Palladium.Entities.AccountsReceivable
{
    public class RptCreditNoteReasonEntity : BaseEntity
    {
        public string InvDocID { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public string CustName { get; set; }
        public string CustDesc { get; set; }
        public string Reference { get; set; }
        public decimal SubTotal { get; set; }
        public decimal VAT { get; set; }
        public decimal Total { get; set; }
        public string CNReasonCode { get; set; }
        public string SalesName { get; set; }
    }
}
