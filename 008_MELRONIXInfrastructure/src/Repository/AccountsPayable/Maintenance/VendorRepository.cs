/*
 * Reads vendor tax names from the company database. The repository holds only the connection
 * provider and opens a new EF Core context for each query, disposing it once the query completes,
 * so no context outlives a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using MELRONIX.Domain.Repositories.AccountsPayable.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence;

namespace MELRONIX.Infrastructure.Repository.AccountsPayable.Maintenance
{
    public class VendorRepository : IVendorRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public VendorRepository(IDbConnectionProvider connectionProvider)
        {
            // A null provider fails at construction rather than on the first query.
            _connectionProvider = connectionProvider
                ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        public async Task<IEnumerable<string>> GetVendorTaxNamesAsync(
            string vendorName,
            CancellationToken cancellationToken)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // The query is read-only, so change tracking is off. It keeps rows whose VendName
                // equals vendorName, keeps duplicate tax names, and returns an empty list when
                // none match. The token is passed through so a cancelled call stops the query.
                return await context.VendorTaxes
                    .AsNoTracking()
                    .Where(x => x.VendName == vendorName)
                    .Select(x => x.TaxName)
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }
    }
}
