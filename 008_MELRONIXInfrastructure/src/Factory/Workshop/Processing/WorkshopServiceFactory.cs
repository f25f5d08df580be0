using MELRONIX.Infrastructure.Repository.Workshop.Processing;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.Workshop.Processing;
using MELRONIX.Application.IServices.Workshop.Processing;

namespace MELRONIX.Infrastructure.Factory.Workshop.Processing;

/// <summary>
/// Builds the <see cref="IWorkshopService"/> for a window/page to use, wiring EF Core
/// and the data-access layer underneath so the UI knows nothing about persistence.
/// </summary>
public static class WorkshopServiceFactory
{
    /// <summary>
    /// Creates the fully wired workshop service for a given company database.
    /// </summary>
    /// <param name="connectionString">
    /// SQL Server connection string of the company database.
    /// </param>
    public static IWorkshopService Create(string connectionString)
    {
        // Throws ArgumentException for a blank connection string before anything else is built.
        IDbConnectionProvider provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new WorkshopRepository(provider);

        return new WorkshopService(repository);
    }
}
