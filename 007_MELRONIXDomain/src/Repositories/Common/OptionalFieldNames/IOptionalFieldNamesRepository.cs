/*
 * Reads every optional field name record; the cancellation token is optional.
 */
using MELRONIX.Domain.Persistence.Common.OptionalFieldNames;

namespace MELRONIX.Domain.Repositories.Common.OptionalFieldNames;

public interface IOptionalFieldNamesRepository
{
    Task<IEnumerable<OptionalFieldNamesRecord>> GetOptionalFieldNamesAsync(
        CancellationToken cancellationToken = default);
}
