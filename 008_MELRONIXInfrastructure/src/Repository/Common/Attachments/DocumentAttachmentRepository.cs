/*
 * Counts attachment rows whose document number matches any of a caller-supplied set of references,
 * optionally narrowed to one attachment type. The references are cleaned first, and when nothing
 * usable is left the method returns zero without opening a database context. Otherwise it creates
 * a context from the provider for the single query, reads without change tracking, and disposes
 * the context when the count comes back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Common.Attachments;
using MELRONIX.Domain.Repositories.Common.Attachments;
using MELRONIX.Infrastructure.Data.Persistence;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Repository.Common.Attachments
{
    public sealed class DocumentAttachmentRepository : IDocumentAttachmentRepository
    {
        private readonly IDbConnectionProvider _connectionProvider;

        public DocumentAttachmentRepository(IDbConnectionProvider connectionProvider)
        {
            _connectionProvider = connectionProvider
                ?? throw new ArgumentNullException(nameof(connectionProvider));
        }

        public async Task<int> CountAsync(
            IEnumerable<string> documentReferences,
            string documentType,
            CancellationToken cancellationToken = default)
        {
            var references = Normalise(documentReferences);

            // An empty cleaned list, including a null input, returns 0 without a database round
            // trip.
            if (references.Count == 0)
            {
                return 0;
            }

            using (var context = _connectionProvider.CreateContext())
            {
                IQueryable<DocumentAttachmentRecord> query = context.DocumentAttachments
                    .AsNoTracking()
                    .Where(x => references.Contains(x.DocumentNumber));

                if (!string.IsNullOrWhiteSpace(documentType))
                {
                    // Rows with a null Type still count, so untyped attachments match whatever
                    // type is asked for; a null or blank documentType applies no type filter at
                    // all.
                    query = query.Where(x => x.Type == documentType || x.Type == null);
                }

                return await query
                    .CountAsync(cancellationToken)
                    .ConfigureAwait(false);
            }
        }

        private static List<string> Normalise(IEnumerable<string> documentReferences)
        {
            if (documentReferences == null)
            {
                return new List<string>();
            }

            // Blank and null entries are dropped, the rest trimmed, then duplicates removed
            // ignoring case, keeping the first spelling seen: [" A1 ", "a1", " ", "B2"] becomes
            // ["A1", "B2"].
            return documentReferences
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }
    }
}
