/*
 * Looks up an exchange rate for a currency pair on a date after checking that both currency codes
 * are present, then returns the repository's task directly.
 */
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Domain.Repositories.ControlPanel.CompanySetup;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup
{
    
    public sealed class ExchangeRatesService : IExchangeRatesService
    {
        private readonly IExchangeRatesRepository _repository;

        public ExchangeRatesService(IExchangeRatesRepository repository)
        {
            _repository = repository ?? throw new ArgumentNullException(nameof(repository));
        }

        public Task<decimal> GetExchangeRateByDateAsync(string fromCurrency, string toCurrency, DateTime rateDate, CancellationToken cancellationToken = default)
        {
            // The method is not async, so a blank code throws at call time rather than when the
            // task is awaited. Codes are passed on without trimming or case changes, and the date
            // is not checked.
            if (string.IsNullOrWhiteSpace(fromCurrency)) { throw new ArgumentException("From currency is required.", nameof(fromCurrency)); }
            if (string.IsNullOrWhiteSpace(toCurrency)) { throw new ArgumentException("To currency is required.", nameof(toCurrency)); }
            return _repository.GetExchangeRateByDateAsync(fromCurrency, toCurrency, rateDate, cancellationToken);
        }
    }
}
