/*
 * Builds the sales service for one company database by turning the connection string into a
 * provider and passing it to a new sales repository.
 */
using MELRONIX.Application.IServices.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Repository.AccountsReceivable.Processing;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.AccountsReceivable.Processing;

namespace MELRONIX.Infrastructure.Factory.AccountsReceivable.Processing;

/// <summary>Builds AccountsReceivable Processing application services for active UI modules.</summary>
public static class AccountsReceivableProcessingServiceFactory
{
    public static ISalesService CreateSales(string connectionString)
    {
        // Throws ArgumentException for a null, empty or whitespace connection string before
        // anything else is created.
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new SalesRepository(provider);
        return new SalesService(repository);
    }
}
