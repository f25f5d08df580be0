using System;

namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>
/// represents the purchase approval tracking table in the database
/// </summary>
public class PurchaseApprovalTrackingModel
{
    /// <summary>
    /// the request document identifier flowing into the approval process
    /// </summary>
    public string RequestDocumentId { get; set; } = string.Empty;

    /// <summary>
    /// the purchase order or  new request document identifier generated when the actioned document gets converted into a document
    /// which can be further modified by the buyer and converted into a purchase order
    /// </summary>
    public string PurchaseOrderDocumentId { get; set; } = string.Empty;

    /// <summary>
    /// username of the user who created the transaction in the database
    /// </summary>
    public string Creator { get; set; } = string.Empty;

    /// <summary>
    /// username of the user who changed the status of the this transaction from "pending/review" to declined or approved
    /// </summary>
    public string Approver { get; set; } = string.Empty;

    /// <summary>
    /// the reason for declining the transaction
    /// </summary>
    public string DeclineReason { get; set; } = string.Empty;

    /// <summary>
    /// the transaction net amount
    /// </summary>
    public decimal Total { get; set; }

    /// <summary>
    /// the date the transaction was created in the database
    /// </summary>
    public DateTime DocumentCreationDate { get; set; }

    /// <summary>
    /// the date the transaction was actioned upon
    /// </summary>
    public DateTime ApprovalDate { get; set; }

    /// <summary>
    /// a flag to toggle between showing archive transaction and current transaction that are not cleared
    /// </summary>
    public bool ShowStatus { get; set; }
}
