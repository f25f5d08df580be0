/*
 * Counts the attachments that match a request, asynchronously and with cancellation.
 */
using MELRONIX.Application.DTOs.Requests.Common.Attachments;

namespace MELRONIX.Application.IServices.Common.Attachments;

public interface IDocumentAttachmentService
{
    Task<int> GetAttachmentCountAsync(
        DocumentAttachmentCountRequest request,
        CancellationToken cancellationToken = default);
}
