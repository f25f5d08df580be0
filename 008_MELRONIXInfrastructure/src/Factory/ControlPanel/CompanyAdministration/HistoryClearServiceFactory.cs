using MELRONIX.Application.IServices.ControlPanel.CompanyAdministration;
using MELRONIX.Infrastructure.Repository.ControlPanel.CompanyAdministration;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.ControlPanel.CompanyAdministration;

namespace MELRONIX.Infrastructure.Factory.ControlPanel.CompanyAdministration;

/// <summary>
/// Builds a ready-to-use <see cref="IHistoryClearService"/> for the Control Panel
/// Clear History commands, pointed at the supplied company database.
/// </summary>
public static class HistoryClearServiceFactory
{
    /// <summary>
    /// Builds a new provider for the supplied database on every call; blank input throws.
    /// </summary>
    public static IHistoryClearService Create(string connectionString)
    {
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new HistoryClearRepository(provider);
        return new HistoryClearService(repository);
    }
}
