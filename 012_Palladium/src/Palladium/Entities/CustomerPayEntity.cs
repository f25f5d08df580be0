/*
 * Record of one customer payment with journal data, bank account, pay-by choice, deposit, currency
 * and withholding tax fields. All are plain properties with no change notices.
 */
using System;

namespace Palladium.Entities
{
    public class CustomerPayEntity : BaseEntity
    {
        public Int64 CustPayID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public Int64 JourID { get; set; }
        public string CustName { get; set; }
        public string Source { get; set; }
        public string BankAcct { get; set; }
        public int BankAcctInt { get; set; }
        /// <summary>
        /// Each F-suffixed amount has an unsuffixed twin, and the bank amounts have their own
        /// BankExchange. Nothing here computes one value from another using Exchange, so callers
        /// must set both sides.
        /// </summary>
        public decimal Amount { get; set; }
        public Boolean IsReversed { get; set; }
        public Boolean IsReversal { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// PayBy and PayByStr, like BankAcct and BankAcctInt, are separate members that are not
        /// kept in step.
        /// </summary>
        public int PayBy { get; set; }
        public string PayByStr { get; set; }
        public decimal Deposit { get; set; }
        public int? Dept { get; set; }
        public string Currency { get; set; }
        public Boolean IsForeign { get; set; }
        public decimal Exchange { get; set; }
        public decimal AmountF { get; set; }
        public decimal DepositF { get; set; }
        public bool IsFromInvPaymt { get; set; }
        public bool IsForeignBank { get; set; }
        public decimal BankExchange { get; set; }
        public string BankCurrency { get; set; }
        public decimal BankAmount { get; set; }
        public decimal BankAmountF { get; set; }
        public string WHTaxCode { get; set; }

        public decimal WHPerc { get; set; }
        public decimal WHAmt { get; set; }
        public decimal WHAmtF { get; set; }
        public string PaidBy { get; set; }
        public bool IsPrinted { get; set; }
    }
}
