/*
 * An approval row for a document; Status is nullable, so a missing status stays null.
 */
namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class PurchaseApprovalRecord
{
    public string DocumentId { get; set; } = string.Empty;
    public int? Status { get; set; }
    public string Approver { get; set; } = string.Empty;
}
