using System.Collections.Generic;
using MELRONIX.Domain.Models.AccountsPayable.Processing;
using MELRONIX.Domain.Models.Common.AuthorizeTracking;
using MELRONIX.Domain.Models.Common.Attachments;
using MELRONIX.Domain.Models.Common.AutoComplete;
using MELRONIX.Domain.Models.Common.TrackUserLocation;

namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>
/// request container for saving or posting a purchase order or request
/// </summary>
public class PurchaseOrderSaveRequest
{
    /// <summary>
    /// the purchase order document header and associated key data (dates, vendor, ship to, amounts, flags, references)
    /// </summary>
    public PurchaseOrderHeaderModel PurchaseOrderHeader { get; set; } = new PurchaseOrderHeaderModel();

    /// <summary>
    /// the line items of the purchase order, including part, location, quantities, prices and tax details
    /// </summary>
    public List<PurchaseOrderLineModel> PurchaseOrderLines { get; set; } = new List<PurchaseOrderLineModel>();

    /// <summary>
    /// the approval tracking record used when the purchase order requests approval before posting or converting from a request
    /// </summary>
    public PurchaseApprovalTrackingModel PurchaseApprovalTrackingRecord { get; set; } = new PurchaseApprovalTrackingModel();

    /// <summary>
    /// project allocations linked to the purchase order lines (project/stage per part line)
    /// </summary>
    public List<PurchaseOrderLineProjModel> PurchaseOrderLineProjList { get; set; } = new List<PurchaseOrderLineProjModel>();

    /// <summary>
    /// dimension values captured for the purchase order lines
    /// </summary>
    public List<PurchaseInvoiceDimensionModel> PurchaseOrderDimenstionsList { get; set; } = new List<PurchaseInvoiceDimensionModel>();

    /// <summary>
    /// the source request number when converting a request into a purchase order. Blank when not converting
    /// </summary>
    public string RequisitionDocID { get; set; }

    /// <summary>
    /// are you doing an adjusting document in AP (e.g. pricing changes) or a regular save/post
    /// </summary>
    public bool IsAdjusting { get; set; }

    /// <summary>
    /// are you converting a request into a purchase order
    /// </summary>
    public bool IsConvertingRQ { get; set; }

    /// <summary>
    /// the audit record of authorization decisions captured when the purchase order was posted
    /// </summary>
    public List<AuthorizeTrackingModel> AuthorizeTracking { get; set; } = new List<AuthorizeTrackingModel>();

    /// <summary>
    /// reusable autocomplete suggestions generated from users' entries (e.g. notes, shipping instructions) for faster data entry later
    /// </summary>
    public List<AutoCompleteModel> AutoCompleteFields { get; set; } = new List<AutoCompleteModel>();

    /// <summary>
    /// the user location used for audit trail/localisation tracking
    /// </summary>
    public SaveUserLocation UserLocation { get; set; }

    // AP config number pulled from config
    /// <summary>
    /// the configured number sequence to use for next purchase order number
    /// </summary>
    public long? NextPONumber { get; set; }

    // AP config number pulled from config
    /// <summary>
    /// the configured number sequence to use for next request number
    /// </summary>
    public long? NextRQNumber { get; set; }

    /// <summary>
    /// the module number of the module calling the posting
    /// </summary>
    public int? Module { get; set; }

    /// <summary>
    /// optional documents and attachments to save with the purchase order
    /// </summary>
    public List<SaveDocumentAttachment> DocumentAttachments { get; set; }
}
