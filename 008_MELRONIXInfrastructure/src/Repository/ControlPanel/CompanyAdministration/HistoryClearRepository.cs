/*
 * Reads the history balance snapshot by delegating to a FinancialDataAccess instance built from
 * the connection provider.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.ControlPanel.CompanyAdministration;
using MELRONIX.Domain.Repositories.ControlPanel.CompanyAdministration;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.ControlPanel.CompanyAdministration
{
    public sealed class HistoryClearRepository : IHistoryClearRepository
    {
        private readonly FinancialDataAccess _data;

        public HistoryClearRepository(IDbConnectionProvider provider)
        {
            // A null provider is rejected before FinancialDataAccess is built.
            _data = new FinancialDataAccess(
                provider ?? throw new ArgumentNullException(nameof(provider)));
        }

        public Task<HistoryBalanceSnapshot> GetHistoryBalanceAsync(CancellationToken cancellationToken)
        {
            // The call is passed straight through, and the task is returned unawaited.
            return _data.GetHistoryBalanceAsync(cancellationToken);
        }
    }
}
