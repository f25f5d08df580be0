/*
 * Links a request document to a purchase order document for one approval, with its date, approver,
 * decline reason and a display flag; the strings default to empty.
 */
using System;

namespace MELRONIX.Application.DTOs.Responses.AccountsPayable.Processing;

public sealed class PurchaseApprovalTrackingRecord
{
    public string RequestDocumentId { get; set; } = string.Empty;
    public string PurchaseOrderDocumentId { get; set; } = string.Empty;
    public DateTime ApprovalDate { get; set; }
    public string Approver { get; set; } = string.Empty;
    public string DeclineReason { get; set; } = string.Empty;
    public bool ShowStatus { get; set; }
}
