/*
 * A snapshot of a document's approval: status code, approver and concurrency token, with strings
 * defaulting to empty.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class ApprovalState
{
    public string DocumentId { get; set; } = string.Empty;
    public int Status { get; set; }
    public string Approver { get; set; } = string.Empty;
    public string ConcurrencyToken { get; set; } = string.Empty;
}
