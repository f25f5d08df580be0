/*
 * Filters a cash book report: one account, a From–To range, a period choice, a historical year and
 * a flag for using the account currency.
 */
using MELRONIX.Domain.Models.GeneralLedger.Reports;

namespace MELRONIX.Application.DTOs.Requests.GeneralLedger.Reports;

public sealed class CashBookQuery
{
    public string AccountNumber { get; set; } = string.Empty;
    public DateTime From { get; set; }
    public DateTime To { get; set; }
    public CashBookPeriod Period { get; set; }
    public Guid HistoricalYearId { get; set; }
    public bool UseAccountCurrency { get; set; }
}
