/*
 * Withholding tax amounts and net amounts, each given in both local and foreign currency.
 */
namespace MELRONIX.Application.DTOs.Responses.Business.BankManager;

public sealed class WithholdingTaxResult
{
    public decimal LocalAmount { get; set; }

    public decimal ForeignAmount { get; set; }

    public decimal NetLocalAmount { get; set; }

    public decimal NetForeignAmount { get; set; }
}
