/*
 * Mirrors one stored purchase order line: quantities in buy and stock units, local and foreign
 * prices, tax, discounts, custom text fields and links to sales order and job lines. Every
 * property is a plain settable field with no logic.
 */
using System;

namespace MELRONIX.Domain.Persistence.AccountsPayable.Processing;

/// <summary>Storage-only row model for PurchaseOrderLine.</summary>
public sealed class PurchaseOrderLineRecord
{
    /// <summary>
    /// Same document identifier as PurchaseOrderRecord.OrdPDocId, which ties this line to its
    /// header row.
    /// </summary>
    public string OrdPDocId { get; set; }

    public int LineNo { get; set; }

    public string PartNumber { get; set; }

    public string Location { get; set; }

    public string PartDesc { get; set; }

    /// <summary>
    /// Each quantity has a Remain partner, kept separately for the buy unit and for the stock unit.
    /// </summary>
    public decimal BuyQty { get; set; }

    public decimal BuyQtyRemain { get; set; }

    public string BuyUnit { get; set; }

    public decimal StockQty { get; set; }

    public decimal StockQtyRemain { get; set; }

    public string StockUnit { get; set; }

    public byte Type { get; set; }

    public decimal PriceEaExc { get; set; }

    public decimal LineTotExc { get; set; }

    public decimal LineTaxAmt { get; set; }

    public string TaxCode { get; set; }

    public decimal EaIncTax { get; set; }

    public decimal TotIncTax { get; set; }

    /// <summary>
    /// Raw bytes stored with the line; nothing here reads or checks their layout.
    /// </summary>
    public byte[] TaxObj { get; set; }

    public string Currency { get; set; }

    public bool IsForeign { get; set; }

    /// <summary>
    /// Counterparts of the local price and tax fields, following the F suffix that the header
    /// documents for foreign currency.
    /// </summary>
    public decimal PriceEaExcF { get; set; }

    public decimal LineTotExcF { get; set; }

    public decimal LineTaxAmtF { get; set; }

    public decimal EaIncTaxF { get; set; }

    public decimal TotIncTaxF { get; set; }

    /// <summary>
    /// Free-form string slots; nothing here names or validates their contents.
    /// </summary>
    public string InvField1 { get; set; }

    public string InvField2 { get; set; }

    public string InvField3 { get; set; }

    public string InvField4 { get; set; }

    public string InvField5 { get; set; }

    public string InvField6 { get; set; }

    public string LineField1 { get; set; }

    public string LineField2 { get; set; }

    public string LineField3 { get; set; }

    public string LineField4 { get; set; }

    public string LineField5 { get; set; }

    public string LineField6 { get; set; }

    public string LineField7 { get; set; }

    public string LineField8 { get; set; }

    public string LineField9 { get; set; }

    public string LineField10 { get; set; }

    public string LineField11 { get; set; }

    public string LineField12 { get; set; }

    public decimal LineDiscPerc { get; set; }

    public decimal LineDiscAmt { get; set; }

    public decimal LineDiscAmtF { get; set; }

    public bool DiscountTax { get; set; }

    public string OrdSODocId { get; set; }

    public string PartExtendedDesc { get; set; }

    public decimal ItemWeight { get; set; }

    public decimal VolumetricWeight { get; set; }

    /// <summary>
    /// Nullable, so a line can be stored without these links.
    /// </summary>
    public Guid? TransactionFieldId { get; set; }

    public int? SODocItemLineNo { get; set; }

    public string ProcessJobDocID { get; set; }

    public int? PJDocItemLineNo { get; set; }
}
