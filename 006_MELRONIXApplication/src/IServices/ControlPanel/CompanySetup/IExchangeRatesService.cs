/*
 * Returns the exchange rate between two currency codes for a given date.
 */
namespace MELRONIX.Application.IServices.ControlPanel.CompanySetup;

public interface IExchangeRatesService
{
    Task<decimal> GetExchangeRateByDateAsync(
        string fromCurrency,
        string toCurrency,
        DateTime rateDate,
        CancellationToken cancellationToken = default);
}
