/*
 * Serves cash-book report rows by handing the query to a FinancialDataAccess built from the
 * connection provider. Any filtering happens in that data layer.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.GeneralLedger.Reports;
using MELRONIX.Domain.Repositories.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.GeneralLedger.Reports;

/// <summary>Thin async repository adapter for the GL cash-book report.</summary>
public sealed class CashBookRepository : ICashBookRepository
{
    private readonly FinancialDataAccess _data;

    public CashBookRepository(IDbConnectionProvider provider)
    {
        // Rejecting a null provider here makes a missing dependency fail at construction, not at
        // the first query.
        _data = new FinancialDataAccess(provider ?? throw new ArgumentNullException(nameof(provider)));
    }

    public Task<IReadOnlyList<CashBookRow>> GetCashBookAsync(CashBookQuery query, CancellationToken cancellationToken)
        => _data.GetCashBookAsync(query, cancellationToken);
}
