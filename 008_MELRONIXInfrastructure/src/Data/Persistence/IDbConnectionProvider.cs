using System;
using System.Threading.Tasks;
using MELRONIX.Infrastructure.Data.Persistence;
using System.Data.Common;

namespace MELRONIX.Infrastructure.Data.Persistence
{
    /// <summary>
    /// Holds the connection string, creates GalsaVikContext instances and
    /// runs work against a GalsaVikContext.
    /// </summary>
    public interface IDbConnectionProvider
    {
        string ConnectionString { get; set; }

        /// <summary>
        /// Returns a new context each time it is called.
        /// </summary>
        GalsaVikContext CreateContext();

        /// <summary>
        /// Runs the delegate against a GalsaVikContext supplied by the provider.
        /// </summary>
        Task ExecuteAsync(Func<GalsaVikContext, Task> work);

        /// <summary>
        /// Does the same as ExecuteAsync but returns the delegate's result.
        /// </summary>
        Task<T> ExecuteAsync<T>(Func<GalsaVikContext, Task<T>> work);
    }
}
