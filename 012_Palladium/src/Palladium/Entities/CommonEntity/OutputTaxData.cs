/*
 * Holds tax, subtotal and total amounts with a rate, plus flags for tax-inclusive amounts and
 * missing tax setup.
 */
namespace Palladium.Entities.CommonEntity
{
    public class OutputTaxData : BaseEntity
    {
        public decimal TotalTax { get; set; }
        public decimal SubTotal { get; set; }
        public decimal Total { get; set; }
        public decimal TotalRate { get; set; }
        public bool IsTaxIncluded { get; set; }
        public bool TaxNotSetup { get; set; }
    }
}
