namespace Palladium.Entities
{
    /// <summary>
    /// One document line for the Kenya tax helper. Amount is the line total as priced, so it
    /// includes LineTaxAmount when IsInclusive is set.
    /// </summary>
    public class KenyaLinesEntity
    {
        public int LineNo { get; set; }
        public string PartNumber { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string TaxCode { get; set; }
        public decimal TaxRate { get; set; }
        public string Unit { get; set; }
        public string HSCode { get; set; }
        public decimal Price { get; set; }
        public decimal Qty { get; set; }
        public decimal Amount { get; set; }
        public decimal LineDiscPer { get; set; }
        public decimal LineDiscAmount { get; set; }
        public decimal LineTaxAmount { get; set; }
        public bool IsInclusive { get; set; }
        public bool IsDiscountTax { get; set; }
    }
}
