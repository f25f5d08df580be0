/*
 * Builds the department service over a repository bound to a provider for the given company
 * database; each call makes fresh instances.
 */
using MELRONIX.Application.IServices.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Repository.GeneralLedger.Maintenance;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Service.GeneralLedger.Maintenance;

namespace MELRONIX.Infrastructure.Factory.GeneralLedger.Maintenance;

public static class DepartmentServiceFactory
{
    public static IDepartmentService Create(string connectionString)
    {
        // Throws ArgumentException when the connection string is null, empty or whitespace.
        var provider = ConnectionProviderFactory.Create(connectionString);
        return new DepartmentService(new DepartmentRepository(provider));
    }
}
