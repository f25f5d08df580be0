/*
 * Holds a payment approval header: vendor, dates, user, currency and exchange, prepayment and
 * withholding fields, and a comment. It does not derive from BaseEntity, so no member raises
 * change notification.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class PaymentApprovalsEntity
    {
        public long VendPayApprovalID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; } 
        public string VendName { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal Amount { get; set; }
        public decimal Exchange { get; set; }
        public decimal AmountF { get; set; }
        public decimal Prepayment { get; set; }
        public decimal PrepaymentF { get; set; }
        public bool PrepaymentUsed { get; set; } 
        public string WHTaxCode { get; set; }
        public decimal WHPerc { get; set; }
        public decimal WHAmt { get; set; }
        public decimal WHAmtF { get; set; }
        public string Comment { get; set; }
        public string VendDesc { get; set; }
        /// <summary>
        /// ApprovedAmount is a string here but a nullable decimal on PaymentApprovalsDTEntity, so
        /// moving a value between the two needs a conversion.
        /// </summary>
        public string ApprovedAmount { get; set; }

    }
}
