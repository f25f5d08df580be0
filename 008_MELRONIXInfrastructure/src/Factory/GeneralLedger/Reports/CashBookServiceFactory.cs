using MELRONIX.Application.IServices.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Repository.GeneralLedger.Reports;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.GeneralLedger.Reports;

namespace MELRONIX.Infrastructure.Factory.GeneralLedger.Reports;

/// <summary>
/// Builds a ready-to-use <see cref="ICashBookService"/> for the cash book reporting
/// endpoint, pointed at the supplied company database.
/// </summary>
public static class CashBookServiceFactory
{
    /// <summary>
    /// The returned service owns a new provider; contexts are opened per operation inside the
    /// repository.
    /// </summary>
    public static ICashBookService Create(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new CashBookRepository(provider);

        return new CashBookService(repository);
    }
}
