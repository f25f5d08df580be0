/*
 * Returns a new exchange rates service over a new repository; the repository is constructed
 * without any connection string or provider.
 */
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup;

namespace MELRONIX.Infrastructure.Factory.ControlPanel.CompanySetup;

public static class ExchangeRatesServiceFactory
{
    public static IExchangeRatesService Create()
        => new ExchangeRatesService(new ExchangeRatesRepository());
}
