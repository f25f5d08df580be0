/*
 * Holds one purchase order line as flat properties with no behaviour. It covers the order document
 * and line number, the item and location, and buy and stock quantities, each with a remaining
 * amount and a unit. It also carries prices, tax and totals, a second set of amounts with an F
 * suffix beside Currency and IsForeign, discounts, numbered free-text fields, and nullable links
 * to a sales order line, a process job line and a transaction field. Strings start as null and
 * decimals as zero until they are set.
 */
namespace MELRONIX.Domain.Models.AccountsPayable.Processing
{
    public class PurchaseOrderLineModel
    {
        public string OrdPDocId { get; set; }
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Location { get; set; }
        public string PartDesc { get; set; }
        public decimal BuyQty { get; set; }
        public decimal BuyQtyRemain { get; set; }
        public string BuyUnit { get; set; }
        public decimal StockQty { get; set; }
        public decimal StockQtyRemain { get; set; }
        public string StockUnit { get; set; }
        /// <summary>
        /// A plain byte code rather than an enum, so any value from 0 to 255 is accepted.
        /// </summary>
        public byte Type { get; set; }
        public decimal PriceEaExc { get; set; }
        public decimal LineTotExc { get; set; }
        public decimal LineTaxAmt { get; set; }
        public string TaxCode { get; set; }
        public decimal EaIncTax { get; set; }
        public decimal TotIncTax { get; set; }
        /// <summary>
        /// Raw tax data kept as bytes; this class does not define its layout.
        /// </summary>
        public byte[] TaxObj { get; set; }
        public string Currency { get; set; }
        public bool IsForeign { get; set; }
        public decimal PriceEaExcF { get; set; }
        public decimal LineTotExcF { get; set; }
        public decimal LineTaxAmtF { get; set; }
        public decimal EaIncTaxF { get; set; }
        public decimal TotIncTaxF { get; set; }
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
        /// These four are nullable, so a missing value stays distinct from zero, unlike the int
        /// LineNo, which defaults to 0.
        /// </summary>
        public Guid? TransactionFieldId { get; set; }
        public int? SODocItemLineNo { get; set; }
        public string ProcessJobDocID { get; set; }
        public int? PJDocItemLineNo { get; set; }
    }
}
