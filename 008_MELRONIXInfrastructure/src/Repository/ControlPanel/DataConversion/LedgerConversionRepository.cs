/*
 * Forwards converted ledger rows to a FinancialDataAccess that it builds from the injected
 * connection provider, so each repository instance owns its own data-access helper.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.ControlPanel.DataConversion;
using MELRONIX.Domain.Repositories.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.ControlPanel.DataConversion;

public sealed class LedgerConversionRepository : ILedgerConversionRepository
{
    private readonly FinancialDataAccess _data;
    /// <summary>
    /// A null provider throws here, before any data-access object exists.
    /// </summary>
    public LedgerConversionRepository(IDbConnectionProvider provider)
        => _data = new FinancialDataAccess(provider ?? throw new ArgumentNullException(nameof(provider)));

    public Task InsertConvertedLedgerRowsAsync(IReadOnlyList<LedgerConversionRow> rows, CancellationToken cancellationToken)
        => _data.InsertConvertedLedgerRowsAsync(rows, cancellationToken);
}
