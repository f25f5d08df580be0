/*
 * Holds the inputs for a withholding-tax amount, with local and foreign figures and manual
 * overrides.
 */
namespace MELRONIX.Application.DTOs.Requests.Business.BankManager;

public sealed class WithholdingTaxRequest
{
    public decimal TaxableAmount { get; set; }
    public decimal ForeignTaxableAmount { get; set; }
    public decimal Percentage { get; set; }
    public bool IsForeign { get; set; }
    /// <summary>
    /// The default is 1, not 0, so multiplying or dividing by an unset rate leaves the amount
    /// unchanged.
    /// </summary>
    public decimal ExchangeRate { get; set; } = 1m;
    public bool IsManualAmount { get; set; }
    public decimal ManualAmount { get; set; }
    public decimal ManualForeignAmount { get; set; }
}
