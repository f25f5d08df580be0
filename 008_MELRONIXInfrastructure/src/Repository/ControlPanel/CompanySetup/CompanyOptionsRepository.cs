/*
 * Counts inventory location balances that have gone negative, using a short-lived untracked
 * context for each call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup
{
    public sealed class CompanyOptionsRepository : ICompanyOptionsRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public CompanyOptionsRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        public async Task<int> GetNegativeInventoryCountAsync(CancellationToken cancellationToken = default)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // A row counts once if either quantity on hand or value is below zero. For
                // example, OnHand 5 with Value -1 counts, and OnHand -2 with Value -3 still adds
                // only 1. Zero values do not count.
                return await context.InventoryLocationBalances
                    .AsNoTracking()
                    .CountAsync(
                        x => x.OnHand < 0 || x.Value < 0,
                        cancellationToken)
                    .ConfigureAwait(false);
            }
        }
    }
}
