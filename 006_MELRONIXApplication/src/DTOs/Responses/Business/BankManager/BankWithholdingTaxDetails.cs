/*
 * Withholding tax settings for a bank line: the code, the percentage, local and foreign amounts,
 * and a manual-amount flag.
 */
namespace MELRONIX.Application.DTOs.Responses.Business.BankManager;

public sealed class BankWithholdingTaxDetails
{
    public string TaxCode { get; set; } = string.Empty;

    public decimal Percentage { get; set; }

    public decimal LocalAmount { get; set; }

    public decimal ForeignAmount { get; set; }

    public bool IsManualAmount { get; set; }
}
