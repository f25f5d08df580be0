/*
 * The outcome of an approval attempt: an applied flag, a message, and a state that is non-null by
 * default.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class ApprovalResult
{
    public bool Applied { get; set; }
    public string Message { get; set; } = string.Empty;
    public ApprovalState CurrentState { get; set; } = new();
}
