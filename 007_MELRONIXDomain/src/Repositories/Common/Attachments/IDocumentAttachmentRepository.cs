/*
 * Counts attachments across several document references that share one document type.
 */
namespace MELRONIX.Domain.Repositories.Common.Attachments;

public interface IDocumentAttachmentRepository
{
    Task<int> CountAsync(
        IEnumerable<string> documentReferences,
        string documentType,
        CancellationToken cancellationToken = default);
}
