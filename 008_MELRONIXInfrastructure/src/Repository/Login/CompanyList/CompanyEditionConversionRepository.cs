/*
 * Runs a company edition conversion one step at a time: each public method runs one stored
 * procedure through RunAsync on its own connection, built from the request. The class holds no
 * state, so the order of the steps is up to the caller, and no connection or transaction spans two
 * calls. Only PreparePremiumCrossAsync reports progress, with one message before its procedure
 * runs and one after it returns.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Threading.Tasks;
using MELRONIX.Domain.Persistence.Login.CompanyList;
using MELRONIX.Domain.Repositories.Login.CompanyList;

namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    /// <summary>
    /// Runs each premium-cross step as the company database's stored procedure of the same name,
    /// on the request's connection string.
    /// </summary>
    public sealed class CompanyEditionConversionRepository : ICompanyEditionConversionRepository
    {
        public async Task PreparePremiumCrossAsync(CompanyEditionConversionRequest request, Action<string> reportProgress, CancellationToken cancellationToken = default)
        {
            // reportProgress may be null, and the null-conditional call then skips the message.
            // The second message is sent only if the procedure returned without throwing.
            reportProgress?.Invoke("Preparing premium transaction data");
            await RunAsync(request, "PreparePremiumCross", cancellationToken).ConfigureAwait(false);
            reportProgress?.Invoke("Premium transaction data prepared");
        }

        public Task CompletePremiumCrossRelationshipsAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default)
            => RunAsync(request, "CompletePremiumCrossRelationships", cancellationToken);

        public Task ApplyPremiumCrossDataAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default)
            => RunAsync(request, "ApplyPremiumCrossData", cancellationToken);

        public Task NormalizeTradingPartyIdentifiersAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default)
            => RunAsync(request, "NormalizeTradingPartyIdentifiers", cancellationToken);

        public Task UpdateRelatedGlColumnsAsync(CompanyEditionConversionRequest request, CancellationToken cancellationToken = default)
            => RunAsync(request, "UpdateRelatedGlColumns", cancellationToken);

        /// <summary>
        /// Each step gets a new connection and command, and both are disposed when the procedure
        /// returns or throws.
        /// </summary>
        private static async Task RunAsync(CompanyEditionConversionRequest request, string procedure, CancellationToken cancellationToken)
        {
            // CommandTimeout 0 on the command lets the procedure run with no time limit, so only
            // the cancellation token can stop a long step early.
            using (var connection = new SqlConnection(request.ConnectionString))
            using (var command = new SqlCommand(procedure, connection) { CommandType = CommandType.StoredProcedure, CommandTimeout = 0 })
            {
                // Every procedure gets the same single parameter, @IsSqlAzure, taken from the
                // request.
                command.Parameters.AddWithValue("@IsSqlAzure", request.IsSqlAzure);
                // The connection is opened just before the call and with the same token, so a
                // cancelled step may stop before it reaches the server.
                await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
                await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
            }
        }
    }
}
