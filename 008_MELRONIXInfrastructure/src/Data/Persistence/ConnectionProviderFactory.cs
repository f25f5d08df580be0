using System;

namespace MELRONIX.Infrastructure.Data.Persistence;

/// <summary>
/// Builds an <see cref="IDbConnectionProvider"/> that is already pointed at a company
/// database.
/// </summary>
internal static class ConnectionProviderFactory
{
    /// <summary>
    /// Rejects null, empty and whitespace strings so a provider never exists without options.
    /// </summary>
    public static IDbConnectionProvider Create(string connectionString)
    {
        if (string.IsNullOrWhiteSpace(connectionString))
        {
            throw new ArgumentException("A Palladium database connection string is required.", nameof(connectionString));
        }

        // Setting ConnectionString builds the EF Core options immediately.
        return new DbConnectionProvider { ConnectionString = connectionString };
    }
}
