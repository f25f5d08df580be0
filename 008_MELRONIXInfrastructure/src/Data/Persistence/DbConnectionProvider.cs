using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;

namespace MELRONIX.Infrastructure.Data.Persistence;

/// <summary>
/// EF Core implementation of <see cref="IDbConnectionProvider"/>. Set
/// <see cref="ConnectionString"/> once at application startup; every repository then
/// obtains contexts through <see cref="CreateContext"/> or the scoped helpers.
/// </summary>
public class DbConnectionProvider : IDbConnectionProvider
{
    private DbContextOptions<GalsaVikContext>? _options;

    private string _connectionString = string.Empty;

    public string ConnectionString
    {
        get => _connectionString;
        set
        {
            _connectionString = value;
            // Options are rebuilt on every assignment; contexts already created keep their old
            // options.
            _options = new DbContextOptionsBuilder<GalsaVikContext>()
                .UseSqlServer(value)
                .Options;
        }
    }

    /// <summary>
    /// Creates a new, unscoped DbContext configured for the current
    /// <see cref="ConnectionString"/>. For multi-operation work prefer
    /// <see cref="ExecuteAsync{T}"/> so the context is disposed deterministically.
    /// </summary>
    public GalsaVikContext CreateContext()
    {
        // Throws until ConnectionString has been assigned at least once.
        var options = _options
            ?? throw new InvalidOperationException("ConnectionString must be set before creating a database context.");

        return new GalsaVikContext(options);
    }

    /// <summary>Executes an awaitable database operation with a context that is disposed afterwards.</summary>
    public async Task ExecuteAsync(Func<GalsaVikContext, Task> work)
    {
        // The context is disposed after the work's task completes, including when it throws.
        using var ctx = CreateContext();
        await work(ctx);
    }

    /// <summary>Executes an asynchronous database operation with a context that is disposed afterwards.</summary>
    public async Task<T> ExecuteAsync<T>(Func<GalsaVikContext, Task<T>> work)
    {
        using var ctx = CreateContext();
        return await work(ctx);
    }
}
