/*
 * Returns one decimal rate from one currency to another for a given date.
 */
namespace MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;

public interface IExchangeRatesRepository
{
    Task<decimal> GetExchangeRateByDateAsync(
        string fromCurrency,
        string toCurrency,
        DateTime rateDate,
        CancellationToken cancellationToken = default);
}
