namespace MELRONIX.Domain.Models.Business.BankManager;

/// <summary>
/// Header of a Bank Manager batch: the bank account, date, user and currency it is entered in.
/// </summary>
public sealed class BankManagerBatchHeader
{
    public string BankAccountNumber { get; set; } = string.Empty;
    public DateTime DocumentDate { get; set; }
    public string UserName { get; set; } = string.Empty;
    public string Comment { get; set; } = string.Empty;
    public string Currency { get; set; } = string.Empty;
    public decimal ExchangeRate { get; set; } = 1m;
}
