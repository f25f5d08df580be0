// SOAP API request and response shapes of the GL service, written from the 009 GLSoapAPIService and the 014 SoapAPIController that use them.
using System;
using System.Collections.Generic;

namespace Palladium.Entities.SoapAPI.GL
{
    /// <summary>A journal entry as posted by a client.</summary>
    public class JournalEntryDocument
    {
        public string UserName { get; set; }
        public string DocNo { get; set; }
        /// <summary>
        /// DocDate is a non-nullable DateTime, so a document that leaves it out carries
        /// DateTime.MinValue, not null.
        /// </summary>
        public DateTime DocDate { get; set; }
        public string Comment { get; set; }
        public string CurrencyCode { get; set; }
        /// <summary>
        /// Nullable, so a missing rate (null) can be told apart from an explicit rate of zero.
        /// </summary>
        public decimal? ExchangeRate { get; set; }
        /// <summary>
        /// Lines has no initializer and is null until a value is assigned, so code that reads it
        /// must allow for a document with no line list at all.
        /// </summary>
        public List<JournalEntryDocumentLine> Lines { get; set; }
    }

    public class JournalEntryDocumentLine
    {
        public int LineNo { get; set; }
        public string Module { get; set; }
        public string AccountNumber { get; set; }
        public string GLAccountNumber { get; set; }
        public string Department { get; set; }
        public string Reference { get; set; }
        public string LineComment { get; set; }
        /// <summary>
        /// Debit and Credit are separate non-nullable amounts that default to 0, so a line that
        /// sets only one side leaves the other at zero.
        /// </summary>
        public decimal Debit { get; set; }
        public decimal Credit { get; set; }
        public decimal AmountExcl { get; set; }
        public decimal TaxAmount { get; set; }
    }

    /// <summary>A cash book batch (receipts and payments) as posted by a client.</summary>
    public class ReceiptAndPaymentJournalDocument
    {
        public string UserName { get; set; }
        public string DocNo { get; set; }
        public DateTime DocDate { get; set; }
        public string AccountNumber { get; set; }
        public string Comment { get; set; }
        public string CurrencyCode { get; set; }
        public string UpdateMethod { get; set; }
        /// <summary>
        /// Payments and receipts come in two separate lists, and each is null unless assigned; both
        /// share the RPJLine shape.
        /// </summary>
        public List<RPJLine> PaymentLines { get; set; }
        public List<RPJLine> ReceiptLines { get; set; }
    }

    public class RPJLine
    {
        public string AccountNumber { get; set; }
        public string Reference { get; set; }
        public string LineComment { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// A line holds a single Amount with no debit and credit split, unlike
        /// JournalEntryDocumentLine.
        /// </summary>
        public decimal Amount { get; set; }
    }

    /// <summary>The account and options of a general ledger balance enquiry.</summary>
    public class GeneralLedgerFilter
    {
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
        public string Options { get; set; }
        public string SortedBy { get; set; }
        /// <summary>
        /// Non-nullable, so an enquiry that leaves out AsAt defaults to DateTime.MinValue.
        /// </summary>
        public DateTime AsAt { get; set; }
        public bool UnallocTransactions { get; set; }
        public bool OptJournalRange { get; set; }
        /// <summary>
        /// The journal range bounds are plain ints that default to 0 and sit beside the
        /// OptJournalRange flag.
        /// </summary>
        public int JourIDStart { get; set; }
        public int JourIDEnd { get; set; }
        /// <summary>
        /// AccountLines is a list alongside the single AccountNumber and is null unless assigned.
        /// </summary>
        public List<GeneralLedgerFilterLine> AccountLines { get; set; }
    }

    public class GeneralLedgerFilterLine
    {
        public int LineNo { get; set; }
        public string AccountNumber { get; set; }
        public string AccountName { get; set; }
    }

    /// <summary>One row of a general ledger balance enquiry; the amounts are sent as text.</summary>
    public class GeneralLedgerBalanceResult
    {
        public int Group { get; set; }
        public string AcctType { get; set; }
        public string Account { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Date is held as text, not as a DateTime.
        /// </summary>
        public string Date { get; set; }
        public string Comment { get; set; }
        public string Source { get; set; }
        public string Journal { get; set; }
        /// <summary>
        /// Debits, Credits and Amount are strings here, while GeneralLedgerTransactions holds the
        /// same names as decimals, so moving a value from one to the other needs an explicit
        /// conversion to text.
        /// </summary>
        public string Debits { get; set; }
        public string Credits { get; set; }
        public string Amount { get; set; }
    }

    /// <summary>A row of procedure GetAccountBalanceAndType.</summary>
    public class AccountBalanceAndType
    {
        public int AccType { get; set; }
        /// <summary>
        /// A non-nullable decimal, so a missing balance reads as 0.
        /// </summary>
        public decimal OpenBalance { get; set; }
    }

    /// <summary>A row of procedure GetGeneralLedgerTransactions.</summary>
    public class GeneralLedgerTransactions
    {
        public string Comment { get; set; }
        public string Source { get; set; }
        public decimal Amount { get; set; }
        public decimal Debits { get; set; }
        public decimal Credits { get; set; }
    }

    public class GeneralLedgerAccountMasterfileFilter
    {
        public string AccountNumber { get; set; }
    }

    /// <summary>A row of procedure GetGLAccountMasterDetails.</summary>
    public class GeneralLedgerAccountMasterfileResult
    {
        public string GLNumber { get; set; }
        public string Description { get; set; }
    }
}
