using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace MELRONIX.Infrastructure.Data.Persistence;

/// <summary>
/// Wires the database-access layer into the application's composition root.
/// Registered once as a process-wide singleton — IDbConnectionProvider holds no
/// per-request state, and every repository creates its own short-lived DbContext,
/// so the EF Core thread-safety contract (one context per logical operation) is
/// still honoured.
/// </summary>
internal static class PersistenceDependencyInjection
{
    /// <summary>
    /// Registers one process-wide provider; each repository opens its own short-lived context from
    /// it.
    /// </summary>
    internal static IServiceCollection AddPersistence(this IServiceCollection services, IConfiguration configuration)
    {
        // A missing connection string becomes empty rather than failing here, so options are built
        // from an empty string and errors surface only on first database use.
        var connectionString = configuration.GetConnectionString("Palladium") ?? string.Empty;
        services.AddSingleton<IDbConnectionProvider>(_ => new DbConnectionProvider { ConnectionString = connectionString });
        return services;
    }
}
