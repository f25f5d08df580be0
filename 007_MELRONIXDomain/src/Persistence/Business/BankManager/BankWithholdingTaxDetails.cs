/*
 * Holds a withholding tax code, percentage, local and foreign amounts and a manual-amount flag;
 * TaxCode starts empty.
 */
namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class BankWithholdingTaxDetails
    {
        public string TaxCode { get; set; } = string.Empty;
        public decimal Percentage { get; set; }
        public decimal LocalAmount { get; set; }
        public decimal ForeignAmount { get; set; }
        public bool IsManualAmount { get; set; }
    }
}
