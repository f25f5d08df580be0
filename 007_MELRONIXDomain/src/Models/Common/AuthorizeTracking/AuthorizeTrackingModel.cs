using System;

namespace MELRONIX.Domain.Models.Common.AuthorizeTracking;

/// <summary>
/// Represents the data of the authorized changes which overrode overdues and credit
/// limits on transactions in debtors, creditors and invoices documents
/// </summary>
public class AuthorizeTrackingModel
{
    /// <summary>
    /// the incremental identifier of the document
    /// </summary>
    public long AuthTrackId { get; set; }

    /// <summary>
    /// system date
    /// </summary>
    public DateTime SystemDate { get; set; }

    /// <summary>
    /// the generated document identifier of the document
    /// </summary>
    public string DocId { get; set; }

    /// <summary>
    /// the document type: 1 = authorize new overdue, 2 = authorize delete overdue,
    /// 3 = authorize edit overdue,	4 = authorize exceed chk,  5 = authorize release from credit hold,
    /// </summary>
    public int DocType { get; set; }

    /// <summary>
    /// is the document an adjustment document
    /// </summary>
    public bool IsAdjust { get; set; }

    /// <summary>
    /// the user who authorized the overdue, check, release.
    /// where the check authorization happens which is coupled with an adjustment, the user who created the adjustment is captured in this field
    /// </summary>
    public string AuthUserName { get; set; }

    /// <summary>
    /// if its an adjust document, it would be the user of the adjust doc
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// 1 = new, 2 = deleted, 3 = edit
    /// </summary>
    public int ChangeType { get; set; }

    /// <summary>
    /// the reason code of the authorization if an aduit reason is required
    /// </summary>
    public string AuthReasonCode { get; set; }

    /// <summary>
    /// for AP invoice authorization
    /// </summary>
    public string PartNumber { get; set; }

    /// <summary>
    /// the overdue value or the total of the adjustment. overdue value is only used when
    /// the record authorized is an overdue record
    /// </summary>
    public decimal OverdueValue { get; set; }

    /// <summary>
    /// the over balance limit value
    /// </summary>
    public decimal TranValue { get; set; }

    /// <summary>
    /// the customer for which the authorization was performed
    /// </summary>
    public string CustomerName { get; set; }
}
