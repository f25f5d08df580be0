/*
 * Declares two asynchronous operations that take a raw connection string instead of a request
 * object: one returns a GlSegmentationStatus, and the other returns no value and takes a boolean
 * flag.
 */
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Application.DTOs.Responses.Login.CompanyList;

namespace MELRONIX.Application.IServices.Login.CompanyList
{
    public interface IGlSegmentationService
    {
        Task<GlSegmentationStatus> GetStatusAsync(string connectionString, CancellationToken cancellationToken = default);
        Task UpdateRelatedAccountColumnsAsync(string connectionString, bool useBusinessIndividualConversion, CancellationToken cancellationToken = default);
    }
}
