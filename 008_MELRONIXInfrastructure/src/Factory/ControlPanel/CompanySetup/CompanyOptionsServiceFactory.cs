/*
 * Builds the company options service for one company database, creating a new provider and
 * repository on each call.
 */
using MELRONIX.Application.IServices.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Repository.ControlPanel.CompanySetup;
using MELRONIX.Infrastructure.Service.ControlPanel.CompanySetup;

namespace MELRONIX.Infrastructure.Factory.ControlPanel.CompanySetup;

public static class CompanyOptionsServiceFactory
{
    public static ICompanyOptionsService Create(string connectionString)
    {
        // A null, empty or whitespace connection string fails here with ArgumentException, before
        // the repository exists.
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new CompanyOptionsRepository(provider);
        return new CompanyOptionsService(repository);
    }
}
