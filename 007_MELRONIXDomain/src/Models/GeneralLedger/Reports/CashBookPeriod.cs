namespace MELRONIX.Domain.Models.GeneralLedger.Reports;

/// <summary>
/// Period selection for the Cash Book report.
/// </summary>
public enum CashBookPeriod
{
    /// <summary>
    /// Explicit numbers keep Current as the default (0) period.
    /// </summary>
    Current = 0,
    Previous = 1,
    Historical = 2
}
