/*
 * Holds one Bank Manager batch line as plain settable data with no behaviour; every string starts
 * empty, TaxObject starts null and ExchangeRate starts at 1m.
 */
namespace MELRONIX.Domain.Models.Business.BankManager;

/// <summary>
/// One line of a Bank Manager batch; AccountName may carry a department as "account/department".
/// </summary>
public sealed class BankManagerBatchLine
{
    public long JournalId { get; set; }
    public DateTime JournalDate { get; set; }
    public string DocumentType { get; set; } = string.Empty;
    public string AccountType { get; set; } = string.Empty;
    public string AccountName { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public string Reference { get; set; } = string.Empty;
    public long GroupId { get; set; }
    public decimal Amount { get; set; }
    public decimal Tax { get; set; }
    public decimal Total { get; set; }
    public string TaxCode { get; set; } = string.Empty;
    /// <summary>
    /// The only reference member with no initializer, so it stays null until set.
    /// </summary>
    public byte[] TaxObject { get; set; }
    public string Currency { get; set; } = string.Empty;
    /// <summary>
    /// Starts at 1m rather than the decimal default of 0, so an unset rate is 1.
    /// </summary>
    public decimal ExchangeRate { get; set; } = 1m;
    public bool IsForeign { get; set; }
    public bool Posted { get; set; }
    public string BankCode { get; set; } = string.Empty;
}
