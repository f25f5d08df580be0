/*
 * Summarises one purchase document for a listing: number, reference, dates, total and amount due.
 * Both dates are nullable, and IsSummary is a caller-set flag.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PurchasesDocInfoEntity : BaseEntity
    {
        public string Document { get; set; }
        public string Reference { get; set; }
        public DateTime? DocumentDate { get; set; }
        public DateTime? RequiredDate { get; set; }
        public decimal Total { get; set; }
        public decimal AmountDue { get; set; }
        public bool IsSummary { get; set; }
    }
}
