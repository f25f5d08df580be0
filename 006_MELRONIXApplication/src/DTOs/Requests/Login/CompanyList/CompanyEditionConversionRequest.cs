/*
 * Holds a connection string and an Azure SQL flag for converting a company's edition.
 */
namespace MELRONIX.Application.DTOs.Requests.Login.CompanyList;

public sealed class CompanyEditionConversionRequest
{
    public string ConnectionString { get; set; } = string.Empty;

    public bool IsSqlAzure { get; set; }
}
