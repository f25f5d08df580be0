/*
 * Returns the configured optional field names as response objects, asynchronously.
 */
using MELRONIX.Application.DTOs.Responses.Common.OptionalFieldNames;

namespace MELRONIX.Application.IServices.Common.OptionalFieldNames;

public interface IOptionalFieldNamesService
{
    Task<IEnumerable<OptionalFieldNameResponse>> GetOptionalFieldNamesAsync(
        CancellationToken cancellationToken = default);
}
