namespace MELRONIX.Application.DTOs.Requests.Common.Attachments
{
    /// <summary>
    /// Request payload for resolving document attachment counts.
    /// </summary>
    public sealed class DocumentAttachmentCountRequest
    {
        /// <summary>
        /// All references are counted against the single DocumentType.
        /// </summary>
        public IReadOnlyCollection<string> DocumentReferences { get; set; }

        /// <summary>
        /// Applies to every reference in DocumentReferences.
        /// </summary>
        public string DocumentType { get; set; }
    }
}
