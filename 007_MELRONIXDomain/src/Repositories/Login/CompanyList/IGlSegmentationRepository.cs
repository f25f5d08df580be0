/*
 * Reads the GL segmentation status of a database and updates related account columns; a flag
 * chooses the business-individual conversion.
 */
using MELRONIX.Domain.Persistence.Login.CompanyList;

namespace MELRONIX.Domain.Repositories.Login.CompanyList;

public interface IGlSegmentationRepository
{
    Task<GlSegmentationStatus> GetStatusAsync(
        string connectionString,
        CancellationToken cancellationToken = default);

    Task UpdateRelatedAccountColumnsAsync(
        string connectionString,
        bool useBusinessIndividualConversion,
        CancellationToken cancellationToken = default);
}
