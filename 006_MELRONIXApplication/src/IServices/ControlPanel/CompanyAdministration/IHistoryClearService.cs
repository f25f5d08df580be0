/*
 * Checks whether history can be closed, either from a supplied balance snapshot or by loading the
 * data asynchronously.
 */
using MELRONIX.Application.DTOs.Responses.ControlPanel.CompanyAdministration;

namespace MELRONIX.Application.IServices.ControlPanel.CompanyAdministration;

public interface IHistoryClearService
{
    HistoryCloseValidation ValidateHistoryClose(HistoryBalanceSnapshot snapshot);

    Task<HistoryCloseValidation> ValidateHistoryCloseAsync(
        CancellationToken cancellationToken = default);
}
