namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>
/// data transfer and storage object for purchase order dimensions
/// </summary>
public class PurchaseInvoiceDimensionModel
{
    /// <summary>
    /// the uniquely generated document identifier of the purchase order being processed
    /// </summary>
    public string InvoiceDocumentId { get; set; }

    /// <summary>
    /// the line number of the PO line within the body of the document
    /// </summary>
    public int DocumentLineNumber { get; set; }

    /// <summary>
    /// the dimension line number
    /// </summary>
    public int DimensionLineNumber { get; set; }

    /// <summary>
    /// the primary key of the dimension definition table
    /// </summary>
    public int DimensionColumnNumber { get; set; }

    /// <summary>
    /// user-entered custom value
    /// </summary>
    public decimal Value { get; set; }

    /// <summary>
    /// dimension heading: these will be dynamically determined from the
    /// definitions and used for automatic translation at a later stage
    /// </summary>
    public string DimensionColumnHeading { get; set; }

    /// <summary>
    /// are the dimensions visible on the screen
    /// </summary>
    public bool Visible { get; set; }

    /// <summary>
    /// are the dimensions allowed to be edited on the screen
    /// </summary>
    public bool AllowEditing { get; set; }
}
