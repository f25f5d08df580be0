/*
 * Carries taxable amounts, percentage, exchange rate, a foreign flag and optional manual amounts
 * for a withholding tax calculation.
 */
namespace MELRONIX.Domain.Persistence.Business.BankManager
{
    public sealed class WithholdingTaxRequest
    {
        public decimal TaxableAmount { get; set; }
        public decimal ForeignTaxableAmount { get; set; }
        public decimal Percentage { get; set; }
        /// <summary>
        /// Defaults to 1, not 0, when never set.
        /// </summary>
        public decimal ExchangeRate { get; set; } = 1m;
        public bool IsForeign { get; set; }
        public bool IsManualAmount { get; set; }
        public decimal ManualAmount { get; set; }
        public decimal ManualForeignAmount { get; set; }
    }
}
