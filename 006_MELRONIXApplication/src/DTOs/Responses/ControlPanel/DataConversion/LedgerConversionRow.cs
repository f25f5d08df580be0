namespace MELRONIX.Application.DTOs.Responses.ControlPanel.DataConversion;

/// <summary>
/// One converted ledger row; debit and credit each hold a positive amount in their own column.
/// </summary>
public sealed class LedgerConversionRow
{
    public string AccountNumber { get; set; } = string.Empty;
    public int AccountType { get; set; }
    public DateTime TransactionDate { get; set; }
    public string Source { get; set; } = string.Empty;
    public string Reference { get; set; } = string.Empty;
    public decimal Debit { get; set; }
    public decimal Credit { get; set; }
    public decimal ForeignDebit { get; set; }
    public decimal ForeignCredit { get; set; }
    public string Currency { get; set; } = string.Empty;
    public decimal ExchangeRate { get; set; } = 1M;
    public bool IsOpeningBalance { get; set; }
}
