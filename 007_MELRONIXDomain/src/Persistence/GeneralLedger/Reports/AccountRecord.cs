namespace MELRONIX.Domain.Persistence.GeneralLedger.Reports;

/// <summary>
/// A general ledger account of the current year (tblAccounts).
/// </summary>
public sealed class AccountRecord
{
    public string AccountNumber { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Currency { get; set; } = string.Empty;
    public decimal OpeningBalance { get; set; }
    public decimal ForeignOpeningBalance { get; set; }
}

/// <summary>
/// A general ledger account of last year (tblAccountsLY).
/// </summary>
public sealed class LastYearAccountRecord
{
    public string AccountNumber { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Currency { get; set; } = string.Empty;
    public decimal OpeningBalance { get; set; }
    public decimal ForeignOpeningBalance { get; set; }
}

/// <summary>
/// A general ledger account of an archived year (tblAccountsHist).
/// </summary>
public sealed class HistoricalAccountRecord
{
    public Guid YearId { get; set; }
    public string AccountNumber { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Currency { get; set; } = string.Empty;
    public decimal OpeningBalance { get; set; }
    public decimal ForeignOpeningBalance { get; set; }
}
