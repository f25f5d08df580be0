using MELRONIX.Application.IServices.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Repository.ControlPanel.DataConversion;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.ControlPanel.DataConversion;

namespace MELRONIX.Infrastructure.Factory.ControlPanel.DataConversion;

/// <summary>
/// Builds a ready-to-use <see cref="ILedgerConversionService"/> for the Control Panel
/// Convert Ledger Dates / Convert Ledger Data commands, pointed at the supplied company
/// database. Mirrors CashBookServiceFactory's composition pattern.
/// </summary>
public static class LedgerConversionServiceFactory
{
    /// <summary>
    /// Same wiring as the cash book factory; a blank connection string throws before anything is
    /// built.
    /// </summary>
    public static ILedgerConversionService Create(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new LedgerConversionRepository(provider);
        return new LedgerConversionService(repository);
    }
}
