/*
 * Returns cash book rows for a query as a read-only list.
 */
using MELRONIX.Application.DTOs.Requests.GeneralLedger.Reports;
using MELRONIX.Application.DTOs.Responses.GeneralLedger.Reports;

namespace MELRONIX.Application.IServices.GeneralLedger.Reports;

public interface ICashBookService
{
    Task<IReadOnlyList<CashBookRow>> GetCashBookAsync(
        CashBookQuery query,
        CancellationToken cancellationToken = default);
}
