/*
 * Converts ledger history rows. PrepareLedgerHistory returns adjusted rows for a given first
 * financial year start. The import has two overloads: one takes rows alone, the other also takes
 * the year start.
 */
using MELRONIX.Application.DTOs.Responses.ControlPanel.DataConversion;

namespace MELRONIX.Application.IServices.ControlPanel.DataConversion;

public interface ILedgerConversionService
{
    IReadOnlyList<LedgerConversionRow> PrepareLedgerHistory(
        IReadOnlyList<LedgerConversionRow> rows,
        DateTime firstFinancialYearStart);

    Task ImportLedgerHistoryAsync(
        IReadOnlyList<LedgerConversionRow> rows,
        CancellationToken cancellationToken = default);

    Task ImportLedgerHistoryAsync(
        IReadOnlyList<LedgerConversionRow> rows,
        DateTime firstFinancialYearStart,
        CancellationToken cancellationToken = default);
}
