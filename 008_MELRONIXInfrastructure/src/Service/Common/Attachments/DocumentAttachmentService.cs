/*
 * Counts the attachments for a request's document references and document type by passing those
 * fields to the repository, after checking that the request is present.
 */
using MELRONIX.Application.IServices.Common.Attachments;
using MELRONIX.Domain.Repositories.Common.Attachments;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.Common.Attachments;

/// <summary>
/// Service that orchestrates document attachment operations.
/// </summary>
public sealed class DocumentAttachmentService : IDocumentAttachmentService
{
    /// <summary>
    /// Fixed at construction and used for the count query.
    /// </summary>
    private readonly IDocumentAttachmentRepository _repository;

    public DocumentAttachmentService(IDocumentAttachmentRepository repository)
    {
        // Fails at construction rather than on the first count.
        _repository = repository ?? throw new ArgumentNullException(nameof(repository));
    }
    /// <inheritdoc/>
    public Task<int> GetAttachmentCountAsync(
        Application.DTOs.Requests.Common.Attachments.DocumentAttachmentCountRequest request,
        CancellationToken cancellationToken = default)
    {
        // Only the request itself is checked; its DocumentReferences and DocumentType are passed
        // on unchecked.
        if (request is null) throw new ArgumentNullException(nameof(request));

        // The repository task is returned without awaiting, so the null check above throws
        // straight to the caller.
        return _repository.CountAsync(
            request.DocumentReferences,
            request.DocumentType,
            cancellationToken);
    }
}
