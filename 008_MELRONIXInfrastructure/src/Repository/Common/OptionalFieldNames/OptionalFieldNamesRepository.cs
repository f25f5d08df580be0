/*
 * Reads every optional field name row without change tracking, through a context created and
 * disposed on each call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Common.OptionalFieldNames;
using MELRONIX.Domain.Repositories.Common.OptionalFieldNames;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.Common.OptionalFieldNames
{
    public sealed class OptionalFieldNamesRepository : IOptionalFieldNamesRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public OptionalFieldNamesRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider
                ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        public async Task<IEnumerable<OptionalFieldNamesRecord>> GetOptionalFieldNamesAsync(CancellationToken cancellationToken = default)
        {
            using (var context = _connectionProvider.CreateContext())
            {
                // The list is fully materialised inside the using block, so the rows are in memory
                // before the context is disposed; returning the query unmaterialised would leave
                // it bound to a disposed context.
                return await context.OptionalFieldNames
                    .AsNoTracking()
                    .ToListAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }
    }
}
