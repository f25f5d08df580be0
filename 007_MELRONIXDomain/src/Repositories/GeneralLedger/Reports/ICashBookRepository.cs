using MELRONIX.Domain.Persistence.GeneralLedger.Reports;

namespace MELRONIX.Domain.Repositories.GeneralLedger.Reports;

/// <summary>
/// Data contract for the Cash Book report.
/// </summary>
public interface ICashBookRepository
{
    /// <summary>
    /// Returns the Cash Book rows for the requested query.
    /// </summary>
    Task<IReadOnlyList<CashBookRow>> GetCashBookAsync(
        CashBookQuery query,
        CancellationToken cancellationToken
    );
}
