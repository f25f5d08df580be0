/*
 * Inserts a read-only batch of converted ledger rows in a single call.
 */
using MELRONIX.Domain.Persistence.ControlPanel.DataConversion;

namespace MELRONIX.Domain.Repositories.ControlPanel.DataConversion;

public interface ILedgerConversionRepository
{
    Task InsertConvertedLedgerRowsAsync(IReadOnlyList<LedgerConversionRow> rows, CancellationToken cancellationToken);
}
