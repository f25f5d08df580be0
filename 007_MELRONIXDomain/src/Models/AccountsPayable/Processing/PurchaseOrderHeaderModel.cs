using System;

namespace MELRONIX.Domain.Models.AccountsPayable.Processing;

/// <summary>
/// Storage-level header model for PurchaseOrders
/// </summary>
public class PurchaseOrderHeaderModel
{
    /// <summary>
    /// the unique key of the purchase order. This is the PO number of the business domain
    /// </summary>
    public string OrdPDocId { get; set; }

    /// <summary>
    /// the system date when the purchase order was processed.
    /// </summary>
    public DateTime SystemDate { get; set; }

    /// <summary>
    /// the journal date for the purchase order journal
    /// </summary>
    public DateTime JournalDate { get; set; }

    /// <summary>
    /// when are the products required by
    /// </summary>
    public DateTime Required { get; set; }

    /// <summary>
    /// the user who pocessed this purchase order
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// the vendor who received the purchase order
    /// </summary>
    public string VendName { get; set; }

    /// <summary>
    /// the ship to address
    /// </summary>
    public string ShipTo { get; set; }

    /// <summary>
    /// the sub total for the purchase order. The total of all lines excluding tax in local currency
    /// </summary>
    public decimal SubTotal { get; set; }

    /// <summary>
    /// the VAT tax of the total purchase order in local currency
    /// </summary>
    public decimal Vat { get; set; }

    /// <summary>
    /// the total of the purchase order including tax in local currency
    /// </summary>
    public decimal Total { get; set; }

    /// <summary>
    /// optional notes for this purchase order
    /// </summary>
    public string Notes { get; set; }

    /// <summary>
    /// whether the print option was used to print the purchase order
    /// </summary>
    public bool Printed { get; set; }

    /// <summary>
    /// whether the email option was used to send the purchase order
    /// </summary>
    public bool Emailed { get; set; }

    /// <summary>
    /// has the purchase order been cleared
    /// </summary>
    public bool Cleared { get; set; }

    /// <summary>
    /// the document type. 0 for regular purchase order, 4 for consignment stock notes
    /// </summary>
    public byte DocType { get; set; }

    /// <summary>
    /// who did the vendor buy the products from
    /// </summary>
    public string BoughtFrom { get; set; }

    /// <summary>
    /// the alpha foreign currency code
    /// </summary>
    public string Currency { get; set; }

    /// <summary>
    /// whether a foreign currency was selected
    /// </summary>
    public bool IsForeign { get; set; }

    /// <summary>
    /// the sub total for the purchase order. The total of all lines excluding tax in foreign currency
    /// </summary>
    public decimal SubTotalF { get; set; }

    /// <summary>
    /// the VAT tax of the total purchase order in foreign currency
    /// </summary>
    public decimal VatF { get; set; }

    /// <summary>
    /// the total of the purchase order including tax in foreign currency
    /// </summary>
    public decimal TotalF { get; set; }

    /// <summary>
    /// the exchange rate used between local and foreign currencies
    /// </summary>
    public decimal Exchange { get; set; }

    /// <summary>
    /// the payment term
    /// </summary>
    public string Term { get; set; }

    /// <summary>
    /// the department number assigned to the purchase order
    /// </summary>
    public int? Dept { get; set; }

    /// <summary>
    /// custom input field 1
    /// </summary>
    public string Field1 { get; set; }

    /// <summary>
    /// custom input field 2
    /// </summary>
    public string Field2 { get; set; }

    /// <summary>
    /// custom input field 3
    /// </summary>
    public string Field3 { get; set; }

    /// <summary>
    /// custom input field 4
    /// </summary>
    public string Field4 { get; set; }

    /// <summary>
    /// custom input field 5
    /// </summary>
    public string Field5 { get; set; }

    /// <summary>
    /// custom input field 6
    /// </summary>
    public string Field6 { get; set; }

    /// <summary>
    /// custom input field 7
    /// </summary>
    public string Field7 { get; set; }

    /// <summary>
    /// custom input field 8
    /// </summary>
    public string Field8 { get; set; }

    /// <summary>
    /// custom input field 9
    /// </summary>
    public string Field9 { get; set; }

    /// <summary>
    /// custom input field 10
    /// </summary>
    public string Field10 { get; set; }

    /// <summary>
    /// custom input field 11
    /// </summary>
    public string Field11 { get; set; }

    /// <summary>
    /// custom input field 12
    /// </summary>
    public string Field12 { get; set; }

    /// <summary>
    /// display value of the purchase order sub total
    /// </summary>
    public string SubFormated { get; set; }

    /// <summary>
    /// display value of the purchase order VAT tax
    /// </summary>
    public string VatFormatted { get; set; }

    /// <summary>
    /// display value of the purchase order total
    /// </summary>
    public string TotFormatted { get; set; }

    /// <summary>
    /// purchase order discount percentage from sub total
    /// </summary>
    public decimal DiscPerc { get; set; }

    /// <summary>
    /// the discount amount calculated from <see cref="SubTotal"/>
    /// </summary>
    public decimal DiscAmt { get; set; }

    /// <summary>
    /// the discount amount calculated from <see cref="SubTotalF"/>
    /// </summary>
    public decimal DiscAmtF { get; set; }

    /// <summary>
    /// additional display formatting for the discount amount
    /// </summary>
    public string DiscFormatted { get; set; }

    /// <summary>
    /// the request for quote number selected in the purchase order
    /// </summary>
    public string OrdFQDocId { get; set; }

    /// <summary>
    /// is the purchase order being created from a request for quote
    /// </summary>
    public bool FqConvert { get; set; }

    /// <summary>
    /// is the purchase order being created from a sales order
    /// </summary>
    public bool SoCopy { get; set; }

    /// <summary>
    /// Separate from SoCopy. PurchaseOrderRecord has the same pair of flags, so carry both across
    /// when mapping between this model and the record.
    /// </summary>
    public bool SoCopyMulti { get; set; }

    /// <summary>
    /// AP status codes: is the purchase order on progress, archived or cleared
    /// </summary>
    public string StatusTypeCode { get; set; }

    /// <summary>
    /// bookmark the purchase order
    /// </summary>
    public bool Bookmark { get; set; }

    /// <summary>
    /// additional implementation dependent information
    /// </summary>
    public string AddInfo { get; set; }

    /// <summary>
    /// implementation dependent value for a reference
    /// </summary>
    public string Reference { get; set; }

    /// <summary>
    /// the identifier of the requisition used to build the purchase
    /// order: for when a purchase order has been changed to a requisition
    /// from the approval process
    /// </summary>
    public string OrdRFQDocId { get; set; }

    /// <summary>
    /// is the purchase order being created from a request
    /// </summary>
    public bool RfqConvert { get; set; }

    /// <summary>
    /// total net weight in kg
    /// </summary>
    public decimal NetItemWeight { get; set; }

    /// <summary>
    /// total volumetric weight in kg
    /// </summary>
    public decimal NetVolumetricWeight { get; set; }

    /// <summary>
    /// purchase order revision number
    /// </summary>
    public int? RevisionNumber { get; set; }

    /// <summary>
    /// the buyer username. Buyers work with purchase orders and creators of requests
    /// </summary>
    public string BuyerName { get; set; }

    /// <summary>
    /// the sales order number from which the purchase order was created
    /// </summary>
    public string SalesDocNo { get; set; }
}
