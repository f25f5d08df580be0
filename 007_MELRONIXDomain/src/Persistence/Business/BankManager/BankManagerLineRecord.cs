/*
 * Holds one bank manager batch line: journal link, account, amounts and tax in local and foreign
 * currency, posting state and withholding tax figures.
 */
using System;

namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class BankManagerLineRecord
    {
        /// <summary>
        /// Only DocumentId and UserName start as empty strings; the other strings start null.
        /// </summary>
        public string DocumentId { get; set; } = string.Empty;
        public long LineNumber { get; set; }
        /// <summary>
        /// JournalId, GroupId, Department and ExchangeRate are nullable, so an unset value differs
        /// from zero, and ExchangeRate may be null rather than one.
        /// </summary>
        public long? JournalId { get; set; }
        public DateTime JournalDate { get; set; }
        public string DocumentType { get; set; }
        public string AccountType { get; set; }
        public string AccountName { get; set; }
        public int? Department { get; set; }
        public string Comment { get; set; }
        public string Reference { get; set; }
        public long? GroupId { get; set; }
        public string Source { get; set; }
        /// <summary>
        /// Debits, Credits, Amount, Tax and Total are stored independently; nothing here derives
        /// Total from Amount plus Tax.
        /// </summary>
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
        public decimal Amount { get; set; }
        public decimal Tax { get; set; }
        public decimal Total { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// TaxObject is a raw byte array whose content is not interpreted here.
        /// </summary>
        public byte[] TaxObject { get; set; }
        public string UserName { get; set; } = string.Empty;
        public string Currency { get; set; }
        public decimal? ExchangeRate { get; set; }
        public bool IsForeign { get; set; }
        public decimal DebitsForeign { get; set; }
        public decimal CreditsForeign { get; set; }
        public decimal AmountForeign { get; set; }
        public decimal TaxForeign { get; set; }
        public decimal TotalForeign { get; set; }
        public bool Posted { get; set; }
        public string BankCode { get; set; }
        public bool IsWithholdingTax { get; set; }
        public string WithholdingTaxCode { get; set; }
        public decimal WithholdingTaxPercentage { get; set; }
        public decimal WithholdingTaxAmount { get; set; }
        public decimal WithholdingTaxForeignAmount { get; set; }
        public bool IsManualWithholdingTaxAmount { get; set; }
    }
}
