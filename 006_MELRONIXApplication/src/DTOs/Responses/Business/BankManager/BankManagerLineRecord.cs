/*
 * A flat row for one bank manager journal line. It holds identifying fields, local amounts with
 * foreign counterparts, tax, and withholding tax values. Members such as JournalId, GroupId,
 * Department and ExchangeRate are nullable, so they can be absent. The decimal amounts default to
 * zero and DocumentId and UserName default to empty.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.Business.BankManager;

public sealed class BankManagerLineRecord
{
    public long LineNumber { get; set; }
    public long? JournalId { get; set; }
    public DateTime JournalDate { get; set; }
    public string? DocumentType { get; set; }
    public string? AccountType { get; set; }
    public string? AccountName { get; set; }
    public int? Department { get; set; }
    public string? Comment { get; set; }
    public string? Reference { get; set; }
    public long? GroupId { get; set; }
    public string? Source { get; set; }
    public decimal Debits { get; set; }
    public decimal Credits { get; set; }
    public decimal Amount { get; set; }
    public decimal Tax { get; set; }
    public decimal Total { get; set; }
    public string? TaxCode { get; set; }
    /// <summary>
    /// Tax object data kept as opaque nullable bytes; nothing in this type reads or interprets
    /// them.
    /// </summary>
    public byte[]? TaxObject { get; set; }
    public string? Currency { get; set; }
    public decimal? ExchangeRate { get; set; }
    public bool IsForeign { get; set; }
    /// <summary>
    /// Foreign-currency counterparts of the local Debits, Credits, Amount, Tax and Total fields,
    /// each defaulting to zero.
    /// </summary>
    public decimal DebitsForeign { get; set; }
    public decimal CreditsForeign { get; set; }
    public decimal AmountForeign { get; set; }
    public decimal TaxForeign { get; set; }
    public decimal TotalForeign { get; set; }
    public bool Posted { get; set; }

    public string DocumentId { get; set; } = string.Empty;
    public string UserName { get; set; } = string.Empty;
    public string? BankCode { get; set; }
    /// <summary>
    /// Withholding tax fields: the code, the percentage, local and foreign amounts, and whether the
    /// amount was entered manually.
    /// </summary>
    public bool IsWithholdingTax { get; set; }
    public string? WithholdingTaxCode { get; set; }
    public decimal WithholdingTaxPercentage { get; set; }
    public decimal WithholdingTaxAmount { get; set; }
    public decimal WithholdingTaxForeignAmount { get; set; }
    public bool IsManualWithholdingTaxAmount { get; set; }
}
