using MELRONIX.Application.IServices.Business.BankManager;
using MELRONIX.Infrastructure.Repository.Business.BankManager;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.Business.BankManager;

namespace MELRONIX.Infrastructure.Factory.Business.BankManager;

public static class BankTransactionServiceFactory
{
    /// <summary>
    /// Creates the fully wired bank transaction service for a given company database.
    /// </summary>
    public static IBankTransactionService Create(string connectionString)
    {
        // Throws ArgumentException for a blank connection string before building the repository.
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new BankTransactionRepository(provider);

        return new BankTransactionService(repository);
    }
}
