/*
 * Runs a fixed sequence of legacy upgrade steps against one company database on a thread-pool
 * thread. The request is checked synchronously first, so a bad request throws from the call itself
 * rather than from the returned task. Inside the task, one SqlConnection is opened and handed to
 * clDBOpts, whose upgrade and script methods run in order through RunStep. RunStep reports each
 * step's label and wraps any failure with that label. Cancellation is seen before the task starts,
 * between steps and before the garbage collection, but a step already running is not interrupted
 * because the token is not passed into it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using NorreLio.Obberen.Common.Database;
using MELRONIX.Domain.Repositories.Login.DataUpgrade;
using MELRONIX.Domain.Persistence.Login.DataUpgrade;

/// <summary>
/// Runs the existing legacy company database upgrade engine in the  login data access layer.
/// </summary>
namespace MELRONIX.Infrastructure.Repository.Login.DataUpgrade
{
    public sealed class LegacyDatabaseUpgradeRepository : ILegacyDatabaseUpgradeRepository
    {
        public Task UpgradeAsync(
            LegacyDatabaseUpgradeRequest request,
            Action<string> reportProgress,
            CancellationToken cancellationToken = default(CancellationToken))
        {
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            if (string.IsNullOrWhiteSpace(request.ConnectionString))
            {
                throw new ArgumentException(
                    "A company connection string is required.",
                    "request");
            }

            // A zero or negative target version is rejected; there is no upper bound.
            if (request.TargetVersion <= 0)
            {
                throw new ArgumentOutOfRangeException(
                    "request",
                    "A legacy target version is required.");
            }

            return Task.Run(
                () =>
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    // Declared outside the try so that the finally block can dispose it even when
                    // Open throws.
                    System.Data.SqlClient.SqlConnection connection = null;

                    try
                    {
                        connection = new System.Data.SqlClient.SqlConnection(
                            request.ConnectionString);

                        connection.Open();

                        // The connection is passed by ref, so the finally block disposes whatever
                        // the variable holds after this call. DBConnectSTR also receives the raw
                        // connection string alongside the open connection.
                        clDBOpts options = new clDBOpts(
                            ref connection,
                            clDBOpts.PalladiumApplication.Control60)
                        {
                            IsSqlAzure = request.IsSqlAzure,
                            DBConnectSTR = request.ConnectionString
                        };

                        // Migrations to TargetVersion run first. RunStep throws on failure, so a
                        // failed step stops every later step.
                        RunStep(
                            "Running Legacy Database Migrations",
                            () => options.UpgradeDB(request.TargetVersion),
                            reportProgress,
                            cancellationToken);

                        RunStep(
                            "Running Script Triggers",
                            options.RunScriptTriggers,
                            reportProgress,
                            cancellationToken);

                        RunStep(
                            "Running Script Functions",
                            options.RunScriptFunctions,
                            reportProgress,
                            cancellationToken);

                        RunStep(
                            "Running Script Views",
                            options.RunScriptViews,
                            reportProgress,
                            cancellationToken);

                        RunStep(
                            "Running Script Types",
                            options.RunScriptTypes,
                            reportProgress,
                            cancellationToken);

                        cancellationToken.ThrowIfCancellationRequested();

                        // Runs on the worker thread, so waiting for finalizers blocks only that
                        // thread, not the caller.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();

                        RunStep(
                            "Running Script Stored Procedures",
                            options.RunScriptSPs,
                            reportProgress,
                            cancellationToken);
                    }
                    finally
                    {
                        // Disposing also closes the connection, whether the steps finished or
                        // threw.
                        if (connection != null)
                        {
                            connection.Dispose();
                        }
                    }
                },
                cancellationToken);
        }

        /// <summary>
        /// Checks cancellation, reports the label if a callback was given, then runs the step; the
        /// callback runs on the worker thread. Any exception from the step, including an
        /// OperationCanceledException, becomes an InvalidOperationException carrying the label and
        /// the original message, with the original as the inner exception. For example, message X
        /// during "Running Script Views" reads: The legacy database upgrade failed during 'Running
        /// Script Views'. X
        /// </summary>
        private static void RunStep(
            string status,
            Action operation,
            Action<string> reportProgress,
            CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();

            if (reportProgress != null)
            {
                reportProgress(status);
            }

            try
            {
                operation();
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException(
                    "The legacy database upgrade failed during '" + status + "'. " + ex.Message,
                    ex);
            }
        }
    }
}
