/*
 * Links an attachment id and string type to a document number; DocumentNumber starts empty and
 * Type starts null.
 */
namespace MELRONIX.Domain.Persistence.Common.Attachments
{
    public sealed class DocumentAttachmentRecord
    {
        public long Id { get; set; }
        public string Type { get; set; }
        public string DocumentNumber { get; set; } = string.Empty;
    }
}
