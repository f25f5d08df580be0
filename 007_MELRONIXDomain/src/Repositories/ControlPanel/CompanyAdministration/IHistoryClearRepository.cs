/*
 * Reads a single HistoryBalanceSnapshot; it takes no input besides cancellation.
 */
using MELRONIX.Domain.Persistence.ControlPanel.CompanyAdministration;

namespace MELRONIX.Domain.Repositories.ControlPanel.CompanyAdministration;

public interface IHistoryClearRepository
{
    Task<HistoryBalanceSnapshot> GetHistoryBalanceAsync(
        CancellationToken cancellationToken
    );
}
