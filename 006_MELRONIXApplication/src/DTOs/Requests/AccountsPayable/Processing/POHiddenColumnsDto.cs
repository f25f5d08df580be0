/*
 * Holds three decimal amounts and one flag for a purchase order line; all default to zero or
 * false.
 */
namespace MELRONIX.Application.DTOs.Requests.AccountsPayable.Processing;

public class POHiddenColumnsDto
{
    public decimal BuyToStock { get; set; }
    public decimal LastPPUnit { get; set; }
    public decimal CostOnPO { get; set; }
    public bool IsUseLPPOnPO { get; set; }
}
