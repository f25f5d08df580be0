/*
 * Builds a document attachment service over a repository that reads through a provider made from
 * the given connection string; a blank string raises ArgumentException there.
 */
using MELRONIX.Application.IServices.Common.Attachments;
using MELRONIX.Infrastructure.Repository.Common.Attachments;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.Common.Attachments;

namespace MELRONIX.Infrastructure.Factory.Common.Attachments;

public static class DocumentAttachmentServiceFactory
{
    public static IDocumentAttachmentService Create(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        return new DocumentAttachmentService(new DocumentAttachmentRepository(provider));
    }
}
