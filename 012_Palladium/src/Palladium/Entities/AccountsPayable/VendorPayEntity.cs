/*
 * Vendor payment record on BaseEntity: IDs, dates, user, vendor, source, bank account as both text
 * and int, amount, deposit, pay method and reversal flags. It also carries three amount groups:
 * vendor foreign amounts with Exchange, bank-side amounts with BankExchange and BankCurrency, and
 * WH-prefixed tax code, percentage and amounts.
 */
using System;

namespace Palladium.Entities.AccountsPayable
{
    public class VendorPayEntity : BaseEntity
    {
        public long VendPayID { get; set; }
        public DateTime SystemDate { get; set; }
        public DateTime JournalDate { get; set; }
        public string UserName { get; set; }
        public long JourID { get; set; }
        public string VendName { get; set; }
        public string Source { get; set; }
        public string BankAcct { get; set; }
        public int BankAcctInt { get; set; }
        public decimal Amount { get; set; }
        public bool IsReversed { get; set; }
        public bool IsReversal { get; set; }
        public string Comment { get; set; }
        public int PayBy { get; set; } //0=Cheque, 1=EFT, 2=Cash, 3=Credit card
        public string PayByStr { get; set; } //0=Cheque, 1=EFT, 2=Cash, 3=Credit card
        public decimal Deposit { get; set; }
        public int? Dept { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// IsForeign, Exchange, AmountF and DepositF form the foreign set. Nothing here derives
        /// AmountF from Amount and Exchange, so callers fill both consistently.
        /// </summary>
        public bool IsForeign { get; set; }
        public decimal Exchange { get; set; }
        public decimal AmountF { get; set; }
        public decimal DepositF { get; set; }
        public bool IsFromInvPaymt { get; set; }
        /// <summary>
        /// The bank-side group is separate from the vendor-side group, so a payment can hold a bank
        /// currency and rate different from Currency and Exchange.
        /// </summary>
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
        public string Reference { get; set; }

    }

}
