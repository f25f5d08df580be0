/*
 * Reads and updates the general-ledger account segment setup in a company database, opening a
 * fresh connection for each call.
 */
namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    public sealed class GlSegmentationRepository : MELRONIX.Domain.Repositories.Login.CompanyList.IGlSegmentationRepository
    {
        public async System.Threading.Tasks.Task<MELRONIX.Domain.Persistence.Login.CompanyList.GlSegmentationStatus> GetStatusAsync(string connectionString, System.Threading.CancellationToken cancellationToken = default)
        {
            using var connection = new System.Data.SqlClient.SqlConnection(connectionString);
            // The batch returns -1 when the setup table does not exist. Otherwise it returns the
            // number of rows whose first two segments have length 4 and whose third segment has
            // length 0.
            using var command = new System.Data.SqlClient.SqlCommand(@"
IF OBJECT_ID(N'dbo.tblGLSegmentFormatSetup', N'U') IS NULL
    SELECT CAST(-1 AS int);
ELSE
    SELECT COUNT(strGLAccountSegment)
    FROM dbo.tblGLSegmentFormatSetup
    WHERE intSeg1Length = 4 AND intSeg2Length = 4 AND intSeg3Length = 0;", connection);
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            var value = System.Convert.ToInt32(await command.ExecuteScalarAsync(cancellationToken).ConfigureAwait(false));
            // For -1, both flags are true; for 0, both are false; for any positive count, only
            // UsesLegacyDefaultFormat is true.
            return new MELRONIX.Domain.Persistence.Login.CompanyList.GlSegmentationStatus
            {
                IsConfigurationMissing = value < 0,
                UsesLegacyDefaultFormat = value != 0
            };
        }

        public async System.Threading.Tasks.Task UpdateRelatedAccountColumnsAsync(string connectionString, bool useBusinessIndividualConversion, System.Threading.CancellationToken cancellationToken = default)
        {
            // The flag only chooses which of two update procedures runs. Neither procedure is
            // given parameters.
            var procedure = useBusinessIndividualConversion
                ? "prGLAccountNumberColumnRelatedTablesBusInd_Update"
                : "prGLAccountNumberColumnRelatedTables_Update";
            using var connection = new System.Data.SqlClient.SqlConnection(connectionString);
            // CommandTimeout 0 removes the time limit, so the update runs until it completes or
            // the token cancels it.
            using var command = new System.Data.SqlClient.SqlCommand(procedure, connection)
            {
                CommandType = System.Data.CommandType.StoredProcedure,
                CommandTimeout = 0
            };
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);
        }
    }
}
