using MELRONIX.Application.IServices.Common.OptionalFieldNames;
using MELRONIX.Infrastructure.Data.Persistence;
using MELRONIX.Infrastructure.Repository.Common.OptionalFieldNames;
using MELRONIX.Infrastructure.Service.Common.OptionalFieldNames;

namespace MELRONIX.Infrastructure.Factory.Common.OptionalFieldNames;

/// <summary>
/// Builds a ready-to-use <see cref="IOptionalFieldNamesService"/> for the Optional Field Names dialog.
/// </summary>
public static class OptionalFieldNamesServiceFactory
{
    /// <summary>
    /// Builds the Optional Field Names service pointed at the supplied company database.
    /// </summary>
    public static IOptionalFieldNamesService Create(string connectionString)
    {
        // A null, empty or whitespace connection string throws ArgumentException here.
        var provider = ConnectionProviderFactory.Create(connectionString);
        var repository = new OptionalFieldNamesRepository(provider);
        return new OptionalFieldNamesService(repository);
    }
}
