/*
 * Pairs a connection string with the database name it is expected to reach.
 */
namespace MELRONIX.Application.DTOs.Responses.Login.DataUpgrade
{
    public sealed class CompanyDatabaseTarget
    {
        public string ConnectionString { get; set; } = string.Empty;
        public string ExpectedDatabaseName { get; set; } = string.Empty;
    }
}
